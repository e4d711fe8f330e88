/*
 * Pause-menu controls. They pick one of three graphics quality levels and show a checkmark for the
 * active one, switch between the main panel and an exit confirmation, and open store pages.
 * Enabling the object requests an interstitial from an Admob component on another object.
 * Confirming the exit restores normal time, sets EndLevel to 1 and loads the Loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menugraphicspause : MonoBehaviour {
	
	public int qualitylevel;
	public GameObject check1;
	public GameObject check2;
	public GameObject check3;
	public GameObject noback;
	public GameObject main;
	public GameObject admob;
	
	/// <summary>
	/// Runs each time the object is activated, not just once, so every opening of the menu requests
	/// an interstitial. admob must carry an Admob component, or GetComponent returns null.
	/// </summary>
	private void OnEnable()
	{
		admob.GetComponent<Admob>().ShowInterstitial();
	}


	
	/// <summary>
	/// Quality indices 0, 1 and 2 refer to the first three entries in the project's quality
	/// settings. The true argument also applies expensive changes, such as anti-aliasing,
	/// immediately.
	/// </summary>
	public  void Low() 
	{
		QualitySettings.SetQualityLevel(0, true);
	}
	public   void Medium() 
	{
		QualitySettings.SetQualityLevel(1, true);

	}
	public   void High() 
	{
		QualitySettings.SetQualityLevel(2, true);

	}
	
	/// <summary>
	/// Hides the main panel and shows the exit confirmation; No reverses this swap.
	/// </summary>
	public void Sure() {
		noback.SetActive (true);
		main.SetActive (false);
		
	}

	/// <summary>
	/// Time.timeScale carries over across scene loads, so it is reset to 1 before leaving. EndLevel
	/// = 1 is the opposite of the 0 that Menu stores when a map is chosen.
	/// </summary>
	public void Yes(){
		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("EndLevel" , 1);
		SceneManager.LoadScene ("Loading");
		}

	public void No() {
		noback.SetActive (false);
		main.SetActive (true);
	}

	public void Exit()
	{
		admob.GetComponent<Admob>().Exit();
	}

	public void Rate() {
		Application.OpenURL("market://details?id=com.example.game");
	}
	
	public void Granny() {
		Application.OpenURL("market://details?id=com.example.partnergame");
	}

	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	/// <summary>
	/// Reads the active quality every frame, so the checkmarks also follow changes made elsewhere.
	/// A level outside 0 to 2 leaves the checks as they were.
	/// </summary>
	void Update(){
	qualitylevel= QualitySettings.GetQualityLevel();
			if (qualitylevel == 0) { 
			check1.SetActive (true); 
			check2.SetActive (false);
			check3.SetActive (false);
			}
			if (qualitylevel == 1) { 
			check1.SetActive (false); 
			check2.SetActive (true);
			check3.SetActive (false);
			}
			if (qualitylevel == 2) { 
			check1.SetActive (false); 
			check2.SetActive (false);
			check3.SetActive (true);
			}
	}
	
}
