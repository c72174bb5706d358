/*
 * Loads the menu scenes through the engine's frames and checks what each screen does, from the
 * splash's timed hand-off through sound, navigation, music, the weapon shop, the level menu and
 * loading, to vehicle selection. Time scale, PlayerPrefs and the static cash all last for the
 * whole run. Tests that depend on them set them first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : PlayTest
{
	[Fact]
	public void SplashGoesOnToTheStartMenuAfterFourSeconds ()
	{
		// Time scale is static, and other tests change it. At 1, 4 s of frames is 4 s of game
		// time.
		Time.timeScale = 1;
		Load ("splash");
		Engine.Run (3.9f);
		Assert.Equal ("splash", Engine.sceneName);
		// At 3.9 s the splash is still showing; by 4.0 s it has moved on.
		Engine.Run (0.1f);
		Assert.Equal ("startMenu", Engine.sceneName);
	}

	[Fact]
	public void SoundButtonsSwitchTheSoundAndTheFirstVisitSavesNoCash ()
	{
		PlayerPrefs.DeleteAll ();
		Load ("startMenu");
		Assert.True (PlayerPrefs.HasKey ("playerCash"));
		SocailManager menu = Object.FindObjectOfType<SocailManager> ();
		menu.SoundOff ();
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundControll"));
		Assert.True (menu.SoundOnBtn.activeSelf && !menu.SoundOffBtn.activeSelf);
		menu.SoundOn ();
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundControll"));
		Assert.True (!menu.SoundOnBtn.activeSelf && menu.SoundOffBtn.activeSelf);
	}

	[Fact]
	public void MenuButtonLoadsItsSceneAndAsksForAnInterstitialAfterwards ()
	{
		Load ("startMenu");
		System.IO.StringWriter output = Output ();
		Object.FindObjectOfType<SocailManager> ().gotoLevel ("WeaponsShop");
		// At 0.2 s the shop is loaded but no interstitial has been asked for yet; by 0.3 s one
		// has.
		Engine.Run (0.2f);
		Assert.Equal ("WeaponsShop", Engine.sceneName);
		Assert.DoesNotContain ("interstitial", output.ToString ());
		Engine.Run (0.1f);
		Assert.Contains ("interstitial", output.ToString ());
	}

	[Fact]
	public void MusicLastsThroughTheMenusOnce ()
	{
		Load ("levelSelection");
		// Music is made only in startMenu. The later startMenu must not leave a second Music root,
		// and the loading scene must end the music.
		Load ("startMenu");
		MusicManager music = MusicManager.instance;
		Load ("WeaponsShop");
		Load ("levelMenu");
		Load ("startMenu");
		Assert.True (music);
		Assert.Single (Engine.Roots, g => g.name == "Music");
		Load ("loading");
		Assert.False (MusicManager.instance);
	}

	[Fact]
	public void ShopSellsTheBowForItsPriceOnly ()
	{
		PlayerPrefs.DeleteAll ();
		Load ("WeaponsShop");
		WeaponSelection shop = Object.FindObjectOfType<WeaponSelection> ();
		// One coin short of the bow's 2000 price.
		GameManager.PLAYER_CASH = 1999;
		shop.unlockWeaponBow ();
		Assert.True (shop.outOfCash.activeSelf && !shop.WeaponHolder.activeSelf);
		shop.backToSelection ();
		Assert.True (!shop.outOfCash.activeSelf && shop.WeaponHolder.activeSelf);
		GameManager.PLAYER_CASH = 2000;
		shop.unlockWeaponBow ();
		Assert.Equal (0, GameManager.PLAYER_CASH);
		Assert.Equal (1, PlayerPrefs.GetInt ("BowLocked"));
		Assert.True (shop.playBTN1.activeSelf);
	}

	[Fact]
	public void RewardedVideoPaysAThousandCoins ()
	{
		Load ("WeaponsShop");
		WeaponSelection shop = Object.FindObjectOfType<WeaponSelection> ();
		GameManager.PLAYER_CASH = 500;
		// AdNetwork reports the video as watched within the same call, so 500 + 1000 = 1500 is
		// paid before AddCoins returns.
		shop.AddCoins ();
		Assert.Equal (1500, GameManager.PLAYER_CASH);
		Assert.Equal (1500, PlayerPrefs.GetInt ("playerCash"));
		Assert.Equal ("1500", shop.plyerCash.text);
	}

	[Fact]
	public void LevelMenuShowsLocksAndStarsAndStartsALevel ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("levelTwo", 1);
		PlayerPrefs.SetInt ("levelOneStars", 2);
		Load ("levelMenu");
		LevelLockManager menu = Object.FindObjectOfType<LevelLockManager> ();
		// buttons[0] is LevelTwo, whose child 1 was its Lock. With levelTwo saved as 1, the Lock
		// is expected gone, while LevelThree stays locked.
		Assert.NotEqual ("Lock", menu.buttons [0].transform.GetChild (1).gameObject.name);
		Assert.False (menu.buttons [1].GetComponent<Button> ().interactable);
		// Two saved stars light the first two of level one's three.
		Assert.Equal (new[] { true, true, false }, menu.OnStarsLevelOne.Select (star => star.activeSelf));
		menu.startLevel (3);
		Engine.Frame ();
		Assert.Equal (3, PlayerPositionManager.currentLevel);
		Assert.Equal ("loading", Engine.sceneName);
	}

	[Fact]
	public void LoadingMovesItsSliderAndGoesOnByItself ()
	{
		Load ("loading");
		Slider slider = Object.FindObjectOfType<LoadingManager> ().loadingSlider;
		Engine.Run (0.1f);
		Assert.True (slider.value > 0);
		Engine.Run (1);
		Assert.Equal ("levelSelection", Engine.sceneName);
	}

	[Fact]
	public void VehicleSelectionWrapsAndKeepsTheChosenTruck ()
	{
		Load ("levelSelection");
		SelectionManager selection = Object.FindObjectOfType<SelectionManager> ();
		selection.moveLeft ();
		// moveLeft from the first vehicle wraps to the fourth, and moveRight from there wraps back
		// to the first.
		Assert.Equal (new[] { false, false, false, true }, selection.vehicles.Select (v => v.activeSelf));
		Assert.Equal (new[] { false, false, false, true }, selection.descriptions.Select (d => d.activeSelf));
		selection.moveRight ();
		Assert.Equal (new[] { true, false, false, false }, selection.vehicles.Select (v => v.activeSelf));
		Assert.Equal (new[] { true, false, false, false }, selection.descriptions.Select (d => d.activeSelf));
		selection.vehiclesSelection (2);
		// The trucks destroyed while gameplay wakes are removed only at the end of a later frame,
		// which is why a second frame runs before the holder is checked.
		Engine.Frame ();
		Engine.Frame ();
		Assert.Equal ("gameplay", Engine.sceneName);
		Transform holder = GameObject.Find ("PlayerHolder").transform;
		Assert.Equal (1, holder.childCount);
		Assert.Equal ("Truck3", holder.GetChild (0).gameObject.name);
	}
}
