/*
 * Requests and shows ads through the GoogleMobileAdsDemoScript on its object. levelLoad loads
 * scene index 1 and hides the banner, and MoreGames opens an external page.
 */
using UnityEngine;

public class MainMenuDrone : MonoBehaviour {
	
	public void Awake()
	{
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
	}
	// Use this for initialization
	void Start () {
		// Time.timeScale persists across scene loads, so this undoes a pause left by an earlier
		// scene.
		Time.timeScale = 1;
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
		
	}
	
	public void levelLoad()
	{
		Application.LoadLevel(1);
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().HideBanner();
	}
	
	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Dev+Team");
	}	
}
