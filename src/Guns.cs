/*
 * Records which weapon was chosen so that GunSeletion can show it. Each menu button plays the
 * click sound, stores a fixed value in the static Counter (1 Sniper through 9 Sword) and loads the
 * Select-Gun scene. Because Counter is static it survives that load, and Start resets it to 0
 * whenever this component starts.
 */
using UnityEngine;

public class Guns : MonoBehaviour {

	public AudioClip click;
	private GameObject audioSource;

	public static int Counter;
	private static Guns instance;
	
	public static Guns Instance {
		get { return instance; }
	}
	
	// Use this for initialization
	void Start () {
		instance = this;
		Counter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// audioSource is assigned only here, by looking up the Click object every frame.
		audioSource = GameObject.Find ("Click");
	}
	
	/// <summary>
	/// All nine handlers follow this pattern and differ only in the Counter value, which must match
	/// the branches in GunSeletion.Update.
	/// </summary>
	public void Sniper(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Counter = 1;
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
	}
	public void Mp5(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Counter = 2;
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
	}
	public void Mp4(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Counter = 3;
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
	}
	public void Pistol(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Counter = 4;
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
	}
	public void Katan(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Counter = 5;
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
	}
	public void Ak47(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Counter = 6;
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
	}
	public void Knife(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Counter = 7;
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
	}
	public void ShootGun(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Counter = 8;
		UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
	}
    public void Sword()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Counter = 9;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Select-Gun");
    }

    /// <summary>
    /// Unlike the other handlers, this one plays no click sound.
    /// </summary>
    public void Back(){
		UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
	}
}
