/*
 * Draws a menu in OnGUI with Play, Rate, Exit and More buttons, plus a Yes/No box while
 * isEscapeClicked is set. Pressing Play sets mainss. Update then counts timers down from 1, and
 * OnGUI draws a full backdrop, hides the other buttons, and loads scene index 1 once timers
 * reaches 0. Ads are requested in Awake and shown every frame from Update, through the
 * GoogleMobileAdsDemoScript on the same object.
 */
using UnityEngine;

public class MainManu1 : MonoBehaviour {
	
	public GUIStyle BackGroundTex;	//particale textures (01)
	public Rect BackGroundR;
	public GUIStyle titleText;		//particale textures (2)
	public Rect titleR;
	public GUIStyle playStyle;		//button play (3)
	public Rect playR;
	public GUIStyle soundOnStyle;	//button sound on (4)
	public Rect soundOnR;
	public GUIStyle soundOffStyle;	//button sound off (5)
	public Rect soundOffR;
	public GUIStyle musicOnStyle;	//button music on (6)
	public Rect musicOnR;
	public GUIStyle musicOffStyle;	//button music off (7)
	public Rect musicOffR;
	public GUIStyle moreStyle;		//button more games (08)
	public Rect moreR;
	public GUIStyle rateStyle;		//button rate (09)
	public Rect rateR;
	public GUIStyle quitbutton;		//button exit (10)
	public Rect quitR;
	
	public GUIStyle EscapeBGText;	//yes,no,back textures (11)
	public Rect EscapeR;
	
	public GUIStyle YesStyel;		//button yes (12)
	public Rect yesR;
	
	public GUIStyle noStyle; 		//button no (13)
	public Rect noR;
	
	public GUIStyle nonback; 		//black background when loading (14)
	public Rect nobackR;
	
	public bool isEscapeClicked;
	public bool ishelp;
	
	public AudioClip click;
	public float timers;
	/// <summary>
	/// The layout size the Rect fields are authored in. OnGUI scales from this size to the real
	/// screen.
	/// </summary>
	private float native_height=800;
	private float native_width=1280;
	public GameObject interstial;
	public bool mainss;
	
	public void Awake()
	{
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		mainss = false;
		timers = 1;
	}
	// Use this for initialization
	void Start () {
		
		
		isEscapeClicked=false;
		ishelp=false;
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		Time.timeScale = 1;
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		// After Play the countdown runs here, once a frame.
		if (mainss == true)
		{
			// At 60 frames per second deltaTime is about 0.017, so the 1-second countdown lasts
			// roughly 60 frames.
			timers -= Time.deltaTime;
		}
	
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
			Time.timeScale=1;
		}
	
	}
	
	void OnGUI()
	{
		// Screen size divided by layout size. On a 1920x1080 screen this gives 1.5 across and 1.35
		// down, and the GUI.matrix below stretches every Rect by those factors, so the two axes
		// can scale differently.
		float r_scale_width =   Screen.width/ native_width;
		float r_scale_height = Screen.height/ native_height;
		
		GUI.matrix= Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity,new Vector3(r_scale_width,r_scale_height,1));
		
		GUI.Box(BackGroundR,string.Empty,BackGroundTex);
		
		if(isEscapeClicked==true)
		{
			GUI.Box(EscapeR,string.Empty,EscapeBGText);
			if(GUI.Button(yesR," Yes ",YesStyel))
			{
				Application.Quit();
			}
			if(GUI.Button(noR," No ",noStyle))
			{
				// Reloading the current scene runs Start again, which clears isEscapeClicked and
				// hides this box.
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		if(isEscapeClicked==false)
		{
			GUI.Box(titleR,string.Empty,titleText);	
			//play button
			if(GUI.Button(playR," Play ",playStyle))
			{
				mainss = true;
			}
			// Checked only while the Yes/No box is hidden. Update advances the countdown itself.
			if (timers <= 0)
			{
				Application.LoadLevel(1);
			}
			
			if (mainss == true)
			{
				GUI.Box (nobackR, string.Empty, nonback);
			}
			
			if(mainss == false)
			{
				 if(GUI.Button(rateR," Rate ",rateStyle))
			    {
			    }
					
				
				if(GUI.Button(quitR," Exit ",quitbutton))
				{
					isEscapeClicked=true;
				 Application.OpenURL("");
				}
			
			if(GUI.Button(moreR," More ",moreStyle))
				{
			    Application.OpenURL("");
				}
			}
		}
	}
}
