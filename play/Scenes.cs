/*
 * Builds every scene by hand and registers it with the engine in build order, so splash is scene 0
 * and gameplay comes last. Each builder makes objects with Make and Label, adds the game's
 * behaviours and fills the inspector fields they read, some of them by field name through
 * reflection. Builders run while the engine holds back Awake, so every field is set before any
 * behaviour wakes. The engine wakes the active objects once the builder returns.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects as the editor would, with every inspector field the scripts read
/// set, and registers the scenes in build order.
/// </summary>
public static class Scenes
{
	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		// While a builder runs, SetActive wakes nothing, because the engine defers Awake. Here it
		// only sets the object's own flag.
		GameObject g = new GameObject (name);
		if (parent != null)
			g.transform.SetParent (parent.transform);
		g.SetActive (active);
		return g;
	}

	static Text Label (string name, GameObject parent, string text = "")
	{
		Text label = Make (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	static GameObject[] Stars (GameObject parent)
	{
		return new[] { Make ("Star1", parent, false), Make ("Star2", parent, false), Make ("Star3", parent, false) };
	}

	public static void Register ()
	{
		Engine.AddScene ("splash", () => {
			Make ("ADManager").AddComponent<ADManager> ();
			Make ("SplashManager").AddComponent<SplashManager> ();
		});

		Engine.AddScene ("startMenu", () => {
			SocailManager menu = Make ("SocailManager").AddComponent<SocailManager> ();
			menu.SoundOffBtn = Make ("SoundOffBtn", menu.gameObject);
			menu.SoundOnBtn = Make ("SoundOnBtn", menu.gameObject, false);
			Make ("Music").AddComponent<MusicManager> ();
		});

		Engine.AddScene ("WeaponsShop", () => {
			WeaponSelection shop = Make ("WeaponSelection").AddComponent<WeaponSelection> ();
			shop.plyerCash = Label ("Balance", shop.gameObject);
			shop.outOfCash = Make ("OutOfCash", shop.gameObject, false);
			shop.WeaponHolder = Make ("WeaponHolder", shop.gameObject);
			string[] weapons = { "Bow", "Rifle", "Shotgun", "HuntingRifle", "WoodenSpear", "IronSpear", "Revolver" };
			// The field names run from 1 to 7, as in buyBTN1 to priceBTN7, while the weapons array
			// is indexed from 0. If WeaponSelection lacks a field of that name, GetField returns
			// null and SetValue throws.
			for (int i = 1; i <= 7; i++) {
				GameObject weapon = Make (weapons [i - 1], shop.WeaponHolder);
				foreach (string part in new[] { "buyBTN", "playBTN", "priceBTN" })
					typeof(WeaponSelection).GetField (part + i).SetValue (shop, Make (part + i, weapon));
			}
			Make ("SocailManager").AddComponent<SocailManager> ();
		});

		Engine.AddScene ("levelMenu", () => {
			LevelLockManager menu = Make ("LevelLockManager").AddComponent<LevelLockManager> ();
			string[] levels = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };
			// buttons holds levels Two to Ten only: the button made at i goes to index i - 1, so
			// LevelTwo is buttons[0]. Level One gets no Lock. On every other button, the Label is
			// child 0 and the Lock is child 1.
			menu.buttons = new GameObject[9];
			for (int i = 0; i < 10; i++) {
				GameObject button = Make ("Level" + levels [i], menu.gameObject);
				button.AddComponent<Button> ();
				Label ("Label", button, "" + (i + 1));
				if (i > 0) {
					Make ("Lock", button);
					menu.buttons [i - 1] = button;
				}
				// Each button's three stars go to the matching field, from OnStarsLevelOne to
				// OnStarsLevelTen.
				typeof(LevelLockManager).GetField ("OnStarsLevel" + levels [i]).SetValue (menu, Stars (button));
			}
		});

		Engine.AddScene ("loading", () => {
			LoadingManager loading = Make ("LoadingManager").AddComponent<LoadingManager> ();
			loading.loadingText = Label ("LoadingText", loading.gameObject, "Loading");
			loading.loadingSlider = Make ("LoadingSlider", loading.gameObject).AddComponent<Slider> ();
			loading.LevelName = "levelSelection";
		});

		Engine.AddScene ("levelSelection", () => {
			SelectionManager selection = Make ("SelectionManager").AddComponent<SelectionManager> ();
			selection.vehicles = new GameObject[4];
			selection.descriptions = new GameObject[4];
			for (int i = 0; i < 4; i++) {
				selection.vehicles [i] = Make ("Vehicle" + (i + 1), selection.gameObject, i == 0);
				selection.descriptions [i] = Make ("Description" + (i + 1), selection.gameObject, i == 0);
			}
			selection.boat2Texture = Make ("Boat2Texture", selection.gameObject);
			selection.boat2Texture.AddComponent<Renderer> ();
			selection.levelName = "gameplay";
		});

		Engine.AddScene ("gameplay", () => {
			CymeVoStudio table = Make ("CymeVoStudio").AddComponent<CymeVoStudio> ();
			GameManager game = Make ("GameManager").AddComponent<GameManager> ();
			TimeManager timer = Make ("TimeManager").AddComponent<TimeManager> ();
			PlayerPositionManager positions = Make ("PlayerPositionManager").AddComponent<PlayerPositionManager> ();
			// Wires the four managers to one another. The game manager and the timer read the same
			// level table.
			game.mCymeVo = timer.mCymeVo = table;
			game.mTimeManager = timer;
			game.mPlayerPosManager = positions;
			timer.mGameManager = positions.mGameManager = game;
			timer.timeText = Label ("TimeText", timer.gameObject);

			game.pauseMenu = Make ("PauseMenu", game.gameObject);
			game.levelFailedMenu = Make ("LevelFailedMenu", game.gameObject);
			game.levelCompleteMenu = Make ("LevelCompleteMenu", game.gameObject);
			game.timesUp = Make ("TimesUp", game.gameObject);
			game.objectiveMenu = Make ("ObjectiveMenu", game.gameObject);
			game.objText = Label ("ObjectiveText", game.objectiveMenu);
			game.cashEarn = Label ("CashText", game.levelCompleteMenu);
			game.onStars = Stars (game.levelCompleteMenu);
			game.mAudioSource = game.gameObject.AddComponent<AudioSource> ();
			game.levelCompleteSound = new AudioClip { name = "levelComplete" };

			// Ten start points and ten item sets are made, one for each level index from 0 to 9,
			// matching the length of the level table.
			positions.playerPositions = new GameObject[10];
			positions.levelItems = new GameObject[10];
			for (int i = 0; i < 10; i++) {
				positions.playerPositions [i] = Make ("StartPoint" + i, positions.gameObject);
				// Start point i sits at local (10i, 0, 5i + 5), so each level starts somewhere
				// different; index 3 is at (30, 0, 20).
				positions.playerPositions [i].transform.localPosition = new Vector3 (10 * i, 0, 5 * i + 5);
				positions.levelItems [i] = Make ("LevelItems" + i, positions.gameObject);
			}
			positions.Girl = Make ("Girl", positions.gameObject);
			positions.Boy = Make ("Boy", positions.gameObject);
			positions.blockOut = Make ("BlockOut", positions.gameObject);
			positions.boatToManBtn = Make ("BoatToManBtn", positions.gameObject);
			positions.SharkCounterText = Make ("SharkCounterText", positions.gameObject);

			positions.playerHolder = Make ("PlayerHolder");
			positions.playerHolder.transform.localPosition = new Vector3 (0, 1, 0);
			// The switcher's Awake reads trucks, which is only filled below. This works because
			// Awake waits until the builder returns.
			TruckSwitchManager switcher = positions.playerHolder.AddComponent<TruckSwitchManager> ();
			switcher.trucks = new GameObject[4];
			for (int i = 0; i < 4; i++) {
				GameObject truck = switcher.trucks [i] = Make ("Truck" + (i + 1), positions.playerHolder);
				// All four trucks carry the Player tag. The unchosen ones are destroyed when the
				// scene wakes, but Destroy takes effect only at the end of the following frame.
				// Until then, FindWithTag can still return Truck1.
				truck.tag = "Player";
				truck.AddComponent<Rigidbody> ();
				truck.AddComponent<Collider> ();
				GameObject wheel = Make ("Wheel", truck);
				wheel.transform.localPosition = new Vector3 (0, 0.5f, 1);
				// The wheel becomes the truck's child 0 and the body child 1, the order the tests
				// read them in. The body's suspension is given the wheel.
				Make ("Body", truck).AddComponent<CymeVoeSuspension> ().wheel = wheel;
			}

			DestinationManager finish = Make ("Finish").AddComponent<DestinationManager> ();
			finish.gameObject.AddComponent<Collider> ();
			finish.Tag = "Player";
			finish.carCamra = Make ("CarCamera");
			finish.DestinationCamra = Make ("DestinationCamera");
			finish.objectiveMenu = game.objectiveMenu;
		});
	}
}
