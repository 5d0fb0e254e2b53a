/*
 * Draws an immediate-mode main menu and stores music and sound preferences in PlayerPrefs as the
 * strings "True" and "False". Start normalizes both keys, so any stored value other than "False",
 * including a missing key, becomes "True". Update reads the keys every frame and switches the
 * music and sound GameObjects on or off to match. Because of this, the settings panel only has to
 * write PlayerPrefs, and the change takes effect on the next frame. OnGUI picks between the main
 * buttons, the help image, the settings panel and the quit dialog using ButtonsShown,
 * HelpTextureBool, SettingBool and the static isQuit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Menu22 : MonoBehaviour {
    Texture2D mainMenuBtnBG;
    Texture missionBtn;
    Texture helpBtn;
    Texture helpText;
    Texture startBtn;
    Texture instructionBG;
    Texture backText;
    Texture   musicOnText;
    Texture   musicOffText;
    Texture   texShare;
    Texture   texApp;
    Texture texSoundOn;
    Texture texSoundOff;
    Texture   texTitle;
    Texture   texBG;
    public Texture   texQuit;
    Texture sett;
    public Texture SettingBG;
    Texture Close_Btn;
    public Texture hlp;
    public Texture title;
    public Texture Logo_text;
    bool SettingBool;
    bool ButtonsShown = true;
    bool HelpTextureBool;
    Texture   texTryMe;
    public AudioClip buttonClick;
	 [System.NonSerializedAttribute]
	 public static  bool isQuit;
    public GUISkin mySkin;
    /// <summary>
    /// Screen size is read once when the component is created, so later resolution changes do not
    /// move rects built from SW and SH. Rects that read Screen directly do follow such changes.
    /// </summary>
    float SW = Screen.width;
    float SH = Screen.height;
    Rect rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
    bool istexTryMe=true;
     public GameObject Music;
     public GameObject Water_sound;
     public GameObject Boat_sound;

	
    public void Start()
	{
		// Only an exact "False" survives; an empty or absent key is written back as "True".
		if(PlayerPrefs.GetString("MusicOn")== "False")
		{
		PlayerPrefs.SetString("MusicOn","False");
		PlayerPrefs.Save();
		}
		else{
		   PlayerPrefs.SetString("MusicOn","True");
		PlayerPrefs.Save();
		
		}
		
		
		if(PlayerPrefs.GetString("SoundOn")== "False")
		{
		PlayerPrefs.SetString("SoundOn","False");
		PlayerPrefs.Save();
		}
		else{
		   PlayerPrefs.SetString("SoundOn","True");
		PlayerPrefs.Save();
		
		}
		
	}
    public void Update()
	{

	   // Escape toggles the quit dialog, so pressing it again while the dialog is shown hides the
	   // dialog.
	   if(Input.GetKeyDown(KeyCode.Escape))
	  isQuit =  !isQuit;
	  
	  
	  
	  // If a key held neither string, neither branch would run and the objects would keep their
	  // current active state.
	  if(PlayerPrefs.GetString("MusicOn")== "True")
	  {
	   Music.gameObject.SetActive(true);
	  }
	   if(PlayerPrefs.GetString("MusicOn")== "False")
	  {
	   Music.gameObject.SetActive(false);
	  }
	  
	  
	  
	   if(PlayerPrefs.GetString("SoundOn")== "True")
	  {
	  Water_sound.gameObject.SetActive(true);
	  Boat_sound.gameObject.SetActive(true);
	  }
	   if(PlayerPrefs.GetString("SoundOn")== "False")
	  {
	  Water_sound.gameObject.SetActive(false);
	  Boat_sound.gameObject.SetActive(false);
	  }
	}
   public void OnGUI()
	   
	    {
		
		  GUI.skin = mySkin;
		  
			GUI.DrawTexture(new Rect(SW * 0.27f, SH * 0.06f, SW * 0.45f, SH * 0.26f),title);
		 
			GUI.DrawTexture(new Rect(Screen.width*0.14f,Screen.height*-0.14f,Screen.width*0.7f,Screen.height*0.7f),Logo_text);
			// The help image covers nearly the whole screen, and any key press closes it. The main
			// buttons come back 0.4 seconds later through Invoke, which looks up Button_true by
			// name, so renaming that method breaks the return to the menu.
			if(HelpTextureBool == true)
	          {
             
        
	             GUI.DrawTexture(new Rect(SW * 0.01f, SH * 0.02f, SW * 0.97f, SH * 0.95f), hlp);
					if(Input.anyKeyDown == true)
				  {
		      HelpTextureBool = false;
			  Invoke("Button_true",0.4f);
		        if(PlayerPrefs.GetString("SoundOn")== "True")
				audio.PlayOneShot(buttonClick, 2);
		        }
		    }
	      // While isQuit is true, the quit dialog replaces all other menu content, including the
	      // settings panel.
	      if(Menu22.isQuit == false)
		  {
		    if(ButtonsShown == true)
			{
	        
			  // Hiding the main buttons leaves the settings panel below as the only interactive
			  // content until its close button is pressed.
			  if (GUI.Button(new Rect(SW * 0.21f, SH * 0.33f, SW * 0.2f, SH * 0.14f),sett, mySkin.customStyles[2]))
		           {
				     SettingBool = true;
				     ButtonsShown = false;
					 
		                if(PlayerPrefs.GetString("SoundOn")== "True")
				      audio.PlayOneShot(buttonClick, 2);
		            }
			
			  if (GUI.Button(new Rect(SW * 0.6f, SH * 0.527f, SW * 0.2f, SH * 0.14f),helpBtn,mySkin.customStyles[5]))
		           {
			          HelpTextureBool = true;
			           ButtonsShown = false;
					   
		                if(PlayerPrefs.GetString("SoundOn")== "True")
				      audio.PlayOneShot(buttonClick, 2);
		            }
					
	    	  // The indicator coroutine starts before the scene at build index 1 begins loading.
	    	  // The click sound is requested after the load call.
	    	  if (GUI.Button(new Rect(SW * 0.365f, SH * 0.37f, SW * 0.28f, SH * 0.26f), "", mySkin.customStyles[1]))
		           {
				   StartCoroutine(Load());
		                Application.LoadLevel(1);
						   if(PlayerPrefs.GetString("SoundOn")== "True")
					   audio.PlayOneShot(buttonClick, 2);
						
		            }
				   
			   if (GUI.Button(new Rect(SW * 0.6f, SH * 0.33f, SW * 0.2f, SH *0.14f), "",mySkin.customStyles[3]))
		           {
				   if(PlayerPrefs.GetString("SoundOn")== "True")
				     audio.PlayOneShot(buttonClick, 2);
					 // External pages open only outside the Windows editor, so clicking in the
					 // editor plays the sound and does nothing else.
					 if(Application.platform != RuntimePlatform.WindowsEditor)
		           Application.OpenURL("https://play.google.com/store/search?q=strayaapps&hl=en");
					 
				   }
				   
				     if (GUI.Button(new Rect(SW * 0.21f, SH * 0.527f, SW * 0.2f, SH *0.14f), "",mySkin.customStyles[4]))
		           {
						   
				   if(PlayerPrefs.GetString("SoundOn")== "True")
				     audio.PlayOneShot(buttonClick, 2);
						 print("Print aya hai");
						 if(Application.platform != RuntimePlatform.WindowsEditor)
		           Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.briletor.frontlinecoastadventure");    }
			}
				  // Each toggle draws the texture for the current stored state. Clicking it writes
				  // the opposite string and saves it, and Update then switches the audio objects
				  // on the next frame.
				  if (SettingBool == true)
	          {
	              
	           
		          GUI.DrawTexture(new Rect(SW * 0.26f, SH * 0.16f, SW * 0.45f, SH * 0.5f), SettingBG);
		         			     
		           	 if(PlayerPrefs.GetString("MusicOn")== "True")
					 {
					 if (GUI.Button(new Rect(SW * 0.35f, SH * 0.397f, SW * 0.12f, SH * 0.14f), musicOnText,mySkin.customStyles[6]))
		           {
				   PlayerPrefs.SetString("MusicOn","False");
		           PlayerPrefs.Save();
					}
					
					}
					else{ 
					if (GUI.Button(new Rect(SW * 0.35f, SH * 0.397f, SW * 0.12f, SH * 0.14f), musicOffText,mySkin.customStyles[7]))
		          {
				   PlayerPrefs.SetString("MusicOn","True");
		           PlayerPrefs.Save();
		          }
		           }
		     	 
		             if(PlayerPrefs.GetString("SoundOn")== "True")
					 {
					if (GUI.Button(new Rect(SW * 0.488f, SH * 0.399f, SW * 0.12f, SH * 0.14f), texSoundOn,mySkin.customStyles[9]))
		           {
				   PlayerPrefs.SetString("SoundOn","False");
		           PlayerPrefs.Save();
				   }
					}
					else{
					if (GUI.Button(new Rect(SW * 0.488f, SH * 0.399f, SW * 0.12f, SH * 0.14f), texSoundOff,mySkin.customStyles[10]))
		           {
				   PlayerPrefs.SetString("SoundOn","True");
		           PlayerPrefs.Save();
				   }
		   
					}
				// Closing reverses the flags set by the settings button, which brings the main
				// buttons back.
				if (GUI.Button(new Rect(SW * 0.6f, SH * 0.27f, SW * 0.05f, SH * 0.05f), Close_Btn,mySkin.customStyles[8]))
		           {
				   SettingBool = false;
				   ButtonsShown = true;
				   print("Press ho raha haiiiiiiiiiiii");
				   if(PlayerPrefs.GetString("SoundOn")== "True")
				     audio.PlayOneShot(buttonClick, 2);
				   }
		   
		          }
				  
		     }
	      else if(isQuit == true)
		  {
		   GUI.DrawTexture(new Rect(0,0,SW,SH), texBG);
           GUI.DrawTexture(new Rect(SW * 0.25f, SH *0.3f,SW  * 0.5f, SH * 0.421f), texQuit);
  
            // Application.Quit has no effect while running in the editor, so only the log line
            // shows that this button was clicked there.
            if (GUI.Button(new Rect(SW * 0.32f, SH * 0.52f, SH * 0.25f, SH * 0.13f),"", mySkin.customStyles[0]))
		        {
		 
		         Application.Quit();
		          Debug.Log("Yes BUtton Clicked");
		   
		        }
		
		         // Clearing isQuit returns to the normal menu, just as a second Escape press does.
		         if (GUI.Button(new Rect(SW * 0.06f + SW* 0.52f, SH *0.3f + SH* 0.28f, SW * 0.25f, SH * 0.13f), "", mySkin.customStyles[0]))
		         {
		          isQuit = false;
		     
		        }
		  }
	    }



	/// <summary>
	/// Called only through the delayed Invoke after the help image closes.
	/// </summary>
	public void Button_true()
	  {
	 
	   ButtonsShown = true;
	       
	  }
	  
	 /// <summary>
	 /// Shows the large platform activity indicator while the next scene loads. A zero-second wait
	 /// resumes the coroutine on a later frame, after which it ends.
	 /// </summary>
	 public IEnumerator Load() {
	
Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);

Handheld.StartActivityIndicator();
       yield return new WaitForSeconds( 0 );

        }
	
}
