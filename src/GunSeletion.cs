/*
 * Drives the weapon shop screen: the static Guns.Counter picks which weapon model and detail panel
 * are shown, and each frame the visible panel decides whether the buy button, lock icon and a
 * price in coins, cash or diamonds appear. Ownership flags and the three balances live in
 * PlayerPrefs. Update rereads them every frame, and Buyguns deducts a price and writes the owned
 * flag, so the next frame shows the weapon as unlocked. The per-weapon button handlers set Counter
 * and swap the button list for the detail view, while select, Back and buyCoin load other scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GunSeletion : MonoBehaviour
{
	public GameObject GunsPanel;
	public GameObject ButtonPanel;
	public GameObject M4;
	public GameObject M5;
	public GameObject ShootGun;
	public GameObject Ak47;
	public GameObject Sniper;
	public GameObject Pistol;
	public GameObject Knife;
	public GameObject Katana;
    public GameObject Swaord;
	public GameObject Buybtn;
	public GameObject GunprizeCoin;
	public GameObject GunPrizeCash;
	public GameObject GunPrizeDmd;
	public GameObject Unlock;
	public GameObject Lock;
	public GameObject M4panel;
	public GameObject M5panel;
	public GameObject ShootGunpanel;
	public GameObject Ak47panel;
	public GameObject Sniperpanel;
	public GameObject Pistolpanel;
	public GameObject Knifepanel;
	public GameObject Katanapanel;
    public GameObject Swaordpanel;
	/// <summary>
	/// Copies of the stored balances, refreshed from PlayerPrefs at the top of every Update so
	/// other scripts can read them without going to PlayerPrefs themselves.
	/// </summary>
	public static int Totalcoins;
	public static int TotalCash;
	public static int TotalDiamond;
	public GameObject UnabletoBuyPanel;
	public GameObject BuyCoinPanel;
	public GameObject sucessfullbuy;
    public GameObject PleaseBuy;
	int coin;
	int Totalcoin;
	bool m4bool;
	bool m5bool;
	bool sniperbool;
	bool ak47bool;
	bool shootgunbool;
	public Text gunsprizetext;
	public Text Totalcointext;
	public Text Totalcashtext;
	public Text Totaldiamondtext;
	public AudioClip click;
	private GameObject audioSource;
	
	int coinss;

	/// <summary>
	/// Assigned in Start, so it refers to the most recently started component and stays null until
	/// one has started.
	/// </summary>
	private static GunSeletion instance;
	public static GunSeletion Instance
	{
		get{ return instance; }
	}
	/// <summary>
	/// Counter starts at 3, so the first Update shows the M4 model and panel. Time.timeScale is set
	/// back to 1 because the WaitForSeconds in wait runs on scaled time and would never finish at
	/// 0. The ad calls swap the large bottom banners for the small top ones.
	/// </summary>
	void Start()
	{
		instance = this;
		Time.timeScale = 1;
		Guns.Counter = 3;
		m4bool = false;
		m5bool = false;
		ak47bool = false;
		sniperbool = false;
		shootgunbool = false;
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
	}
	void Update ()
	{
		// This is the only place audioSource is assigned, and every button handler plays its click
		// sound through it.
		audioSource = GameObject.Find ("Click");
		// GetInt returns 0 for a key that was never written, so a new player sees zero of each
		// currency and every priced weapon as unowned.
		Totalcoins = PlayerPrefs.GetInt ("allcoins");
		TotalCash = PlayerPrefs.GetInt ("allcash");
		TotalDiamond = PlayerPrefs.GetInt ("alldmd");
		Totalcointext.text = Totalcoins.ToString ();
		Totalcashtext.text = TotalCash.ToString ();
		Totaldiamondtext.text = TotalDiamond.ToString ();

		// Each branch for Counter 1 to 8 turns one weapon and its panel on and the other seven
		// pairs off. For example, Counter 6 leaves only Ak47 and Ak47panel on. Values outside 1 to
		// 9 change nothing in this block.
		if (Guns.Counter == 1) {
			Sniper.SetActive (true);
			Sniperpanel.SetActive (true);
			M4.SetActive (false);
			M4panel.SetActive (false);
			M5.SetActive (false);
			M5panel.SetActive (false);

			Pistol.SetActive (false);
			Pistolpanel.SetActive (false);
			Katana.SetActive (false);
			Katanapanel.SetActive (false);
			Ak47.SetActive (false);
			Ak47panel.SetActive (false);
			Knife.SetActive (false);
			Knifepanel.SetActive (false);
            ShootGun.SetActive(false);
            ShootGunpanel.SetActive(false);
        }
		if (Guns.Counter == 2) {
			M5.SetActive (true);
			M5panel.SetActive (true);
			M4.SetActive (false);
			M4panel.SetActive (false);
			Sniper.SetActive (false);
			Sniperpanel.SetActive (false);

			Pistol.SetActive (false);
			Pistolpanel.SetActive (false);
			Katana.SetActive (false);
			Katanapanel.SetActive (false);
			Ak47.SetActive (false);
			Ak47panel.SetActive (false);
			Knife.SetActive (false);
			Knifepanel.SetActive (false);
            ShootGun.SetActive(false);
            ShootGunpanel.SetActive(false);
        }
		if (Guns.Counter == 3) {
			M4.SetActive (true);
			M4panel.SetActive (true);
			M5.SetActive (false);
			M5panel.SetActive (false);
			Sniper.SetActive (false);
			Sniperpanel.SetActive (false);
			Pistol.SetActive (false);
			Pistolpanel.SetActive (false);
			Katana.SetActive (false);
			Katanapanel.SetActive (false);
			Ak47.SetActive (false);
			Ak47panel.SetActive (false);
			Knife.SetActive (false);
			Knifepanel.SetActive (false);
            ShootGun.SetActive(false);
            ShootGunpanel.SetActive(false);
        }
		if (Guns.Counter == 4) {
			Pistol.SetActive (true);
			Pistolpanel.SetActive (true);
			M5.SetActive (false);
			M5panel.SetActive (false);
			Sniper.SetActive (false);
			Sniperpanel.SetActive (false);
			M4.SetActive (false);
			M4panel.SetActive (false);
			Katana.SetActive (false);
			Katanapanel.SetActive (false);
			Ak47.SetActive (false);
			Ak47panel.SetActive (false);
			Knife.SetActive (false);
			Knifepanel.SetActive (false);
            ShootGun.SetActive(false);
            ShootGunpanel.SetActive(false);
        }
		if (Guns.Counter == 5) {
			Katana.SetActive (true);
			Katanapanel.SetActive (true);
			M5.SetActive (false);
			M5panel.SetActive (false);
			Sniper.SetActive (false);
			Sniperpanel.SetActive (false);
			M4.SetActive (false);
			M4panel.SetActive (false);
			Pistol.SetActive (false);
			Pistolpanel.SetActive (false);
			Ak47.SetActive (false);
			Ak47panel.SetActive (false);
			Knife.SetActive (false);
			Knifepanel.SetActive (false);
            ShootGun.SetActive(false);
            ShootGunpanel.SetActive(false);
        }
		if (Guns.Counter == 6) {
			Ak47.SetActive (true);
			Ak47panel.SetActive (true);
			M5.SetActive (false);
			M5panel.SetActive (false);
			Sniper.SetActive (false);
			Sniperpanel.SetActive (false);
			M4.SetActive (false);
			M4panel.SetActive (false);
			Pistol.SetActive (false);
			Pistolpanel.SetActive (false);
			Katana.SetActive (false);
			Katanapanel.SetActive (false);
			Knife.SetActive (false);
			Knifepanel.SetActive (false);
            ShootGun.SetActive(false);
            ShootGunpanel.SetActive(false);
        }
		if (Guns.Counter == 7) {
			Knife.SetActive (true);
			Knifepanel.SetActive (true);
			M5.SetActive (false);
			M5panel.SetActive (false);
			Sniper.SetActive (false);
			Sniperpanel.SetActive (false);
			M4.SetActive (false);
			M4panel.SetActive (false);
			Pistol.SetActive (false);
			Pistolpanel.SetActive (false);
			Katana.SetActive (false);
			Katanapanel.SetActive (false);
			Ak47.SetActive (false);
			Ak47panel.SetActive (false);
            ShootGun.SetActive(false);
            ShootGunpanel.SetActive(false);
        }
		if (Guns.Counter == 8) {
			ShootGun.SetActive (true);
			ShootGunpanel.SetActive (true);
			M5.SetActive (false);
			M5panel.SetActive (false);
			Sniper.SetActive (false);
			Sniperpanel.SetActive (false);
			M4.SetActive (false);
			M4panel.SetActive (false);
			Pistol.SetActive (false);
			Pistolpanel.SetActive (false);
			Katana.SetActive (false);
			Katanapanel.SetActive (false);
			Ak47.SetActive (false);
			Ak47panel.SetActive (false);
			Knife.SetActive (false);
			Knifepanel.SetActive (false);
		}
        // Counter 9 only switches the sword objects on and hides none of the others.
        if (Guns.Counter == 9)
        {
            Swaord.SetActive(true);
            Swaordpanel.SetActive(true);
        }
        // activeInHierarchy also requires every parent to be active. These checks must come after
        // the Counter block so they see this frame's SetActive calls. Showing the M4 panel writes
        // its owned flag, so the M4 never needs buying.
        if (M4panel.activeInHierarchy) {
			PlayerPrefs.SetInt ("M4", 1);
			Buybtn.SetActive (false);
			Lock.SetActive (false);
			Unlock.SetActive (true);
			GunprizeCoin.SetActive (false);
			GunPrizeCash.SetActive (false);
			GunPrizeDmd.SetActive (false);
			gunsprizetext.text = "";
		}
		// A flag of 1 hides the buy button and all price icons and shows the unlocked icon.
		// Otherwise the lock, the buy button and one currency icon appear with the price text.
		// Here that is the coin icon with 15000, the amount Buyguns takes from allcoins.
		if (ShootGunpanel.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("Sgun") == 1) {
				Buybtn.SetActive (false);
				Lock.SetActive (false);
				Unlock.SetActive (true);
				GunprizeCoin.SetActive (false);
				GunPrizeCash.SetActive (false);
				GunPrizeDmd.SetActive (false);
				shootgunbool = true;
			} else {
				Buybtn.SetActive (true);
				GunprizeCoin.SetActive (true);
				GunPrizeCash.SetActive (false);
				GunPrizeDmd.SetActive (false);
				Lock.SetActive (true);
				Unlock.SetActive (false);
				gunsprizetext.text = "15000";
			}
		}
		// The M5 is the only weapon priced in cash. It costs 8000, which Buyguns takes from
		// allcash.
		if (M5panel.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("M5") == 1) {
				
				Buybtn.SetActive (false);
				GunprizeCoin.SetActive (false);
				GunPrizeCash.SetActive (false);
				GunPrizeDmd.SetActive (false);
				Lock.SetActive (false);
				Unlock.SetActive (true);
			} else {
				Buybtn.SetActive (true);
				Lock.SetActive (true);
				Unlock.SetActive (false);
				
				GunprizeCoin.SetActive (false);
				GunPrizeCash.SetActive (true);
				GunPrizeDmd.SetActive (false);
				gunsprizetext.text = "8000";
			}
		}
		// The AK-47 costs 30000 coins, which Buyguns takes from allcoins.
		if (Ak47panel.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("Ak47") == 1) {
				Buybtn.SetActive (false);
				GunprizeCoin.SetActive (false);
				GunPrizeCash.SetActive (false);
				GunPrizeDmd.SetActive (false);
				Lock.SetActive (false);
				Unlock.SetActive (true);
			} else {
				Buybtn.SetActive (true);
				Lock.SetActive (true);
				Unlock.SetActive (false);
				
				GunprizeCoin.SetActive (true);
				GunPrizeCash.SetActive (false);
				GunPrizeDmd.SetActive (false);
				gunsprizetext.text = "30000";
			}
		}
		// The Sniper shows the diamond icon, and Buyguns checks and deducts alldmd for it.
		if (Sniperpanel.activeInHierarchy) {
			if (PlayerPrefs.GetInt ("Sniper") == 1) {
				Buybtn.SetActive (false);
				Lock.SetActive (false);
				Unlock.SetActive (true);
				GunprizeCoin.SetActive (false);
				GunPrizeCash.SetActive (false);
				GunPrizeDmd.SetActive (false);
				sniperbool = true;
			} else {
				Buybtn.SetActive (true);
				Lock.SetActive (true);
				Unlock.SetActive (false);

				GunprizeCoin.SetActive (false);
				GunPrizeCash.SetActive (false);
				GunPrizeDmd.SetActive (true);
				gunsprizetext.text = "100000";
			}
		}
		// Pistol, knife, katana and sword have no ownership key. Whenever their panel is visible
		// they show as unlocked with no price.
		if (Pistolpanel.activeInHierarchy) {
			Unlock.SetActive (true);
			Buybtn.SetActive (false);
			Lock.SetActive (false);
			GunprizeCoin.SetActive (false);
			GunPrizeCash.SetActive (false);
			GunPrizeDmd.SetActive (false);
			gunsprizetext.text = "";
		}
		if (Knifepanel.activeInHierarchy) {
			Unlock.SetActive (true);
			Buybtn.SetActive (false);
			Lock.SetActive (false);
			GunprizeCoin.SetActive (false);
			GunPrizeCash.SetActive (false);
			GunPrizeDmd.SetActive (false);
			gunsprizetext.text = "";
		}
		if (Katanapanel.activeInHierarchy) {
			Unlock.SetActive (true);
			Buybtn.SetActive (false);
			Lock.SetActive (false);
			GunprizeCoin.SetActive (false);
			GunPrizeCash.SetActive (false);
			GunPrizeDmd.SetActive (false);
			gunsprizetext.text = "";
		}
        if (Swaordpanel.activeInHierarchy)
        {
            Unlock.SetActive(true);
            Buybtn.SetActive(false);
            Lock.SetActive(false);
            GunprizeCoin.SetActive(false);
            GunPrizeCash.SetActive(false);
            GunPrizeDmd.SetActive(false);
            gunsprizetext.text = "";
        }
    }


	/// <summary>
	/// Handles the buy button for whichever locked weapon panel is visible. Because of the else-if
	/// chain, one tap buys at most one weapon, and an owned weapon matches no branch. Each branch
	/// compares the stored balance with the price, writes the reduced balance and the owned flag,
	/// then shows the success message. The next Update reads the new flag and swaps the lock for
	/// the unlock icon. For example, allcash 10000 buying the M5 stores 2000 and M5 = 1. With 7999,
	/// only UnabletoBuyPanel opens and nothing is written.
	/// </summary>
	public void Buyguns ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		if (M5panel.activeInHierarchy && PlayerPrefs.GetInt ("M5") != 1) {
			int a = PlayerPrefs.GetInt ("allcash");
			if ((PlayerPrefs.GetInt ("allcash")) >= 8000) {
				
				a = a - 8000;
				PlayerPrefs.SetInt ("allcash", a);
				PlayerPrefs.SetInt ("M5", 1);
				GunPrizeCash.SetActive (false);
				// The coroutine is started by its name, so renaming the wait method breaks this
				// call without a compile error.
				StartCoroutine ("wait");
			} else {
				UnabletoBuyPanel.SetActive (true);
			}
		} else if (Ak47panel.activeInHierarchy && PlayerPrefs.GetInt ("Ak47") != 1) {
			int a = PlayerPrefs.GetInt ("allcoins");
			if ((PlayerPrefs.GetInt ("allcoins")) >= 30000) {
				a = a - 30000;
				GunPrizeCash.SetActive (false);
				PlayerPrefs.SetInt ("allcoins", a);
				PlayerPrefs.SetInt ("Ak47", 1);
				StartCoroutine ("wait");
			} else {
				UnabletoBuyPanel.SetActive (true);
			}
		} else if (Sniperpanel.activeInHierarchy && PlayerPrefs.GetInt ("Sniper") != 1) {
			int a = PlayerPrefs.GetInt ("alldmd");
			if ((PlayerPrefs.GetInt ("alldmd")) >= 50000) {
				a = a - 50000;
				GunPrizeCash.SetActive (false);
				PlayerPrefs.SetInt ("alldmd", a);
				PlayerPrefs.SetInt ("Sniper", 1);
				StartCoroutine ("wait");
			} else {
				UnabletoBuyPanel.SetActive (true);
			}
		} else if (ShootGunpanel.activeInHierarchy && PlayerPrefs.GetInt ("Sgun") != 1) {
			int a = PlayerPrefs.GetInt ("allcoins");
			if ((PlayerPrefs.GetInt ("allcoins")) >= 15000) {
				a = a - 15000;
				GunPrizeCash.SetActive (false);
				PlayerPrefs.SetInt ("allcoins", a);
				PlayerPrefs.SetInt ("Sgun", 1);
				StartCoroutine ("wait");
			} else {
				UnabletoBuyPanel.SetActive (true);
			}
		}
		
	}
	/// <summary>
	/// Shows the purchase confirmation for two seconds of scaled game time, then hides it. Each
	/// purchase starts its own copy.
	/// </summary>
	IEnumerator wait ()
	{
		sucessfullbuy.SetActive (true);
		yield return new WaitForSeconds(2);
		sucessfullbuy.SetActive (false);
	}

	/// <summary>
	/// Setting Counter is what actually selects the weapon. All three price icons are switched on
	/// here, and the next Update hides them or narrows them to the right one. Hiding ButtonPanel
	/// and showing GunsPanel switches from the button list to the detail view.
	/// </summary>
	public void Ak47btn ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Guns.Counter = 6;
		gunsprizetext.enabled = true;
		GunprizeCoin.SetActive (true);
		GunPrizeCash.SetActive (true);
		GunPrizeDmd.SetActive (true);
		GunsPanel.SetActive (true);
		Ak47.SetActive (true);
		Ak47panel.SetActive (true);
		ButtonPanel.SetActive (false);
	}

	public void M5btn ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Guns.Counter = 2;
		gunsprizetext.enabled = true;
		GunprizeCoin.SetActive (true);
		GunPrizeCash.SetActive (true);
		GunPrizeDmd.SetActive (true);
		GunsPanel.SetActive (true);
		M5.SetActive (true);
		M5panel.SetActive (true);
		ButtonPanel.SetActive (false);
	}

	public void M4btn ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Guns.Counter = 3;
		gunsprizetext.enabled = true;
		GunprizeCoin.SetActive (true);
		GunPrizeCash.SetActive (true);
		GunPrizeDmd.SetActive (true);
		GunsPanel.SetActive (true);
		M4.SetActive (true);
		M4panel.SetActive (true);
		ButtonPanel.SetActive (false);
	}

	public void Sniperbtn ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Guns.Counter = 1;
		gunsprizetext.enabled = true;
		GunprizeCoin.SetActive (true);
		GunPrizeCash.SetActive (true);
		GunPrizeDmd.SetActive (true);
		GunsPanel.SetActive (true);
		Sniper.SetActive (true);
		Sniperpanel.SetActive (true);
		ButtonPanel.SetActive (false);
	}

	public void SGUNbtn ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Guns.Counter = 8;
		gunsprizetext.enabled = true;
		GunprizeCoin.SetActive (true);
		GunPrizeCash.SetActive (true);
		GunPrizeDmd.SetActive (true);
		GunsPanel.SetActive (true);
		ShootGun.SetActive (true);
		ShootGunpanel.SetActive (true);
		ButtonPanel.SetActive (false);
	}
	/// <summary>
	/// Unlike the other handlers, this one does not activate the Pistol model itself. Update turns
	/// it on from Counter 4 on the next frame.
	/// </summary>
	public void Pistolbtn ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Guns.Counter = 4;
		gunsprizetext.enabled = true;
		GunprizeCoin.SetActive (true);
		GunPrizeCash.SetActive (true);
		GunPrizeDmd.SetActive (true);
		GunsPanel.SetActive (true);
		Pistolpanel.SetActive (true);
		ButtonPanel.SetActive (false);
	}

	public void Katanabtn ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Guns.Counter = 5;
		gunsprizetext.enabled = true;
		GunprizeCoin.SetActive (true);
		GunPrizeCash.SetActive (true);
		GunPrizeDmd.SetActive (true);
		GunsPanel.SetActive (true);
		Katana.SetActive (true);
		Katanapanel.SetActive (true);
		ButtonPanel.SetActive (false);
	}

	public void Knifebtn ()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Guns.Counter = 7;
		gunsprizetext.enabled = true;
		GunprizeCoin.SetActive (true);
		GunPrizeCash.SetActive (true);
		GunPrizeDmd.SetActive (true);
		GunsPanel.SetActive (true);
		Knife.SetActive (true);
		Knifepanel.SetActive (true);
		ButtonPanel.SetActive (false);
	}

    /// <summary>
    /// Lock is active only when Update found the shown weapon unowned. In that case PleaseBuy
    /// opens; an owned or free weapon loads the level selection scene instead. Guns.Counter keeps
    /// the chosen index across the load because it is static.
    /// </summary>
    public void select()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		if (Lock.activeInHierarchy) {
			PleaseBuy.SetActive(true);
		} else {
            
			Application.LoadLevel ("Level-Selection-Attacking");
		}
    }

    /// <summary>
    /// Loads the main menu scene and then notifies AdsManager.
    /// </summary>
    public void Back()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("MainMenu");
		AdsManager.Instance.BackPress1();
    }

    /// <summary>
    /// Returns from the weapon detail view to the button list without a scene change. Counter keeps
    /// its value, so the same weapon stays selected.
    /// </summary>
    public void Back2()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        ButtonPanel.SetActive(true);
        GunsPanel.SetActive(false);
        AdsManager.Instance.BackPress1();
	
    }

    /// <summary>
    /// Requests a rewarded video and adds 100 to the coin field of this component. The PlayerPrefs
    /// balances that Update displays are not changed here.
    /// </summary>
    public void Free()
    {
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		AdsManager.Instance.ShowAdmobRewardBasedVideo();
		coin = coin + 100;
    }
    public void Upgreat()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
	/// <summary>
	/// Loads the in-app store scene. BackbuyCoin, by contrast, only closes BuyCoinPanel.
	/// </summary>
	public void buyCoin()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel ("Store-Inapp");
	}
	public void BackbuyCoin()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		BuyCoinPanel.SetActive (false);
	}

}
