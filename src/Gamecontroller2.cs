/*
 * Runs one attack level from setup to its end screen. Awake reads the level number chosen in
 * LevelSelectionAttack, places the player object, turns on that level's enemy group and records
 * its enemy total. Start resets the static win and fail flags, loads saved currency totals and
 * weapon ownership from PlayerPrefs, and arranges the banners. Update then polls the tagged
 * enemies each frame. An empty list with health left starts a two-second timer that raises clear,
 * while health at zero with enemies left raises lvlfailled, and a later frame turns either flag
 * into its end panel, freezes time and, for a win, banks the reward. The public methods serve as
 * button handlers for mines, pause, resume, restart and scene changes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Gamecontroller2 : MonoBehaviour {

	private GameObject[] Friend;

	public GameObject MainCam;
	private AudioListener audio;
	private static Gamecontroller2 instance;
	private bool ad = true;

	public int Completecheck;

	public static bool Completechecks;
	public GameObject PauseBtn;

	public GameObject lv1;
	public GameObject lv2;
	public GameObject lv3;
	public GameObject lv4;
	public GameObject lv5;
	public GameObject lv6;
	public GameObject lv7;
	public GameObject lv8;
	public GameObject lv9;
	public GameObject lv10;
	public GameObject lv11;
	public GameObject lv12;
	public GameObject lv13;
	public GameObject lv14;
	public GameObject lv15;
	public GameObject lv16;
	public GameObject lv17;
	public GameObject lv18;
	public GameObject lv19;
	public GameObject lv20;

	public GameObject Radar,player2,playerTag,Heath,Pusebtn;
	public UnityEngine.UI.Image healthbar;
	public UnityEngine.UI.Text remaining_enemy;
	public GameObject cleared,paused,failed,Control,FpsUI;
	/// <summary>
	/// Static so other scripts can report a failure. Statics outlive scene reloads, which is why
	/// Start sets it back to false.
	/// </summary>
	public static bool lvlfailled;
	private GameObject[] enemies;
	private bool pause;
	private bool fail;
	/// <summary>
	/// Raised by the wait coroutine two seconds after the last enemy is gone, and read by Update's
	/// win branch.
	/// </summary>
	public static bool clear;
	/// <summary>
	/// Set in Awake and used as the denominator of the enemy counter. It stays 0 when the level
	/// number matches none of levels 1 to 20.
	/// </summary>
	private int totalenemy;
	private bool addds;
	private int counter;
	private int pausecounter;
	
	public AudioClip click;
	private GameObject audioSource;
	
	public static int dmd;
	public static int cash;
	public static int coin;
	/// <summary>
	/// Running currency totals read in Start from the keys allcoins, allcash and alldmd. The win
	/// branch adds the reward to them and writes them back.
	/// </summary>
	public static int SaveCoins,SaveCash,SaveDmd;
	public Text totalGold,Coingamplay;
	public Text TotalCoin;
	public Text TotalCash,totalGold1,TotalCoin1, TotalCash1,totalGold2,TotalCoin2, TotalCash2;
	private bool goldCheck;
	private bool onebool;
	private bool checklvl;
	/// <summary>
	/// Lets the fail and win branches in Update run at most once per scene load, since both flags
	/// can stay set across frames.
	/// </summary>
	private bool levelOver;
	public GameObject M4,ShootGun,M5,Ak47,Sniper,Env,Mines,Minebtn;
	/// <summary>
	/// Shared by Paused and both end branches, so the level-end ad and top-right banner are
	/// requested at most once per scene load. A pause before the end therefore uses up the request.
	/// </summary>
	private bool myAd;
	
	private WeaponBehavior M41;
	private WeaponBehavior ShootGun1;
	private WeaponBehavior M51;
	private WeaponBehavior Ak471;
	private WeaponBehavior Sniper1;
	
	/// <summary>
	/// The backing field is assigned in Start, so callers that run before this object's Start get
	/// null.
	/// </summary>
	public static Gamecontroller2 Instance
		
	{
		get
		{
			
			return instance;
		}
	}
	
	// Use this for initialization
	void Awake()
	{
		Env.SetActive(true);
		player2 = GameObject.FindGameObjectWithTag("Player");
		// Each block moves playerTag to a fixed start point and builds its rotation from this
		// controller's own Euler angles with only the yaw replaced. Pitch and roll therefore
		// follow the controller's rotation.
		if (LevelSelectionAttack.LevelNo == 1)
		{
			playerTag.transform.position = new Vector3(16.3f,74.63325f,-79.57f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv1.SetActive(true);
			totalenemy = 4;
		}
		if (LevelSelectionAttack.LevelNo == 2)
		{
			playerTag.transform.position = new Vector3(11.4f,74.63325f,-72.9f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv2.SetActive(true);
			totalenemy = 5;
		}
		if (LevelSelectionAttack.LevelNo == 3)
		{
			playerTag.transform.position = new Vector3(-34.58737f,74.8f,-179.5938f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv3.SetActive(true);
			totalenemy = 7;
		}
		if (LevelSelectionAttack.LevelNo == 4)
		{
			playerTag.transform.position = new Vector3(-16.34f,74.8f,-106.9f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -266.9f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv4.SetActive(true);
			totalenemy = 5;
		}
		if (LevelSelectionAttack.LevelNo == 5)
		{
			playerTag.transform.position = new Vector3(-89.3f,74.8f,-67.1f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -266.9f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv5.SetActive(true);
			totalenemy = 5;
		}
		if (LevelSelectionAttack.LevelNo == 6)
		{
			playerTag.transform.position = new Vector3(-1187.2f,122f,-76f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -266.9f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv6.SetActive(true);
			totalenemy = 6;
		}
		if (LevelSelectionAttack.LevelNo == 7)
		{
			playerTag.transform.position = new Vector3(-1079.18f,124f,-15f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -156.3f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv7.SetActive(true);
			totalenemy = 6;
		}
		if (LevelSelectionAttack.LevelNo == 8)
		{
			playerTag.transform.position = new Vector3(-1187.2f,122f,-76f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -266.9f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv8.SetActive(true);
			totalenemy = 5;
		}
		if (LevelSelectionAttack.LevelNo == 9)
		{
			playerTag.transform.position = new Vector3(-1063f,116.6f,-52f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 367.2f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv9.SetActive(true);
			totalenemy = 6;
		}
		if (LevelSelectionAttack.LevelNo == 10)
		{
			playerTag.transform.position = new Vector3(-1187.1f,119.6f,-125.4f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -85.2f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv10.SetActive(true);
			totalenemy = 6;
		}
		if (LevelSelectionAttack.LevelNo == 11)
		{
			playerTag.transform.position = new Vector3(39.6f,74.8f,-155.9f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 125.8f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv11.SetActive(true);
			totalenemy = 6;
		}
		if (LevelSelectionAttack.LevelNo == 12)
		{
			playerTag.transform.position = new Vector3(87.5f,74.8f,-94.6f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 274.2f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv12.SetActive(true);
			totalenemy = 7;
		}
		if (LevelSelectionAttack.LevelNo == 13)
		{
			playerTag.transform.position = new Vector3(106.6f,74.8f,-178f);
			Vector3 temp = transform.rotation.eulerAngles;
			// Quaternion.Euler accepts angles beyond 360, so a yaw of 654 gives the same facing as
			// 294, and 367.2 in level 9 the same as 7.2.
			temp.y = 654f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv13.SetActive(true);
			totalenemy = 8;
		}
		if (LevelSelectionAttack.LevelNo == 14)
		{
			playerTag.transform.position = new Vector3(159.9f,74.8f,-127.45f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 455f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv14.SetActive(true);
			totalenemy = 7;
		}
		if (LevelSelectionAttack.LevelNo == 15)
		{
			playerTag.transform.position = new Vector3(159.9f,74.8f,-88.09f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 181.7f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv15.SetActive(true);
			totalenemy = 7;
		}
		if (LevelSelectionAttack.LevelNo == 16)
		{
			playerTag.transform.position = new Vector3(53.82f,74.8f,-88.09f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 138.1f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv16.SetActive(true);
			totalenemy = 5;
		}
		if (LevelSelectionAttack.LevelNo == 17)
		{
			playerTag.transform.position = new Vector3(166.7f,74.8f,-238.9f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 17.2f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv17.SetActive(true);
			totalenemy = 6;
		}
		if (LevelSelectionAttack.LevelNo == 18)
		{
			playerTag.transform.position = new Vector3(156.2f,74.8f,-130.23f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 186.7f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv18.SetActive(true);
			totalenemy = 7;
		}
		if (LevelSelectionAttack.LevelNo == 19)
		{
			playerTag.transform.position = new Vector3(106.3f,74.8f,-128.1f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 94.3f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv19.SetActive(true);
			totalenemy = 6;
		}
		if (LevelSelectionAttack.LevelNo == 20)
		{
			playerTag.transform.position = new Vector3(59.7f,74.8f,-223.6f);
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 356.9f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv20.SetActive(true);
			totalenemy = 10;
		}
		
		
	}
	/// <summary>
	/// Runs after every Awake, so the level chosen there is already active when the flags and
	/// weapons are set up here.
	/// </summary>
	void Start () {

		Friend = GameObject.FindGameObjectsWithTag("Friend");
		addds = false;
		instance = this;
		myAd = false;
		// Time.timeScale is global and keeps its value across scene loads, and the pause and end
		// panels set it to 0. Without this reset a reloaded level would start frozen.
		Time.timeScale = 1;
		Completechecks = false;
		goldCheck = false;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts all three totals
		// at zero.
		SaveCoins = PlayerPrefs.GetInt ("allcoins");
		SaveCash = PlayerPrefs.GetInt ("allcash");
		SaveDmd = PlayerPrefs.GetInt ("alldmd");
		print (SaveCoins);
		onebool = false;
		levelOver = false;
		checklvl = false;
		lvlfailled = false;
		pause = false;
		clear = false;
		fail = false;
		M41 = M4.GetComponent<WeaponBehavior>();
		ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
		M51 = M5.GetComponent<WeaponBehavior>();
		Ak471 = Ak47.GetComponent<WeaponBehavior>();
		Sniper1 = Sniper.GetComponent<WeaponBehavior>();
		
		// Four weapons are cleared and then re-enabled only when their saved key holds 1. M4 is
		// not cleared first, so unless its key is 1 it keeps whatever haveWeapon value it already
		// had.
		ShootGun1.haveWeapon =false;
		M51.haveWeapon = false;
		Ak471.haveWeapon = false;
		Sniper1.haveWeapon = false;
		
		if(PlayerPrefs.GetInt("M4") == 1)
		{
			M41 = M4.GetComponent<WeaponBehavior>();
			M41.haveWeapon = true;
			print ("mmmmmmmmmm");
		}
		if(PlayerPrefs.GetInt("Sgun") == 1)
		{
			ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
			ShootGun1.haveWeapon =true;
		}
		if(PlayerPrefs.GetInt("M5") == 1)
		{
			M51 = M5.GetComponent<WeaponBehavior>();
			M51.haveWeapon = true;
		}
		if(PlayerPrefs.GetInt("Ak47") == 1)
		{
			Ak471 = Ak47.GetComponent<WeaponBehavior>();
			Ak471.haveWeapon = true;
		}
		if(PlayerPrefs.GetInt("Sniper") == 1)
		{
			Sniper1 = Sniper.GetComponent<WeaponBehavior>();
			Sniper1.haveWeapon = true;
		}
		healthbar.fillAmount = 1f;
		player2 = GameObject.FindGameObjectWithTag("Player");
		
		// Hides the large banners and the small top-left one, then shows the small top-left
		// banner, leaving only that one requested during play.
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// These scene searches repeat every frame. audioSource is filled only here, so the button
		// handlers that play the click rely on at least one Update having run and on an object
		// named Click existing.
		Friend = GameObject.FindGameObjectsWithTag("Friend");
		audioSource = GameObject.Find("Click");
		enemies = GameObject.FindGameObjectsWithTag("Enemy");
		print (enemies.Length);
		// Shows remaining over starting enemies. With three enemies alive in a level of five it
		// reads "3  / 5".
		remaining_enemy.text =enemies.Length + "  / " + totalenemy.ToString();
		// While FPSPlayer.check is true the bar is refilled every frame, which also keeps the fail
		// test below from seeing zero health.
		if(FPSPlayer.check)
		{
			healthbar.fillAmount = 1;
		}
		// The fail branch hides the play UI, shows the failed panel and stops time. levelOver
		// keeps it from running again even if lvlfailled is raised later.
		if(lvlfailled && !levelOver)
		{
			Radar.SetActive(false);
			FpsUI.SetActive (false);
			failed.SetActive(true);
			cleared.SetActive(false);
			paused.SetActive(false);
			Control.SetActive(false);
			Heath.SetActive(false);
			Pusebtn.SetActive(false);
			levelOver = true;
			lvlfailled = false;
			
			if(!myAd)
			{
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
				AdsManager.Instance.ShowAdmobSmallBannerTopRight();
				myAd = true;
			}
			Time.timeScale = 0;
		}
		// The win branch. clear only becomes true through the wait coroutine, so this runs two
		// seconds after the enemies are gone, once per scene thanks to levelOver.
		if(clear && !levelOver)
		{
			Time.timeScale = 0;
			MainCam.SetActive(false);
			checklvl = true;
			Radar.SetActive(false);
			FpsUI.SetActive (false);
			cleared.SetActive(true);
			failed.SetActive(false);
			paused.SetActive(false);
			Control.SetActive(false);
			Heath.SetActive(false);
			Pusebtn.SetActive(false);
			// A fixed reward is added to the saved totals. A player with 1000 coins, for example,
			// ends with 4500 and the on-screen total shows it.
			dmd = 2000;
			cash = 4000;
			coin = 3500;
			SaveCoins += coin;
			PlayerPrefs.SetInt("allcoins",SaveCoins);
			SaveCash += cash;
			PlayerPrefs.SetInt("allcash",SaveCash);
			SaveDmd += dmd;
			PlayerPrefs.SetInt("alldmd",SaveDmd);
			totalGold.text = SaveDmd.ToString();
			TotalCoin.text = SaveCoins.ToString();
			TotalCash.text = SaveCash.ToString();
			// Level N from 1 to 19 writes the key lv(10+N) as 1, so clearing level 3 writes lv13.
			// Level 20 matches no branch here.
			if(LevelSelectionAttack.LevelNo == 1)
			{
				PlayerPrefs.SetInt("lv11",1);
				print ("seeeeeeet");
			}
			if(LevelSelectionAttack.LevelNo == 2)
			{
				PlayerPrefs.SetInt("lv12",1);
				print ("level2");
			}
			if(LevelSelectionAttack.LevelNo == 3)
			{
				PlayerPrefs.SetInt("lv13",1);
			}
			if(LevelSelectionAttack.LevelNo == 4)
			{
				PlayerPrefs.SetInt("lv14",1);
			}
			if(LevelSelectionAttack.LevelNo == 5)
			{
				PlayerPrefs.SetInt("lv15",1);
			}
			if(LevelSelectionAttack.LevelNo == 6)
			{
				PlayerPrefs.SetInt("lv16",1);
			}
			if(LevelSelectionAttack.LevelNo == 7)
			{
				PlayerPrefs.SetInt("lv17",1);
			}
			if(LevelSelectionAttack.LevelNo == 8)
			{
				PlayerPrefs.SetInt("lv18",1);
			}
			if(LevelSelectionAttack.LevelNo == 9)
			{
				PlayerPrefs.SetInt("lv19",1);
			}
			if(LevelSelectionAttack.LevelNo == 10)
			{
				PlayerPrefs.SetInt("lv20",1);
			}
			if(LevelSelectionAttack.LevelNo == 11)
			{
				PlayerPrefs.SetInt("lv21",1);
			}
			if(LevelSelectionAttack.LevelNo == 12)
			{
				PlayerPrefs.SetInt("lv22",1);
			}
			if(LevelSelectionAttack.LevelNo == 13)
			{
				PlayerPrefs.SetInt("lv23",1);
			}
			if(LevelSelectionAttack.LevelNo == 14)
			{
				PlayerPrefs.SetInt("lv24",1);
			}
			if(LevelSelectionAttack.LevelNo == 15)
			{
				PlayerPrefs.SetInt("lv25",1);
			}
			if(LevelSelectionAttack.LevelNo == 16)
			{
				PlayerPrefs.SetInt("lv26",1);
			}
			
			if(LevelSelectionAttack.LevelNo == 17)
			{
				PlayerPrefs.SetInt("lv27",1);
			}
			
			if(LevelSelectionAttack.LevelNo == 18)
			{
				PlayerPrefs.SetInt("lv28",1);
			}
			
			if(LevelSelectionAttack.LevelNo == 19)
			{
				PlayerPrefs.SetInt("lv29",1);
			}
			// Flushes the reward and unlock key to storage at once, rather than leaving them to be
			// written later.
			PlayerPrefs.Save();
			levelOver = true;
			clear = false;
			if(!myAd)
			{
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
				AdsManager.Instance.ShowAdmobSmallBannerTopRight();
				myAd = true;
			}
		}
		// Win detection repeats every frame while the condition holds. It writes the same unlock
		// key as the win branch and starts another wait coroutine each time, and the first one to
		// finish sets clear. Once the win branch sets timeScale to 0, the rest stall, since
		// WaitForSeconds counts scaled time.
		if(enemies.Length <= 0 && healthbar.fillAmount > 0)
		{
			print ("clear");
			// goldCheck limits this early Save to the first frame with no enemies left.
			if(!goldCheck)
			{
				goldCheck = true;
				PlayerPrefs.Save();
			}
			if(LevelSelectionAttack.LevelNo == 1)
			{
				PlayerPrefs.SetInt("lv11",1);
				print ("seeeeeeet");
			}
			if(LevelSelectionAttack.LevelNo == 2)
			{
				PlayerPrefs.SetInt("lv12",1);
				print ("level2");
			}
			if(LevelSelectionAttack.LevelNo == 3)
			{
				PlayerPrefs.SetInt("lv13",1);
			}
			if(LevelSelectionAttack.LevelNo == 4)
			{
				PlayerPrefs.SetInt("lv14",1);
			}
			if(LevelSelectionAttack.LevelNo == 5)
			{
				PlayerPrefs.SetInt("lv15",1);
			}
			if(LevelSelectionAttack.LevelNo == 6)
			{
				PlayerPrefs.SetInt("lv16",1);
			}
			if(LevelSelectionAttack.LevelNo == 7)
			{
				PlayerPrefs.SetInt("lv17",1);
			}
			if(LevelSelectionAttack.LevelNo == 8)
			{
				PlayerPrefs.SetInt("lv18",1);
			}
			if(LevelSelectionAttack.LevelNo == 9)
			{
				PlayerPrefs.SetInt("lv19",1);
			}
			if(LevelSelectionAttack.LevelNo == 10)
			{
				PlayerPrefs.SetInt("lv20",1);
			}
			if(LevelSelectionAttack.LevelNo == 11)
			{
				PlayerPrefs.SetInt("lv21",1);
			}
			if(LevelSelectionAttack.LevelNo == 12)
			{
				PlayerPrefs.SetInt("lv22",1);
			}
			if(LevelSelectionAttack.LevelNo == 13)
			{
				PlayerPrefs.SetInt("lv23",1);
			}
			if(LevelSelectionAttack.LevelNo == 14)
			{
				PlayerPrefs.SetInt("lv24",1);
			}
			if(LevelSelectionAttack.LevelNo == 15)
			{
				PlayerPrefs.SetInt("lv25",1);
			}
			if(LevelSelectionAttack.LevelNo == 16)
			{
				PlayerPrefs.SetInt("lv26",1);
			}
			
			if(LevelSelectionAttack.LevelNo == 17)
			{
				PlayerPrefs.SetInt("lv27",1);
			}
			
			if(LevelSelectionAttack.LevelNo == 18)
			{
				PlayerPrefs.SetInt("lv28",1);
			}
			
			if(LevelSelectionAttack.LevelNo == 19)
			{
				PlayerPrefs.SetInt("lv29",1);
			}
			// The coroutine is started by its name string, so renaming the wait method breaks this
			// call without a compile error.
			StartCoroutine ("wait");
		}
		// Only raises the flag. The fail branch sits earlier in Update, so the failed panel
		// appears on the following frame.
		if(enemies.Length>0 && healthbar.fillAmount<= 0 )
		{
			lvlfailled = true;
		}
		
	}
	/// <summary>
	/// Button handler that activates the mines object and hides its button so it can be used once
	/// per scene.
	/// </summary>
	public void Minetrig()
	{
		Mines.SetActive(true);
		Minebtn.SetActive(false);
	}
	/// <summary>
	/// Returns to the attack level selection scene. The statements after the load call still run in
	/// this method.
	/// </summary>
	public void next()
	{
		Application.LoadLevel("Level-Selection-Attacking");
		healthbar.fillAmount=1;
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
	}
	
	/// <summary>
	/// Undoes Paused by restoring time, the play UI and the player, and hiding the top-right and
	/// large bottom-right banners.
	/// </summary>
	public void resume()
	{
		Time.timeScale = 1;
		PauseBtn.SetActive(true);
		Radar.SetActive(true);
		FpsUI.SetActive (true);
		paused.SetActive(false);
		player2.SetActive(true);
		Control.SetActive(true);
		Heath.SetActive(true);
		Pusebtn.SetActive(true);
		print ("asdsfgdg");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
		
	}
	/// <summary>
	/// Freezes play with timeScale 0 and swaps the play UI for the pause panel. It shares myAd with
	/// the end branches for its ad request.
	/// </summary>
	public void Paused()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		PauseBtn.SetActive(false);
		Radar.SetActive(false);
		pause =false;
		FpsUI.SetActive (false);
		paused.SetActive(true);
		Control.SetActive(false);
		Heath.SetActive(false);
		Pusebtn.SetActive(false);
		Time.timeScale = 0;
		if(!myAd)
		{
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
			AdsManager.Instance.ShowAdmobSmallBannerTopRight();
			myAd = true;
		}
	}
	
	/// <summary>
	/// Reloads the current scene by index. timeScale is set back to 1 first because it would
	/// otherwise stay at 0 in the reloaded scene.
	/// </summary>
	public void restart()
	{
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Time.timeScale = 1;
		healthbar.fillAmount=1;
		Application.LoadLevel(Application.loadedLevel);
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
	}
	/// <summary>
	/// Loads the scene named Scenes. It does not reset timeScale itself, leaving that to the next
	/// scene's code.
	/// </summary>
	public void scene()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("Scenes");
		healthbar.fillAmount=1;
	}
	
	/// <summary>
	/// Loads the Loading scene, resets time and hides every banner this controller shows during a
	/// level.
	/// </summary>
	public void home()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("Loading");
		Time.timeScale = 1;
		healthbar.fillAmount=1;
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
	}
	
	/// <summary>
	/// Plays the click and opens a fixed store web address.
	/// </summary>
	public void rate()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.basegame");
	}
	/// <summary>
	/// Waits two seconds of scaled game time before raising clear, so it stalls while timeScale is
	/// 0.
	/// </summary>
	IEnumerator wait()
	{
		yield return new WaitForSeconds (2);
		clear = true;
	}
	/// <summary>
	/// Button handler that opens a fixed store web address.
	/// </summary>
	public void SuperCar3DAdventureParking()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parkinggame");
	}
	/// <summary>
	/// Button handler that opens another fixed store web address.
	/// </summary>
	public void CoverAttackDeadlyShooters()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shootergame");
	}
}
