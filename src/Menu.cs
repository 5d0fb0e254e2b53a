/*
 * Draws and runs a main menu with Unity's immediate-mode GUI, keeping music and sound settings as
 * "True"/"False" strings in PlayerPrefs. Start normalizes both keys and loads every texture from
 * Resources by name. Each frame, Update flips a static quit flag on Escape and sets the global
 * listener volume from the music key. OnGUI then draws either the quit confirmation or the menu,
 * where the settings panel and the help overlay are modal states held in two bools. Clicks play a
 * sound only while the sound key reads "True", and the play button switches to the GamePlay scene.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;

[System.Serializable]
public class Menu : MonoBehaviour {
	private Texture2D mainMenuBtnBG;
	private Texture missionBtn;
	private Texture helpBtn;
	private Texture helpText;
	private Texture startBtn;
	private Texture instructionBG;
	private Texture backText;
	private Texture musicOnText;
	private Texture musicOffText;
	private Texture texShare;
	 Texture texApp;
	Texture texSoundOn ;
	Texture texSoundOff ;
	private Texture texTitle;
	private Texture texBG;
	private Texture texQuit;
	private Texture sett;
	private Texture SettingBG;
	private Texture Close_Btn;
	private bool SettingBool;
	private bool HelpTextureBool;
	private Texture hlp;
	public Texture Logo_text;
	private Texture texTryMe;
	public AudioClip buttonClick;
	/// <summary>
	/// Static, so it is shared by every Menu instance. Update toggles it on Escape, and the quit
	/// dialog's second button clears it.
	/// </summary>
	public static bool isQuit;
	public GUISkin mySkin;
	//other
	private float SW;
    private float SH;
	private Rect rectTryMe;
	private bool istexTryMe;
	public GameObject MenuAudio;
	/// <summary>
	/// Screen size is read only here, so later resizes or rotations do not move the layout.
	/// rectTryMe is a square with a side of 0.256 of the screen height, placed in the bottom-left
	/// corner; at a height of 1080 that is 276.48 px, starting at y = 803.52.
	/// </summary>
	public Menu ()
	{
		SW = Screen.width;
		SH = Screen.height;
		rectTryMe = new Rect (0,Screen.height-(Screen.height*0.256f),Screen.height*0.256f,Screen.height*0.256f);
		istexTryMe = true;
	}


	// Use this for initialization
	public virtual void Start () {

		AdmobIntestritial_JavaScript.showInterstitial ();
		// Any stored value other than "False", including a missing key (GetString returns an empty
		// string), is rewritten as "True", so music starts on by default.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");//MusicON
			
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");//MusicON
			PlayerPrefs.Save ();
		}
		// Sound follows the same rule: only an explicit "False" keeps it off.
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}

		LoadMyResources ();
		// Ad loading is skipped when running in the Windows editor.
		if(Application.platform!=RuntimePlatform.WindowsEditor)
		loadDisplayAd ();

	}
	/// <summary>
	/// A failure event simply requests the ad again.
	/// </summary>
	public virtual void onModuleFailedEvent ()
	{
		loadDisplayAd ();
	}

	public virtual void loadDisplayAd ()
	{
	}
		
    // Update is called once per frame
	public virtual void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			// Because this is a toggle, pressing Escape while the quit dialog is open also
			// dismisses it.
			isQuit = isQuit?false:true;
		}
		
		// The music key drives the whole AudioListener volume, so with music off the click sounds
		// are muted too. A value other than the two exact strings leaves the volume unchanged.
		if(PlayerPrefs.GetString("MusicOn") == "True"){

			AudioListener.volume =1F;
		}
		if(PlayerPrefs.GetString("MusicOn") == "False"){
			
			AudioListener.volume = 0;
			
		}
	}
	
	

	
	public virtual void OnGUI ()
	{

		GUI.skin =mySkin;
		print (isQuit);
		
		// The logo is drawn before the branch, but in the quit state the full-screen background
		// drawn later covers it. At 1920x1080 the logo rect is (326.4, 27, 1344, 432).
		GUI.DrawTexture (new Rect ((Screen.width * 0.17f), (Screen.height * 0.025f), (Screen.width * 0.70f), (Screen.height * 0.400f)), Logo_text);

		if (!isQuit) {
			// While the settings panel or the help overlay is open, the main buttons under it are
			// neither drawn nor handled.
			if (!SettingBool && !HelpTextureBool) {
			// Button width and height both scale with screen height, and only x uses width. At
			// 1920x1080 this button is 367.2 x 280.8 and sits at x = 768.
			if (GUI.Button (new Rect ((SW * 0.400f), (SH * 0.7f), (SH * 0.34f), (SH * 0.26f)), sett, mySkin.customStyles [0])) {
				SettingBool = true;
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					// PlayOneShot uses a volume scale of 2. It needs an AudioSource on this
					// GameObject.
					gameObject.audio.PlayOneShot (buttonClick, 2);

				}

			}
				
			if (GUI.Button (new Rect ((SW * 0.88f), (SH * 0.02f), (SH * 0.15f), (SH * 0.15f)), helpBtn, mySkin.customStyles [0])) {
				HelpTextureBool = true;
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					gameObject.audio.PlayOneShot (buttonClick, 2);
					
				}
				
			}
			
			if (GUI.Button (new Rect ((SW * 0.400f), SH * 0.47f, (SH * 0.34f), (SH * 0.26f)), missionBtn, mySkin.customStyles [0])) {
				
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					gameObject.audio.PlayOneShot (buttonClick, 2);
					
				}
				// Starts the handheld activity indicator just before the scene switch.
				StartCoroutine (Load ());
				Application.LoadLevel ("GamePlay");
				print ("Load Level");
			}
			
			if (GUI.Button (new Rect ((SW * 0.75f), SH * 0.7f, (SH * 0.3f), (SH * 0.26f)), texApp, mySkin.customStyles [0])) {
				
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					gameObject.audio.PlayOneShot (buttonClick, 2);
					
				}
				// External pages are opened only outside the Windows editor.
				if(Application.platform!=RuntimePlatform.WindowsEditor)
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=QuadeTix+Studios");
				
				
			}
			if (GUI.Button (new Rect ((SW * 0.05f), SH * 0.7f, (SH * 0.3f), (SH * 0.26f)), texShare, mySkin.customStyles [0])) {
				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					gameObject.audio.PlayOneShot (buttonClick, 2);
					
				}
				print ("Print aya hai");
				if(Application.platform!=RuntimePlatform.WindowsEditor)
				
					Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.quadetix.gunshipurbanranger");
				
				
			}
			}
		
			if (HelpTextureBool) {

					
					GUI.DrawTexture (new Rect (((SW)*0.01f), (SH * 0.02f), SW * 0.97f, SH * 0.95f), hlp);
				

				// anyKeyDown is true for the frame in which any key, mouse button or tap goes
				// down, so any press closes the help image.
				if (Input.anyKeyDown) {
					HelpTextureBool = false;
					if (PlayerPrefs.GetString ("SoundOn") == "True") {
						gameObject.audio.PlayOneShot (buttonClick, 2);
						
					}
				}
				
				
			}
			
			if (SettingBool) {
				GUI.DrawTexture (new Rect (((SW * 0.200f)), (SH * 0.300f), SW * 0.600f, SH * 0.50f), SettingBG);
				
			}
			if (SettingBool) {
				// Only the button matching the current state is drawn. A click writes the opposite
				// value and saves it, and Update applies the new volume on its next run.
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					if (GUI.Button (new Rect (((SW * 0.320f)), (SH * 0.500f), (SH * 0.15f), (SH * 0.196f)), musicOnText, mySkin.customStyles [0])) {
						PlayerPrefs.SetString ("MusicOn", "False");
						
						PlayerPrefs.Save ();
						
					}
				} else if (GUI.Button (new Rect (((SW * 0.320f)), (SH * 0.500f), (SH * 0.15f), (SH * 0.196f)), musicOffText, mySkin.customStyles [0])) {
					PlayerPrefs.SetString ("MusicOn", "True");
					PlayerPrefs.Save ();
					
				}

				if (PlayerPrefs.GetString ("SoundOn") == "True") {
					if (GUI.Button (new Rect (((SW * 0.585f)), (SH * 0.500f), (SH * 0.15f), (SH * 0.196f)), texSoundOn, mySkin.customStyles [0])) {
						PlayerPrefs.SetString ("SoundOn", "False");
						
						PlayerPrefs.Save ();
						
					}
				} else if (GUI.Button (new Rect (((SW * 0.585f)), (SH * 0.500f), (SH * 0.15f), (SH * 0.196f)), texSoundOff, mySkin.customStyles [0])) {
					PlayerPrefs.SetString ("SoundOn", "True");
					PlayerPrefs.Save ();
					
				}
					// Closing the panel returns to the main buttons on the next OnGUI pass.
					if (GUI.Button (new Rect (((SW * 0.700f)), (SH * 0.370f), (SH * 0.085f), (SH * 0.080f)), Close_Btn, mySkin.customStyles [0])) {
						SettingBool = false;
						
						
						if (PlayerPrefs.GetString ("SoundOn") == "True") {
							gameObject.audio.PlayOneShot (buttonClick, 2);
							
						}
						
					}
				}
			}
			
			
		else {

				
				 
				// The quit dialog covers the whole screen with texBG and draws texQuit centred on
				// top.
				GUI.DrawTexture (new Rect ((0), (0), SW, SH), texBG);
				GUI.DrawTexture (new Rect ((SW * 0.25f), (SH * 0.300f), SW * 0.50f, SH * 0.421f), texQuit);
				
				
				 
				// These buttons have no label and share one y position over texQuit. The left one
				// exits the application, and the one offset by 0.335 of the screen width returns
				// to the menu.
				if (GUI.Button (new Rect ((SW * 0.26f), (SH * 0.300f) + (SH * 0.28f), (SH * 0.250f), (SH * 0.13f)), "", mySkin.customStyles [0])) {
					Application.Quit ();
				}
				if (GUI.Button (new Rect ((SW * 0.26f) + (SW * 0.335f), (SH * 0.300f) + (SH * 0.28f), (SH * 0.250f), (SH * 0.13f)), "", mySkin.customStyles [0])) {
					isQuit = false;
				}
			
		}
	}

	//LoadMainMenuResources
	public virtual void LoadMyResources ()
	{

		// Each name is a path relative to a Resources folder and is cast to the field's texture
		// type.
		mainMenuBtnBG = (Texture2D)Resources.Load ("buttonsBg", typeof(Texture2D));

		missionBtn = (Texture)Resources.Load ("play", typeof(Texture));
		helpBtn = (Texture)Resources.Load ("helpp", typeof(Texture));
		helpText = (Texture)Resources.Load("HelpScreen", typeof(Texture));
		instructionBG = (Texture)Resources.Load ("instructionBG", typeof(Texture));
		musicOnText = (Texture)Resources.Load ("musicOn", typeof(Texture));
		musicOffText = (Texture)Resources.Load ("musicOff", typeof(Texture));
		texShare = (Texture)Resources.Load ("share1", typeof(Texture));
		texApp = (Texture)Resources.Load ("moreApps", typeof(Texture));
		texSoundOn = (Texture)Resources.Load ("soundOn", typeof(Texture));
		texSoundOff = (Texture)Resources.Load ("soundOff", typeof(Texture));
		texTitle = (Texture)Resources.Load ("texTitle", typeof(Texture));
		texBG = (Texture)Resources.Load ("texBG", typeof(Texture));
		texQuit = (Texture)Resources.Load ("quit", typeof(Texture));

		
		sett = (Texture)Resources.Load ("settingg", typeof(Texture));
		SettingBG = (Texture)Resources.Load ("settingsbg", typeof(Texture));
		Close_Btn = (Texture)Resources.Load ("close", typeof(Texture));
		hlp = (Texture)Resources.Load ("hlpp", typeof(Texture));
		
	}
	
	
	public virtual IEnumerator Load ()
	{
		// Uses the large Android indicator style.
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		
		// A zero-second wait yields once, and then the coroutine ends.
		yield return new WaitForSeconds (0);
		
		
		
	}
	public virtual void Main ()
	{
	}
}
