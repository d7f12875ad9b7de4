/*
 * Picks one of ten levels. Every frame, Update finds the click sound object, handles Escape, grows
 * the Fill bar while loading is shown, and hides l2 to l10 from saved flags. Level handlers play
 * the click, open Instruction with one text object and store the level in the static LevelNo, with
 * no delay coroutine. Ok shows loading and loads GamePlay1 after three seconds.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LevelSelectionChallange : MonoBehaviour {
	
	
	public GameObject loading;
	public GameObject Instruction;
	public static int LevelNo;
	
	public GameObject l2;
	public GameObject l3;
	public GameObject l4;
	public GameObject l5;
	public GameObject l6;
	
	public GameObject l7;
	public GameObject l8;
	public GameObject l9;
	public GameObject l10;
	
	public GameObject Text1;
	public GameObject Text2;
	public GameObject Text3;
	public GameObject Text4;
	public GameObject Text5;
	
	public GameObject Text6;
	public GameObject Text7;
	public GameObject Text8;
	public GameObject Text9;
	public Image Fill;
	
	
	public AudioClip click;
	/// <summary>
	/// Assigned only in Update, so the handlers need at least one frame to have run.
	/// </summary>
	GameObject audioSource;
	
	void Start () 
	{					
		// Keeps the WaitForSeconds in gameplay working if a previous scene left time paused at 0.
		Time.timeScale=1;	
		LevelNo = 0;
	}
	
	// Update is called once per frame
	void Update () {
	        
		audioSource = GameObject.Find("Click");
		
		 // Grows by a fixed amount per frame, so its speed depends on frame rate. At 60 fps the 3
		 // second wait adds about 180 × 0.0035 = 0.63, and a full bar takes about 286 frames;
		 // Image keeps fillAmount within 0 to 1.
		 if(loading.activeInHierarchy)
         Fill.fillAmount+=0.0035f;
		
		if(Input.GetKey(KeyCode.Escape))
		{ 
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);		
			Application.LoadLevel("Selct-Scen");
		}
		
		// Here "lvN" hides the object numbered N+1, for N from 1 to 9. Missing keys read 0, so
		// nothing is hidden without saved progress, and nothing here shows a hidden object again.
		if(PlayerPrefs.GetInt("lv1")==1)
		{
			l2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv2")==1)
		{
			l3.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv3")==1)
		{
			l4.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv4")==1)
		{
			l5.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv5")==1)
		{
			l6.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv6")==1)
		{
			l7.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv7")==1)
		{
			l8.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv8")==1)
		{
			l9.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv9")==1)
		{
			l10.SetActive(false);
		}
		
	}
	public void lv1()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text1.SetActive(true);
	 LevelNo= 1;	
	}
	public void lv2()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text2.SetActive(true);
	 LevelNo= 2;	
	}
	public void lv3()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text3.SetActive(true);
	 LevelNo= 3;	
	}
	public void lv4()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text4.SetActive(true);
	 LevelNo= 4;	
	}
	public void lv5()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text5.SetActive(true);
	 LevelNo= 5;	
	}
	public void lv6()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text6.SetActive(true);
	 LevelNo= 6;	
	}
	public void lv7()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text7.SetActive(true);
	 LevelNo= 7;	
	}
	public void lv8()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text8.SetActive(true);
	 LevelNo= 8;	
	}
	public void lv9()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text9.SetActive(true);
	 LevelNo= 9;	
	}
	
	public void lv10()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Instruction.SetActive(true);	
		Text9.SetActive(true);
	 LevelNo= 10;	
	}
	
	
	public void back()
	{
    	audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("Selct-Scen");
	}
	
	/// <summary>
	/// No coroutine in this class delays when Ok can be used; loading is shown at once and
	/// GamePlay1 loads 3 seconds later.
	/// </summary>
	public void Ok()
	{
		 audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		StartCoroutine("gameplay");
		loading.SetActive(true);
	}
	
	
	IEnumerator gameplay()
	{
		yield return new WaitForSeconds(3f);
		Application.LoadLevel("GamePlay1");
	}
}
