/*
 * Draws a scaled pause panel and quit prompt, and freezes gameplay while either is open. OnGUI
 * scales every Rect from the design size in width and height, sets ispaused from the pause button,
 * and while paused zeroes Time.timeScale and disables the touch, score, time, map and PictureHit
 * components it finds by object name. Resume re-enables them, Restart reloads the current scene
 * and Menu loads scene 0. Escape in Update sets ischecked, which shows the quit prompt whenever
 * the game is not paused. chexk lets the first overlay opened show the banner and interstitial
 * once per scene load.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {
	public GameObject interstitial;
	public GUIStyle pauseBGR;
	/// <summary>
	/// Design resolution that every Rect here is laid out in. OnGUI divides the real screen size by
	/// these values, so changing them rescales every panel and button at once.
	/// </summary>
	public float width = 1280f;
	public float height = 800f;
	/// <summary>
	/// The pause button's Rect, in design units rather than pixels, like every other Rect in this
	/// class.
	/// </summary>
	public Rect pause;
	/// <summary>
	/// In OnGUI, ispaused takes priority over ischecked: while it is true the quit prompt is never
	/// drawn, even if Escape has been pressed.
	/// </summary>
	public bool ispaused = false;
	public GUIStyle resumeBGR;
	public Rect resume;
	public GUIStyle restartBGR;
	public Rect restart;
	public GUIStyle menuBGR;
	public Rect menu;
	public bool isreume = false;
	public bool isrestart = false;
	public bool ismenu = false;
	public bool ismain = false;
	public GameObject screm1;
	
	public GUIStyle yesBGR;
	public Rect yestext;
	public GUIStyle pausebg;
	public Rect pauser;
	
	public GUIStyle noBGR;
	public Rect notext;
	
	/// <summary>
	/// Set by Escape in Update and cleared by the quit prompt's No button and by Start. It opens
	/// the quit prompt whenever ispaused is false.
	/// </summary>
	public bool ischecked = false;
	
	public Rect sure;
	public GUIStyle suretext;
	
	/// <summary>
	/// One-shot gate for the ads. Only Start sets it true, and the first overlay call that shows
	/// the banner and interstitial clears it, so they appear once per scene load however often the
	/// panels open.
	/// </summary>
	public bool chexk = true;
	
	public bool yespressed;
	public GameObject banner;

	public bool nopressed;

	public Rect sure1;
	public GUIStyle suretext1;
	public Rect sure2;
	public GUIStyle suretext2;

	public Rect sure3;
	public GUIStyle suretex3;

	/// <summary>
	/// Runs when the scene loads, and again after Restart reloads it. It re-enables the touch
	/// controller and map system, and resets the flags a previous session in this scene could have
	/// left set. The ads are requested here, ahead of the Show calls that OnGUI makes through
	/// chexk.
	/// </summary>
	void Start() {

		ismenu = false;
		nopressed = false;
		yespressed = false;
		// Objects are looked up by exact name. If no object has that name, Find returns null and
		// the GetComponent call throws, so every named object must exist in each scene that uses
		// this component.
		GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
		GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
		isreume = false;
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
		gameObject.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		
		ischecked = false;
		ismain = false;
		isrestart = false;
		chexk = true;
		ispaused = false;
		
		
	}

	void Update() {
		// On Android the Back button arrives as KeyCode.Escape. This block only freezes time and
		// disables components; the quit prompt itself is drawn by OnGUI from ischecked.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0;
			ischecked = true;
			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
			GameObject.Find("Time").GetComponent<time>().enabled = false;
			GameObject.Find("Score").gameObject.GetComponent<score>().enabled = false;
			GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
		}
		
	}

	void OnGUI () {
		
		// Screen.width is an int but width is a float, so the division is done in floating point.
		// For example, a 1920x1200 screen gives rx = ry = 1.5, and a Rect at x = 100 draws at
		// pixel 150. rx and ry are independent, so a screen with a different aspect ratio
		// stretches the GUI.
		float rx = Screen.width / width;
		float ry = Screen.height / height;
		// The matrix is set before any GUI call so that every Rect below, and the mouse hit tests
		// of the buttons, work in design units.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// GUI.Button returns true only for the event in which the click completes. The button
		// stays drawn and clickable while paused, and clicking it again only sets ispaused to true
		// again.
		if (GUI.Button(pause, "", pauseBGR)) {
			ispaused = true;
			
		}

		
		// OnGUI runs several times per frame, once per GUI event such as layout, repaint and
		// input. Everything in this branch, including the Find calls, repeats on each of those
		// calls while paused.
		if (this.ispaused) {
			

				// Every scene that has this overlay, the menu and levels 1 to 21, draws the pause
				// panel with its Resume, Restart and Menu buttons.
				if(Application.loadedLevel == 0 || Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 ||Application.loadedLevel == 4 || Application.loadedLevel == 5 ||Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8
				   ||Application.loadedLevel == 9 || Application.loadedLevel == 10 ||Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13 ||Application.loadedLevel == 14 || Application.loadedLevel == 15 || Application.loadedLevel == 16
				   ||Application.loadedLevel == 17 || Application.loadedLevel == 18 ||Application.loadedLevel == 19 || Application.loadedLevel == 20|| Application.loadedLevel == 21)
				{
					
					// Because this runs on every call, the listed components stay disabled for as
					// long as the panel is open.
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
					
					// Time.timeScale is global, so 0 halts time-scaled motion, physics and
					// animation across the whole scene, not just the components switched off here.
					Time.timeScale = 0f;
					
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled = false;
					GameObject.Find("Time").GetComponent<time>().enabled = false;
					GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = false;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = false;
					
					// Elements are painted in call order, so the sure2 label goes first, then the
					// Paused box, and the buttons are drawn on top of both.
					GUI.Label(sure2,"",suretext2);
					GUI.Box(pauser," Paused ",pausebg);
					// Resume undoes the freeze. It restores timeScale to 1 and clears ispaused, so
					// the next call stops re-disabling components, and it hides the banner.
					if (GUI.Button(resume, " Resume ", resumeBGR)) {
						Time.timeScale = 1f;
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						
						this.isreume = false;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						
						gameObject.GetComponent<GoogleMobileAdsDemoScript>().HideBanner();
					}

				// The Restart button is drawn in exactly one of the following blocks: the one
				// whose number equals the loaded scene index. For example, in scene 7 only the
				// block that loads 7 draws it, so Restart always reloads the scene that is already
				// open.
				if(Application.loadedLevel == 1 || Application.loadedLevel == 0)
				{
					if (GUI.Button(restart, " Restart ", restartBGR))
					{
						// The load completes after this frame, so the lines below still act on the
						// current scene's objects. Setting timeScale to 1 matters because it is
						// global and would otherwise carry a frozen 0 into the reloaded scene.
						// TouchController is left to the reloaded scene's Start.
						Application.LoadLevel(Application.loadedLevel);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 2)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						// Same action as the block for scenes 0 and 1, with the index written out
						// instead of read from Application.loadedLevel.
						Application.LoadLevel(2);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 3)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(3);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 4)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(4);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 5)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(5);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 6)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(6);
						ispaused = false;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 7)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(7);
						ispaused = false;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 8)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(8);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 9)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(9);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 10)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(10);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 11)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(11);
						ispaused = false;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 12)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(12);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 13)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(13);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 14)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(14);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 15)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(15);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 16)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(16);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 17)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(17);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 18)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(18);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 19)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(19);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 20)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(20);
						ispaused = false;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
				if(Application.loadedLevel == 21)
				{
					if (GUI.Button(restart, " Restart ", restartBGR)) {
						Application.LoadLevel(21);
						ispaused = false;
						GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().enabled = true;
						GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
						GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
						GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
						GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
						Time.timeScale = 1f;
						
						this.isrestart = false;
					}
				}
						// Menu is drawn in every paused scene from 0 to 21 and loads scene 0.
						// timeScale is reset first so the loaded scene does not start frozen.
						if (GUI.Button(menu, " Menu ",menuBGR )) {
							Application.LoadLevel(0);
							ismenu = false;
							
							Time.timeScale = 1f;
							gameObject.GetComponent<GoogleMobileAdsDemoScript>().HideBanner();
							this.ispaused = false;
							
						}

				
			}
			
			// Sits outside the scene check, so it runs whenever ispaused is true. Since chexk is
			// cleared at once, pausing a second time in the same scene shows no ads.
			if(chexk)
			{
			chexk = false;
			
			gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
			gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			
			}
			
		}
		
		
		else if (!ispaused && ischecked)
		{
			// Reasserted on every call, so time stays frozen until No is pressed or the
			// application quits.
			Time.timeScale = 0f;
			yespressed = !yespressed;
			nopressed = !nopressed;
			GUI.Label(sure1,"",suretext1);
			GUI.Box(sure3,"",suretex3);
			GUI.Box(sure,"Are you sure you \n want to Quit ? ",suretext);
			if	(GUI.Button(yestext, " Yes ",yesBGR)) 
			{
				// Application.Quit ends the player. In the editor it has no effect, so the prompt
				// stays up there.
				Application.Quit();
			}
			if	(GUI.Button(notext, " No ",noBGR)) 
			{
				// Clearing ischecked makes the next OnGUI call skip this branch. The lines below
				// re-enable the same four components that Escape disabled in Update.
				ischecked = false;
				GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
				Time.timeScale = 1f;
				GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
				GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
				GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled = true;
				nopressed = false;
				gameObject.GetComponent<GoogleMobileAdsDemoScript>().HideBanner();
			}
			// Shares chexk with the pause branch: whichever overlay opens first in a scene shows
			// the ads, and the other then shows none.
			if(chexk)
			{
				chexk = false;
				
				gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowBanner();
				gameObject.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			
		}
		
	}
}
