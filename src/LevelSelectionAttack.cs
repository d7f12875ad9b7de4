/*
 * Runs a level-select screen. Each frame it reads saved PlayerPrefs flags to hide the matching
 * l2–l20 objects, and it listens for Escape to return to Select-Gun. The public lv methods, back
 * and Ok are entry points. A level method plays the click, shows Instruction with one Text object,
 * stores the choice in the static LevelNo and starts a timer coroutine that later shows OkBtn. Ok
 * then shows loading, swaps the banner ads and loads GamePlay2 four seconds later. The click sound
 * uses audioSource, which only Update fills in, so the sound calls depend on Update having run at
 * least once.
 */
using UnityEngine;
using System.Collections;
public class LevelSelectionAttack : MonoBehaviour 
{ 
    public GameObject OkBtn;     
    public GameObject loading;   
    public GameObject Instruction;   
    /// <summary>
    /// Static so the chosen level outlives the scene load started by Ok and can be read without an
    /// instance. Start resets it to 0, and each lv method overwrites it with its own number, 1 to
    /// 20.
    /// </summary>
    public static int LevelNo;

    /// <summary>
    /// Each of these is hidden by Update when its saved flag is 1. There is no l1 field, so the
    /// first level has nothing to hide.
    /// </summary>
    public GameObject l2;
    public GameObject l3;
    public GameObject l4;
    public GameObject l5;
    public GameObject l6;
    public GameObject l7;
    public GameObject l8;
    public GameObject l9;
    public GameObject l10;
    public GameObject l11;
    public GameObject l12;
    public GameObject l13;
   
    public GameObject l14;
    public GameObject l15;
    public GameObject l16;
    public GameObject l17;
    public GameObject l18;
    public GameObject l19;
    public GameObject l20;

    /// <summary>
    /// Shown together with Instruction. Most lv methods show the Text of the same number, but lv1
    /// shows Text4 and lv4 shows Text1.
    /// </summary>
    public GameObject Text1;
    public GameObject Text2;
    public GameObject Text3;
    public GameObject Text4;
    public GameObject Text5;
    public GameObject Text6;
    public GameObject Text7;
    public GameObject Text8;
    public GameObject Text9;
    public GameObject Text10;

    public GameObject Text11;
    public GameObject Text12;
    public GameObject Text13;
    public GameObject Text14;
    public GameObject Text15;
    public GameObject Text16;
    public GameObject Text17;
    public GameObject Text18;
    public GameObject Text19;
    public GameObject Text20;


    public AudioClip click;
    /// <summary>
    /// Not set in the Inspector. Update looks it up by name every frame as the scene object called
    /// Click, whose AudioSource plays the click clip.
    /// </summary>
    GameObject audioSource;

    /// <summary>
    /// Set in Start, so Instance returns null until this component's Start has run.
    /// </summary>
    private static LevelSelectionAttack instance;

    public static LevelSelectionAttack Instance 
    {
        get { return instance; }
    }
	// Use this for initialization
    void Start()
    {
        instance = this;

		// The WaitForSeconds calls below run on scaled time. If a timeScale of 0 were left over
		// from a paused scene, OkBtn would never appear and GamePlay2 would never load.
		Time.timeScale =1;
		LevelNo=0;

		// This screen uses the small banners at the top. Ok reverses these four calls before
		// loading gameplay.
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();  
    }
    
     // Update is called once per frame
     void Update ()    
     {
		// Looked up again every frame; every sound call in this class uses whatever this lookup
		// last found.
		audioSource = GameObject.Find ("Click");


		// GetKey is true on every frame the key is held, so the click and the load can repeat
		// until the scene change takes effect.
		if(Input.GetKey(KeyCode.Escape))
		{
			audioSource.GetComponent<AudioSource>().PlayOneShot (click);
			Application.LoadLevel("Select-Gun");


		}



        // Each saved key lvN hides object l(N-9), and a missing key reads as 0. For example, lv15
        // set to 1 hides l6, and lv29 set to 1 hides l20. Nothing here ever reactivates an object,
        // so one stays hidden even if its flag is cleared while the screen is open.
        if (PlayerPrefs.GetInt ("lv11") == 1) 
	    {
          print("geeeeeeet");       
          l2.SetActive(false);
	    }
        if (PlayerPrefs.GetInt ("lv12") == 1) 
        {
            l3.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv13") == 1) 
        {
            l4.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv14") == 1) 
        {
            l5.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv15") == 1) 
        {
            l6.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv16") == 1) 
        {
            l7.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv17") == 1) 
        {
            l8.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv18") == 1) 
        {
            l9.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv19") == 1) 
        {
            l10.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv20") == 1) 
        {
            l11.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv21") == 1) 
        {
            l12.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv22") == 1) 
        {
            l13.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv23") == 1) 
        {
            l14.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv24") == 1) 
        {
            l15.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv25") == 1) 
        {
            l16.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv26") == 1) 
        {
            l17.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv27") == 1) 
        {
            l18.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv28") == 1) 
        {
            l19.SetActive(false);
        }
        if (PlayerPrefs.GetInt ("lv29") == 1) 
        {
            l20.SetActive(false);
        }        
       
     }

     /// <summary>
     /// All level methods follow one pattern: click sound, Instruction panel plus one Text, LevelNo
     /// set, then a timer before OkBtn appears. The timer is eight seconds for every level except
     /// lv3.
     /// </summary>
     public void lv1()
     {        
		audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
		Text4.SetActive(true);
		LevelNo=1;
        // Started by name as a string, so renaming the coroutine would make this call fail to find
        // it at run time instead of failing to compile.
        StartCoroutine("OkW8it");        
      }
     
     public void lv2()
     {
		audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
		Text2.SetActive(true);
		LevelNo=2;
		StartCoroutine("OkW8it");     
    }

    public void lv3()
    {
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
		Text3.SetActive(true);
		LevelNo=3;
				// The only level that uses OkW8it2, which waits four seconds instead of eight.
				StartCoroutine("OkW8it2");     
    }

    public void lv4()
    {
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
		Text1.SetActive(true);
		LevelNo=4;
				StartCoroutine("OkW8it");        
    }

    public void lv5()
     {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text5.SetActive(true);
				LevelNo=5;
         StartCoroutine("OkW8it");        
      }

    public void lv6()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
        Text6.SetActive(true);
				LevelNo=6;
        StartCoroutine("OkW8it");        
    }

    public void lv7()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
        Text7.SetActive(true);
				LevelNo=7;
        StartCoroutine("OkW8it");        
    }

    public void lv8()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text8.SetActive(true);
				LevelNo=8;
         StartCoroutine("OkW8it");        
    }

    public void lv9()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text9.SetActive(true);
				LevelNo=9;
         StartCoroutine("OkW8it");        
    }

    public void lv10()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text10.SetActive(true);
				LevelNo=10;
         StartCoroutine("OkW8it");        
    }


    public void lv11()
     {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text11.SetActive(true);
				LevelNo=11;
         StartCoroutine("OkW8it");        
      }

    public void lv12()
     {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text12.SetActive(true);
				LevelNo=12;
         StartCoroutine("OkW8it");        
      }

    public void lv13()
     {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text13.SetActive(true);
				LevelNo=13;
         StartCoroutine("OkW8it");        
      }

    public void lv14()
     {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text14.SetActive(true);
				LevelNo=14;
         StartCoroutine("OkW8it");        
      }

    public void lv15()
     {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         Instruction.SetActive(true); 
         Text15.SetActive(true);
				LevelNo=15;
         StartCoroutine("OkW8it");        
      }

    public void lv16()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
        Text16.SetActive(true);
				LevelNo=16;
        StartCoroutine("OkW8it");        
    }

    /// <summary>
    /// Named lv117 and lv118 even though they set levels 17 and 18. Anything that calls these
    /// methods by name must use these names exactly as written.
    /// </summary>
    public void lv117()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
        Text17.SetActive(true);
				LevelNo=17;
        StartCoroutine("OkW8it");        
    }

    public void lv118()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
        Text18.SetActive(true);
				LevelNo=18;
        StartCoroutine("OkW8it");        
    }

    public void lv19()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
        Text19.SetActive(true);
				LevelNo=19;
        StartCoroutine("OkW8it");        
    }

    public void lv20()
    {        
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Instruction.SetActive(true); 
        Text20.SetActive(true);
				LevelNo=20;
        StartCoroutine("OkW8it");        
    }

    
     /// <summary>
     /// Loads the same Select-Gun scene as the Escape key, then also calls BackPress1 on the ad
     /// manager.
     /// </summary>
     public void back()
     {
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
        Application.LoadLevel("Select-Gun");
		AdsManager.Instance.BackPress1();
     }

     /// <summary>
     /// The loading object and the banner swap happen at once. The scene itself changes only after
     /// the gameplay coroutine's four-second wait.
     /// </summary>
     public void Ok()
     {
				audioSource.GetComponent<AudioSource>().PlayOneShot (click);
         StartCoroutine("gameplay");        
         loading.SetActive(true);
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
     }


    /// <summary>
    /// Waits four seconds of scaled time, then loads GamePlay2. The LevelNo set earlier can still
    /// be read there because it is static.
    /// </summary>
    IEnumerator gameplay()
    {        
     yield return new WaitForSeconds(4);
     Application.LoadLevel("GamePlay2");     
    }

    /// <summary>
    /// Waits eight seconds before showing OkBtn. Each further level press starts another timer, and
    /// all of them run alongside each other.
    /// </summary>
    IEnumerator OkW8it()
    {
        yield return new WaitForSeconds(8);        
        OkBtn.SetActive(true);
    }

    IEnumerator OkW8it2()
    {
        yield return new WaitForSeconds(4);        
        OkBtn.SetActive(true);
    }
}
