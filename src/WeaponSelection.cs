/*
 * Drives a weapon shop screen. Awake reads per-weapon unlock flags from PlayerPrefs, and Start
 * shows the saved cash and each weapon's buy or play button. Each public unlockWeapon method
 * compares GameManager.PLAYER_CASH with that weapon's price: it either shows the out-of-cash
 * panel, or deducts the price, saves cash and the flag to PlayerPrefs, and reruns Start to refresh
 * the screen. Purchases write the static cash through to the "playerCash" pref, and the label
 * always reads that pref. AddCoins adds 1000 cash inside a callback handed to ADManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponSelection : MonoBehaviour
{


	/// <summary>
	/// Shows the "playerCash" pref; set by Start and by the AddCoins callback.
	/// </summary>
	public Text plyerCash;
	/// <summary>
	/// Swapped with WeaponHolder by ShowOutOfCash and backToSelection, so one of the two is visible
	/// after either call.
	/// </summary>
	public GameObject outOfCash;
	public GameObject WeaponHolder;

	 /// <summary>
	 /// Unlock flags read in Awake: 0, which is also what GetInt returns for a missing key, means
	 /// locked; 1 or more means unlocked; a negative value matches neither branch, so the buttons
	 /// keep their current state.
	 /// </summary>
	 int BowLocked;
	int HuntingRifleLocked;
	int IronSpearLocked;
	int RifleLocked;
	int RevolverLocked;
	int ShotgunLocked;
	int WoodenSpearLocked;

	/// <summary>
	/// Each price is compared with PLAYER_CASH by the matching unlockWeapon method.
	/// </summary>
	private int BowPrice = 2000;
	private int RiflePrice = 4000;
	private int ShotgunPrice = 6000;
	private int HuntingRiflePrice = 8000;
	private int WoodenSpearPrice = 10000;
	private int IronSpearPrice = 12000;

	/// <summary>
	/// No initializer, so it holds 0.
	/// </summary>
	private int RevolverPrice;

	/// <summary>
	/// Slot numbers map to weapons as 1 bow, 2 rifle, 3 shotgun, 4 hunting rifle, 5 wooden spear, 6
	/// iron spear.
	/// </summary>
	public GameObject buyBTN1;
	public GameObject playBTN1;
	public GameObject priceBTN1;

	public GameObject buyBTN2;
	public GameObject playBTN2;
	public GameObject priceBTN2;

	public GameObject buyBTN3;
	public GameObject playBTN3;
	public GameObject priceBTN3;

	public GameObject buyBTN4;
	public GameObject playBTN4;
	public GameObject priceBTN4;

	public GameObject buyBTN5;
	public GameObject playBTN5;
	public GameObject priceBTN5;

	public GameObject buyBTN6;
	public GameObject playBTN6;
	public GameObject priceBTN6;

	public GameObject buyBTN7;
	public GameObject playBTN7;
	public GameObject priceBTN7;

	/// <summary>
	/// Unity runs Awake before Start, so the flags are loaded before Start's refresh methods read
	/// them.
	/// </summary>
	void Awake()
	{
		BowLocked = PlayerPrefs.GetInt ("BowLocked");
		HuntingRifleLocked = PlayerPrefs.GetInt ("HuntingRifleLocked");
		IronSpearLocked = PlayerPrefs.GetInt ("IronSpearLocked");
		RifleLocked = PlayerPrefs.GetInt ("RifleLocked");
		RevolverLocked = PlayerPrefs.GetInt ("RevolverLocked");
		ShotgunLocked = PlayerPrefs.GetInt ("ShotgunLocked");
		WoodenSpearLocked = PlayerPrefs.GetInt ("WoodenSpearLocked");
	}

	// Use this for initialization
	void Start ()
	{

		// Written on every Start, including each rerun after a purchase; the RevolverLocked field
		// was read in Awake before this write.
		PlayerPrefs.SetInt ("RevolverLocked", 1);
		// Reads the pref, not GameManager.PLAYER_CASH, so purchases must save the pref before
		// rerunning Start.
		plyerCash.text = ""+PlayerPrefs.GetInt("playerCash");

		unLockBow ();
		unlockHuntingRifle ();
		unlockIronSpear ();
		unlockRifle ();
		unlockShotgun ();
		unlockWoodenSpear ();

	}

	// Update is called once per frame
	void Update ()
	{

	}
		
	 /// <summary>
	 /// Locked shows buy and hides play, leaving the price as it is; unlocked hides buy and price
	 /// and shows play.
	 /// </summary>
	 void unLockBow()
	{
		if (BowLocked == 0) {
			buyBTN1.SetActive (true);
			playBTN1.SetActive (false);
		} else if (BowLocked >= 1) {
			buyBTN1.SetActive (false);
			priceBTN1.SetActive (false);	
			playBTN1.SetActive (true);
		}
	}

	/// <summary>
	/// Same pattern for slot 4.
	/// </summary>
	void unlockHuntingRifle()
	{
		if (HuntingRifleLocked == 0) {
			buyBTN4.SetActive (true);
			playBTN4.SetActive (false);
		} else if (HuntingRifleLocked >= 1) {
			buyBTN4.SetActive (false);
			priceBTN4.SetActive (false);	
			playBTN4.SetActive (true);
		}
	}

	/// <summary>
	/// Same pattern for slot 6.
	/// </summary>
	void unlockIronSpear()
	{
		if (IronSpearLocked == 0) {
			buyBTN6.SetActive (true);
			playBTN6.SetActive (false);
		} else if (IronSpearLocked >= 1) {
			buyBTN6.SetActive (false);
			priceBTN6.SetActive (false);	
			playBTN6.SetActive (true);
		}
	}


	/// <summary>
	/// Same pattern for slot 2.
	/// </summary>
	void unlockRifle()
	{
		if (RifleLocked == 0) {
			buyBTN2.SetActive (true);
			playBTN2.SetActive (false);
		} else if (RifleLocked >= 1) {
			buyBTN2.SetActive (false);
			priceBTN2.SetActive (false);	
			playBTN2.SetActive (true);
		}
	}

	/// <summary>
	/// Same pattern for slot 3.
	/// </summary>
	void unlockShotgun()
	{
		if (ShotgunLocked == 0) {
			buyBTN3.SetActive (true);
			playBTN3.SetActive (false);
		} else if (ShotgunLocked >= 1) {
			buyBTN3.SetActive (false);
			priceBTN3.SetActive (false);	
			playBTN3.SetActive (true);
		}
	}

	/// <summary>
	/// Same pattern for slot 5.
	/// </summary>
	void unlockWoodenSpear()
	{
		if (WoodenSpearLocked == 0) {
			buyBTN5.SetActive (true);
			playBTN5.SetActive (false);
		} else if (WoodenSpearLocked >= 1) {
			buyBTN5.SetActive (false);
			priceBTN5.SetActive (false);	
			playBTN5.SetActive (true);
		}
	}


	void ShowOutOfCash()
	{
		WeaponHolder.SetActive (false);
		outOfCash.SetActive (true);
	}

	/// <summary>
	/// Reverses ShowOutOfCash.
	/// </summary>
	public void backToSelection()
	{
		WeaponHolder.SetActive (true);
		outOfCash.SetActive (false);
	}

	/// <summary>
	/// Exactly one branch runs, since the conditions are complements. Example: cash 2500 becomes
	/// 500, flag 1 is saved, and the label shows 500; with cash 1500 only the out-of-cash panel
	/// appears and nothing is saved.
	/// </summary>
	public void unlockWeaponBow()
	{

		if (GameManager.PLAYER_CASH<BowPrice) {
			ShowOutOfCash ();
		}
		else if (GameManager.PLAYER_CASH>=BowPrice) {
			GameManager.PLAYER_CASH -= BowPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			BowLocked = 1;
			PlayerPrefs.SetInt ("BowLocked", BowLocked);
			unLockBow ();
			Start ();
		}
	}

	public void AddCoins()
	{
		// The lambda runs only if ADManager invokes it; cash 500 would become 1500. The second
		// argument is null.
		ADManager._instance.showVideo (() => 
			{
				GameManager.PLAYER_CASH+=1000;
				PlayerPrefs.SetInt ("playerCash",GameManager.PLAYER_CASH);
				plyerCash.text = ""+PlayerPrefs.GetInt("playerCash");

			}, null);
	}

	/// <summary>
	/// Same flow as the bow, with price 8000.
	/// </summary>
	public void unlockWeaponHuntingRifle()
	{
		if (GameManager.PLAYER_CASH<HuntingRiflePrice) {
			ShowOutOfCash ();
		}
		else if (GameManager.PLAYER_CASH>=HuntingRiflePrice) {
			GameManager.PLAYER_CASH -= HuntingRiflePrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			HuntingRifleLocked = 1;
			PlayerPrefs.SetInt ("HuntingRifleLocked", HuntingRifleLocked);
			unlockHuntingRifle ();
			Start ();
		}
	}

	/// <summary>
	/// Same flow, with price 12000.
	/// </summary>
	public void unlockWeaponIrondSpear()
	{
		if (GameManager.PLAYER_CASH<IronSpearPrice) {
			ShowOutOfCash ();
		}
		else if (GameManager.PLAYER_CASH>=IronSpearPrice) {
			GameManager.PLAYER_CASH -= IronSpearPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			IronSpearLocked = 1;
			PlayerPrefs.SetInt ("IronSpearLocked", IronSpearLocked);
			unlockIronSpear ();
			Start ();
		}
	}

	/// <summary>
	/// Same flow, with price 4000.
	/// </summary>
	public void unlockWeaponRifle()
	{
		if (GameManager.PLAYER_CASH<RiflePrice) {
			ShowOutOfCash ();
		}
		else if (GameManager.PLAYER_CASH>=RiflePrice) {
			GameManager.PLAYER_CASH -= RiflePrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			RifleLocked = 1;
			PlayerPrefs.SetInt ("RifleLocked", RifleLocked);
			unlockRifle ();
			Start ();
		}
	}

	/// <summary>
	/// With a price of 0, the out-of-cash branch runs only when PLAYER_CASH is negative. There is
	/// no revolver button refresh; only Start reruns.
	/// </summary>
	public void unlockWeaponRevolver()
	{
		if (GameManager.PLAYER_CASH<RevolverPrice) {
			ShowOutOfCash ();
		}
		else if (GameManager.PLAYER_CASH>=RevolverPrice) {
			GameManager.PLAYER_CASH -= RevolverPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			RevolverLocked = 1;
			PlayerPrefs.SetInt ("RevolverLocked", RevolverLocked);
			Start ();
		}
	}

	/// <summary>
	/// Same flow, with price 6000.
	/// </summary>
	public void unlockWeaponShotgun()
	{
		if (GameManager.PLAYER_CASH<ShotgunPrice) {
			ShowOutOfCash ();
		}
		else if (GameManager.PLAYER_CASH>=ShotgunPrice) {
			GameManager.PLAYER_CASH -= ShotgunPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			ShotgunLocked = 1;
			PlayerPrefs.SetInt ("ShotgunLocked", ShotgunLocked);
			unlockShotgun ();
			Start ();
		}
	}

	/// <summary>
	/// Same flow, with price 10000.
	/// </summary>
	public void unlockWeaponWoodenSpear()
	{
		if (GameManager.PLAYER_CASH<WoodenSpearPrice) {
			ShowOutOfCash ();
		}
		else if (GameManager.PLAYER_CASH>=WoodenSpearPrice) {
			GameManager.PLAYER_CASH -= WoodenSpearPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			WoodenSpearLocked = 1;
			PlayerPrefs.SetInt ("WoodenSpearLocked", WoodenSpearLocked);
			unlockWoodenSpear ();
			Start ();
		}
	}
}
