// Does the engine's part for one menu scene: makes the scene's objects as the scene would, with blank
// placeholders for its art, calls Start, then plays a frame for each line of input.
using System;
using System.Globalization;
using UnityEngine;

public class Scene
{
	/// <summary>
	/// The skin's custom styles, each named after what Menu22 draws with it.
	/// </summary>
	static readonly string[] styles = { "quitButton", "play", "settings", "moreApps", "share", "help", "musicOn", "musicOff", "close", "soundOn", "soundOff" };

	public MonoBehaviour menu;
	Action update;
	Action onGUI;

	/// <summary>
	/// Makes the scene of Menu22 when so named, else of Menu, on a 1280x720 screen, and starts it.
	/// </summary>
	public Scene (string menuName)
	{
		Screen.SetResolution (1280, 720, true);
		GameObject menuObject = new GameObject (menuName);
		menuObject.AddComponent<AudioSource> ();
		GUISkin skin = new GUISkin { customStyles = Array.ConvertAll (styles, style => new GUIStyle { name = style }) };
		AudioClip click = new AudioClip { name = "buttonClick" };
		if (menuName == "Menu22") {
			Menu22 menu22 = menuObject.AddComponent<Menu22> ();
			menu22.mySkin = skin;
			menu22.buttonClick = click;
			menu22.Logo_text = new Texture2D { name = "Logo_text" };
			menu22.title = new Texture2D { name = "title" };
			menu22.texQuit = new Texture2D { name = "texQuit" };
			menu22.SettingBG = new Texture2D { name = "SettingBG" };
			menu22.hlp = new Texture2D { name = "hlp" };
			menu22.Music = new GameObject ("Music");
			menu22.Water_sound = new GameObject ("Water_sound");
			menu22.Boat_sound = new GameObject ("Boat_sound");
			menu = menu22;
			update = menu22.Update;
			onGUI = menu22.OnGUI;
			menu22.Start ();
		} else {
			Menu menu1 = menuObject.AddComponent<Menu> ();
			menu1.mySkin = skin;
			menu1.buttonClick = click;
			menu1.Logo_text = new Texture2D { name = "Logo_text" };
			menu1.MenuAudio = new GameObject ("MenuAudio");
			menu = menu1;
			update = menu1.Update;
			onGUI = menu1.OnGUI;
			menu1.Start ();
		}
	}

	/// <summary>
	/// Plays one line of input: "click X Y" (a press frame, then a release frame), "key NAME",
	/// "wait SECONDS" (that time passes before the frame), or an empty line for a frame with no input.
	/// </summary>
	public void Play (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words [0] : "";
		if (verb == "wait")
			MonoBehaviour.PassTime (float.Parse (words [1], CultureInfo.InvariantCulture));
		if (verb == "click") {
			Vector2 at = new Vector2 (float.Parse (words [1], CultureInfo.InvariantCulture), float.Parse (words [2], CultureInfo.InvariantCulture));
			Frame (null, at, null);
			Frame (null, null, at);
		} else
			Frame (verb == "key" ? words [1] : null, null, null);
	}

	void Frame (string key, Vector2? press, Vector2? release)
	{
		Input.keyDown = key;
		Input.mouseDown = press;
		Input.mouseUp = release;
		update ();
		onGUI ();
	}
}
