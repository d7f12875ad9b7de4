/*
 * Runs one level of the game from load to its end. Awake reads the level number set by
 * LevelSelectionAttack2, places the player and turns on that level's object. Start resets the
 * static flags and loads the saved currency totals and owned weapons from PlayerPrefs. Each frame,
 * Update recounts enemies and friends by tag and ends the level once, as failed or cleared; a
 * clear adds fixed rewards and saves the level as done. The public button handlers pause, resume,
 * restart or change scene, and they share Time.timeScale, the HUD objects and the click sound that
 * Update finds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Exposes the last started copy through the static Instance property, and uses static flags
/// (clear, lvlfailled) so other scripts can end the level without a reference to this object.
/// </summary>
public class Gamecontroller3 : MonoBehaviour {

    /// <summary>
    /// Its AudioListener is turned off when the level is cleared, which mutes the scene behind the
    /// win screen.
    /// </summary>
    public GameObject MainCam;
    private AudioListener audio;
    public int Completecheck;
    /// <summary>
    /// Reset to false in Start so a value left over from an earlier level does not carry into this
    /// one.
    /// </summary>
    public static bool Completechecks;

    /// <summary>
    /// Refilled every frame in Update. When no object tagged Friend is left, the level counts as
    /// failed.
    /// </summary>
    private GameObject[] Friend;
    // ................ pause........................
    public GameObject PauseBtn;
    /// <summary>
    /// Each lvN object is inactive until Awake turns on the one matching
    /// LevelSelectionAttack2.LevelNo, so only that level's content is present.
    /// </summary>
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
    /// <summary>
    /// Radar, FpsUI, Control, Heath and Pusebtn make up the in-game HUD. Fail, clear and pause hide
    /// them; resume shows them again.
    /// </summary>
    public GameObject Radar;
    public GameObject player2;
    public GameObject playerTag;
    public GameObject Heath;
    public GameObject Pusebtn;
    //.......healthbar
    public Image healthbar;
    /// <summary>
    /// Shows the remaining enemy count against totalenemy, written fresh each frame.
    /// </summary>
    public Text remaining_enemy;
    public GameObject cleared;
    public GameObject paused;
    public GameObject failed;
    public GameObject Control;
    public GameObject FpsUI;
    /// <summary>
    /// Static so other scripts can fail the level by setting it. Update reads it, and Start clears
    /// it for the next load.
    /// </summary>
    public static bool lvlfailled;
    /// <summary>
    /// Disabled along with the Radar object whenever play stops, and enabled again in resume.
    /// </summary>
    public RadarSystem radarSyatem;

    private GameObject[] enemies;
    private bool pause; //for pause
    private bool fail;
    /// <summary>
    /// Set by Update once no enemies remain. The clear branch in Update handles it on the next
    /// frame.
    /// </summary>
    public static bool clear;
    /// <summary>
    /// Only levels 1 and 2 assign this (90). Every other level keeps the default of 0.
    /// </summary>
    private int totalenemy;

    private bool addds;

    private int counter;

    private int pausecounter; // for pause menu and controller
    public AudioClip click;

    /// <summary>
    /// Looked up by name every Update. The button handlers use it to play the click sound, so they
    /// rely on an object named Click existing.
    /// </summary>
    private GameObject audioSource;
    private bool onebool;
    private bool checklvl;
    /// <summary>
    /// Assigned in Start rather than Awake, so Instance is null for anything that reads it during
    /// Awake.
    /// </summary>
    private static Gamecontroller3 instance;
    /// <summary>
    /// Fixed rewards for one clear: 2000 dmd, 4000 cash and 3500 coin, all set in the clear branch.
    /// </summary>
    public static int dmd;
    public static int cash;
    public static int coin;
    /// <summary>
    /// Running totals loaded from the keys allcoins, allcash and alldmd. A first run reads 0
    /// because GetInt falls back to 0 for a missing key.
    /// </summary>
    public static int SaveCoins;
    public static int SaveCash;
    public static int SaveDmd;
    /// <summary>
    /// Each currency has three Text sets. Only totalGold, TotalCoin and TotalCash are written here.
    /// </summary>
    public Text totalGold;
    public Text Coingamplay;
    public Text TotalCoin;
    public Text TotalCash;
    public Text totalGold1;
    public Text TotalCoin1;
    public Text TotalCash1;
    public Text totalGold2;
    public Text TotalCoin2;
    public Text TotalCash2;
    /// <summary>
    /// Makes the PlayerPrefs.Save in the enemies-gone block run only on the first frame it is
    /// reached.
    /// </summary>
    private bool goldCheck;
    /// <summary>
    /// Latch that makes the fail and clear branches in Update run at most once. Without it, rewards
    /// would be added again every frame after a clear.
    /// </summary>
    private bool levelOver;
   
    /// <summary>
    /// Weapon objects whose WeaponBehavior.haveWeapon is set in Start from the saved purchase keys.
    /// </summary>
    public GameObject M4;
    public GameObject ShootGun;
    public GameObject M5;
    public GameObject Ak47;
    public GameObject Sniper;
    public GameObject Env;
    public GameObject Mines;
    public GameObject Minebtn;

    //..............................
    private WeaponBehavior M41;
    /// <summary>
    /// Cached WeaponBehavior components so haveWeapon can be set without another lookup.
    /// </summary>
    private WeaponBehavior ShootGun1;
    private WeaponBehavior M51;
    private WeaponBehavior Ak471;
    private WeaponBehavior Sniper1;

    bool ad = true;
    /// <summary>
    /// Read-only access to the copy registered in Start.
    /// </summary>
    public static Gamecontroller3 Instance
    {
        get { return instance; }
    }
    /// <summary>
    /// Runs before Start and picks the level layout. Each LevelNo from 1 to 20 moves playerTag to a
    /// fixed spawn point, sets its facing and turns on the matching lvN object. Any other number
    /// leaves the player where the scene placed it and shows no level object.
    /// </summary>
    void Awake()
    {
        Env.SetActive(true);
        player2 = GameObject.FindGameObjectWithTag("Player");
        if (LevelSelectionAttack2.LevelNo == 1)
        {
            playerTag.transform.position = new Vector3(-133.89f, -1160.46f, 2750.105f);
            // Only the yaw comes from the level table. Pitch and roll are copied from this
            // controller's own transform, not from the player's.
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 257.912f, transform.rotation.eulerAngles.z));
            lv1.SetActive(true);
            totalenemy = 90;
        }
        if (LevelSelectionAttack2.LevelNo == 2)
        {
            playerTag.transform.position = new Vector3(-287.0f, -1530.7f, 2688.3f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 257.685f, transform.rotation.eulerAngles.z));
            lv2.SetActive(true);
            totalenemy = 90;
        }
        if (LevelSelectionAttack2.LevelNo == 3)
        {
            playerTag.transform.position = new Vector3(-198.8604f, -1151.154f, 2704.138f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 391.359f, transform.rotation.eulerAngles.z));
            lv3.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 4)
        {
            playerTag.transform.position = new Vector3(-287.0f, -1530.7f, 2688.3f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 257.685f, transform.rotation.eulerAngles.z));
            lv4.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 5)
        {
            playerTag.transform.position = new Vector3(-142.0286f, -1156.605f, 2706.631f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 328.739f, transform.rotation.eulerAngles.z));
            lv5.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 6)
        {
            playerTag.transform.position = new Vector3(-298.7117f, -1532.719f, 2624.135f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 270.288f, transform.rotation.eulerAngles.z));
            lv6.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 7)
        {
            playerTag.transform.position = new Vector3(-87.7f, -1152.98f, 2660.709f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 288.088f, transform.rotation.eulerAngles.z));
            lv7.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 8)
        {
            playerTag.transform.position = new Vector3(-287.0f, -1530.7f, 2688.3f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 257.685f, transform.rotation.eulerAngles.z));
            lv8.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 9)
        {
            playerTag.transform.position = new Vector3(-165.9577f, -1144.143f, 2610.211f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 378.735f, transform.rotation.eulerAngles.z));
            lv9.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 10)
        {
            playerTag.transform.position = new Vector3(-287.0f, -1530.7f, 2688.3f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 257.685f, transform.rotation.eulerAngles.z));
            lv10.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 11)
        {
            playerTag.transform.position = new Vector3(-292.952f, -1527.886f, 2697.527f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 187.117f, transform.rotation.eulerAngles.z));
            lv11.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 12)
        {
            playerTag.transform.position = new Vector3(-132.9636f, -1154.013f, 2693.596f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, -45.619f, transform.rotation.eulerAngles.z));
            lv12.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 13)
        {
            playerTag.transform.position = new Vector3(-307.0f, -1528.38f, 2690.0f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, -106.245f, transform.rotation.eulerAngles.z));
            lv13.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 14)
        {
            playerTag.transform.position = new Vector3(-132.2058f, -1154.592f, 2694.974f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 288.53f, transform.rotation.eulerAngles.z));
            lv14.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 15)
        {
            playerTag.transform.position = new Vector3(-293.5111f, -1528.132f, 2691.898f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, 243.324f, transform.rotation.eulerAngles.z));
            lv15.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 16)
        {
            playerTag.transform.position = new Vector3(-132.9636f, -1154.013f, 2693.596f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, -45.619f, transform.rotation.eulerAngles.z));
            lv16.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 17)
        {
            playerTag.transform.position = new Vector3(-132.9636f, -1154.013f, 2693.596f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, -45.619f, transform.rotation.eulerAngles.z));
            lv17.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 18)
        {
            playerTag.transform.position = new Vector3(-132.9636f, -1154.013f, 2693.596f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, -45.619f, transform.rotation.eulerAngles.z));
            lv18.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 19)
        {
            playerTag.transform.position = new Vector3(-132.9636f, -1154.013f, 2693.596f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, -45.619f, transform.rotation.eulerAngles.z));
            lv19.SetActive(true);
        }
        if (LevelSelectionAttack2.LevelNo == 20)
        {
            playerTag.transform.position = new Vector3(-132.9636f, -1154.013f, 2693.596f);
            playerTag.transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, -45.619f, transform.rotation.eulerAngles.z));
            lv20.SetActive(true);
        }







    }
    /// <summary>
    /// Resets per-level state. Time.timeScale and the static flags must go back to normal here,
    /// because a restart reloads the scene while static fields keep their old values.
    /// </summary>
    void Start()
    {
        Friend = GameObject.FindGameObjectsWithTag("Friend");
        addds = false;
        instance = this;
        // Undoes the 0 that a fail, clear or pause may have left from the last scene.
        Time.timeScale = 1f; //normal time
        Completechecks = false;
        goldCheck = false;

        // Totals are read once here. The clear branch then adds to these copies and writes them
        // back.
        SaveCoins = PlayerPrefs.GetInt("allcoins");
        SaveCash = PlayerPrefs.GetInt("allcash");
        SaveDmd = PlayerPrefs.GetInt("alldmd");
        print(SaveCoins);
        onebool = false;

        levelOver = false;
        checklvl = false;
        lvlfailled = false; //failed level for lose
        pause = false;  //pause for pause
        clear = false; //false frist
        fail = false;

        //..............................................
        M41 = M4.GetComponent<WeaponBehavior>();
        // Every weapon except M4 starts unowned here and is switched on below only when its key is
        // 1. M4 keeps whatever haveWeapon value its component already had unless the M4 key is 1.
        ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
        M51 = M5.GetComponent<WeaponBehavior>();
        Ak471 = Ak47.GetComponent<WeaponBehavior>();
        Sniper1 = Sniper.GetComponent<WeaponBehavior>();

        ShootGun1.haveWeapon = false;
        M51.haveWeapon = false;
        Ak471.haveWeapon = false;
        Sniper1.haveWeapon = false;
        // Each key holds 1 when that weapon is owned. A missing key reads as 0, so the weapon
        // stays unowned.
        if (PlayerPrefs.GetInt("M4") == 1)
        {
            M41 = M4.GetComponent<WeaponBehavior>();
            M41.haveWeapon = true;
            print("mmmmmmmmmm");
        }
        if (PlayerPrefs.GetInt("Sgun") == 1)
        {
            ShootGun1 = ShootGun.GetComponent<WeaponBehavior>();
            ShootGun1.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("M5") == 1)
        {
            M51 = M5.GetComponent<WeaponBehavior>();
            M51.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("Ak47") == 1)
        {
            Ak471 = Ak47.GetComponent<WeaponBehavior>();
            Ak471.haveWeapon = true;
        }
        if (PlayerPrefs.GetInt("Sniper") == 1)
        {
            Sniper1 = Sniper.GetComponent<WeaponBehavior>();
            Sniper1.haveWeapon = true;
        }

        // Looked up again after Awake, so resume has a reference when it reactivates the player.
        player2 = GameObject.FindGameObjectWithTag("Player");
    }

    /// <summary>
    /// Runs every frame, even with timeScale at 0, because Update is not scaled. The level
    /// therefore keeps counting tagged objects and updating the label after it has ended; levelOver
    /// stops the end screens from repeating.
    /// </summary>
    void Update()
    {

        Friend = GameObject.FindGameObjectsWithTag("Friend");

        // Find returns null when no active object is named Click. The button handlers would then
        // fail when they call GetComponent on it.
        audioSource = GameObject.Find("Click");


        enemies = GameObject.FindGameObjectsWithTag("Enemy");
        print(enemies.Length);
        // Builds the counter text. With 12 enemies left on level 1, it reads "12  / 90".
        remaining_enemy.text = enemies.Length + "  / " + totalenemy.ToString();

        // Failure wins on a frame where both could apply, because this check runs first and sets
        // levelOver before the clear check.
        if ((lvlfailled || Friend.Length <= 0) && !levelOver)
        {
            // Setting timeScale to 0 freezes time-driven movement and physics behind the fail
            // screen.
            Time.timeScale = 0f;
            Radar.SetActive(false);
            FpsUI.SetActive(false);
            failed.SetActive(true);
            cleared.SetActive(false);
            paused.SetActive(false);
            radarSyatem.enabled = false;
            Control.SetActive(false);
            Heath.SetActive(false);
            Pusebtn.SetActive(false);
            levelOver = true;
        }
        // Runs on the frame after the enemy-count check below sets clear, because this check comes
        // earlier in Update.
        if (clear && !levelOver)
        {
            Time.timeScale = 0f;
            checklvl = true;
            audio = MainCam.GetComponent<AudioListener>();
            // Turns off the camera's listener, so the scene plays no sound behind the cleared
            // screen.
            audio.enabled = false;

            Radar.SetActive(false);
            FpsUI.SetActive(false);
            cleared.SetActive(true);
            failed.SetActive(false);
            paused.SetActive(false);
            radarSyatem.enabled = false;
            Control.SetActive(false);
            Heath.SetActive(false);
            Pusebtn.SetActive(false);
            dmd = 2000;
            cash = 4000;
            coin = 3500;

            // Adds the reward to the loaded total and saves it. Starting from 1000 coins, a clear
            // stores 4500 under allcoins.
            SaveCoins += coin;

            PlayerPrefs.SetInt("allcoins", SaveCoins);

            SaveCash += cash;

            PlayerPrefs.SetInt("allcash", SaveCash);

            SaveDmd += dmd;

            PlayerPrefs.SetInt("alldmd", SaveDmd);

            // Only the first set of total labels gets the new values.
            totalGold.text = SaveDmd.ToString();
            TotalCoin.text = SaveCoins.ToString();
            TotalCash.text = SaveCash.ToString();

            // Level completion keys are numbered LevelNo plus 10: level 1 writes lvl11 and level
            // 19 writes lvl29. Level 20 has no key here.
            if (LevelSelectionAttack2.LevelNo == 1)
            {
                PlayerPrefs.SetInt("lvl11", 1);
                Debug.Log("seeeeeeet");
            }
            if (LevelSelectionAttack2.LevelNo == 2)
            {
                PlayerPrefs.SetInt("lvl12", 1);
                Debug.Log("level2");

            }
            if (LevelSelectionAttack2.LevelNo == 3)
            {
                PlayerPrefs.SetInt("lvl13", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 4)
            {
                PlayerPrefs.SetInt("lvl14", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 5)
            {
                PlayerPrefs.SetInt("lvl15", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 6)
            {
                PlayerPrefs.SetInt("lvl16", 1);
            }
            if(LevelSelectionAttack2.LevelNo == 7)
            {
                PlayerPrefs.SetInt("lvl17", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 8)
            {
                PlayerPrefs.SetInt("lvl18", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 9)
            {
                PlayerPrefs.SetInt("lvl19", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 10)
            {
                PlayerPrefs.SetInt("lvl20", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 11)
            {
                PlayerPrefs.SetInt("lvl21", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 12)
            {
                PlayerPrefs.SetInt("lvl22", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 13)
            {
                PlayerPrefs.SetInt("lvl23", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 14)
            {
                PlayerPrefs.SetInt("lvl24", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 15)
            {
                PlayerPrefs.SetInt("lvl25", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 16)
            {
                PlayerPrefs.SetInt("lvl26", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 17)
            {
                PlayerPrefs.SetInt("lvl27", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 18)
            {
                PlayerPrefs.SetInt("lvl28", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 19)
            {
                PlayerPrefs.SetInt("lvl29", 1);
            }
            // Writes the new totals and the completion key to disk in one call.
            PlayerPrefs.Save();

            levelOver = true;
        }

        // A clear needs no tagged enemies and a health bar above zero. An empty bar with no
        // enemies left does not count as a win.
        if (enemies.Length <= 0 && healthbar.fillAmount > 0)
        {
            clear = true;
            print("clear");

            // On the first such frame this saves whatever PlayerPrefs holds so far. The completion
            // keys set below are saved later by the clear branch.
            if (!goldCheck)
            {
                goldCheck = true;

                PlayerPrefs.Save();
            }
            // Sets the same LevelNo plus 10 keys as the clear branch, on every frame while the
            // condition holds.
            if (LevelSelectionAttack2.LevelNo == 1)
            {
                PlayerPrefs.SetInt("lvl11", 1);
                Debug.Log("seeeeeeet");
            }
            if (LevelSelectionAttack2.LevelNo == 2)
            {
                PlayerPrefs.SetInt("lvl12", 1);
                Debug.Log("level2");

            }
            if (LevelSelectionAttack2.LevelNo == 3)
            {
                PlayerPrefs.SetInt("lvl13", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 4)
            {
                PlayerPrefs.SetInt("lvl14", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 5)
            {
                PlayerPrefs.SetInt("lvl15", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 6)
            {
                PlayerPrefs.SetInt("lvl16", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 7)
            {
                PlayerPrefs.SetInt("lvl17", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 8)
            {
                PlayerPrefs.SetInt("lvl18", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 9)
            {
                PlayerPrefs.SetInt("lvl19", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 10)
            {
                PlayerPrefs.SetInt("lvl20", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 11)
            {
                PlayerPrefs.SetInt("lvl21", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 12)
            {
                PlayerPrefs.SetInt("lvl22", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 13)
            {
                PlayerPrefs.SetInt("lvl23", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 14)
            {
                PlayerPrefs.SetInt("lvl24", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 15)
            {
                PlayerPrefs.SetInt("lvl25", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 16)
            {
                PlayerPrefs.SetInt("lvl26", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 17)
            {
                PlayerPrefs.SetInt("lvl27", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 18)
            {
                PlayerPrefs.SetInt("lvl28", 1);
            }
            if (LevelSelectionAttack2.LevelNo == 19)
            {
                PlayerPrefs.SetInt("lvl29", 1);
            }
        }

    }
    /// <summary>
    /// Button handler that places the mines by turning on their object and hides its button, so it
    /// works once per level load.
    /// </summary>
    public void Minetrig()
    {
        Mines.SetActive(true);
        Minebtn.SetActive(false);
    }
    /// <summary>
    /// Plays the click and loads the scene named Mission Selection. It does not reset timeScale, so
    /// it relies on the next scene's own setup.
    /// </summary>
    public void next()
    {

        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        Application.LoadLevel("Mission Selection");
    }
    /// <summary>
    /// Undoes Paused: restores normal time, shows the HUD and radar again, hides the pause panel
    /// and makes sure the player object is active.
    /// </summary>
    public void resume()
    {
        Time.timeScale = 1f;
        PauseBtn.SetActive(true);
        Radar.SetActive(true);
        FpsUI.SetActive(true);

        paused.SetActive(false);
        player2.SetActive(true);

        Control.SetActive(true);
        Heath.SetActive(true);
        Pusebtn.SetActive(true);
        radarSyatem.enabled = true;
        print("asdsfgdg");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

    }
    /// <summary>
    /// Stops play by setting timeScale to 0, shows the pause panel and hides the HUD. The click is
    /// played first.
    /// </summary>
    public void Paused()
    {

        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        PauseBtn.SetActive(false);
        Radar.SetActive(false);
        pause = false;
        FpsUI.SetActive(false);
        paused.SetActive(true);

        Control.SetActive(false);
        radarSyatem.enabled = false;
        Heath.SetActive(false);
        Pusebtn.SetActive(false);
        Time.timeScale = 0f;
    }
    /// <summary>
    /// Restores time before reloading the current scene by index, so the reloaded level does not
    /// start frozen. Start then resets the static flags.
    /// </summary>
    public void restart()
    {

        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Loads the scene named Scenes without touching timeScale.
    /// </summary>
    public void scene()
    {

        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Scenes");
    }
    /// <summary>
    /// Loads build index 0. Setting timeScale to 1 after the load call still works, because the
    /// scene switch finishes at the end of the frame.
    /// </summary>
    public void home()
    {

        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel(0);
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Plays the click and opens the app's store page through Application.OpenURL.
    /// </summary>
    public void rate()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Launch the URL for the current platform
        Application.OpenURL("https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER");
    }
}
