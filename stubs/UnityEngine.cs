// A stand-in for the Unity engine, not the engine: only the members that the menus and their host
// call, under Unity's names. It draws and sounds nothing; each thing a player would see or hear, or
// that leaves the menu, is written as one line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class GameObject : Object
	{
		bool active = true;
		readonly List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public AudioSource audio { get { return components.Find (c => c is AudioSource) as AudioSource; } }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SetActive (bool value)
		{
			if (value != active)
				Console.WriteLine (name + " active " + value);
			active = value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Console.WriteLine ("sound " + clip.name + " volumeScale " + Format (volumeScale));
		}

		internal static string Format (float value)
		{
			return value.ToString ("0.##", CultureInfo.InvariantCulture);
		}
	}

	public static class AudioListener
	{
		static float current = 1;

		public static float volume {
			get { return current; }
			set {
				if (value != current)
					Console.WriteLine ("AudioListener.volume " + AudioSource.Format (value));
				current = value;
			}
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// The stand-in's clock, in whole milliseconds so that waits add up exactly, and the calls
		/// that Invoke put off until it reaches their time.
		/// </summary>
		static long time;
		static readonly List<KeyValuePair<long, Action>> invokes = new List<KeyValuePair<long, Action>> ();

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// Runs the routine through at once: the menus' routines only wait 0 s.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			while (routine.MoveNext ()) {
			}
		}

		public void Invoke (string methodName, float delay)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			invokes.Add (new KeyValuePair<long, Action> (time + Milliseconds (delay), () => method.Invoke (this, null)));
		}

		/// <summary>
		/// For the host: moves the clock on and makes each Invoke whose time has come.
		/// </summary>
		public static void PassTime (float seconds)
		{
			time += Milliseconds (seconds);
			foreach (KeyValuePair<long, Action> due in invokes.FindAll (i => i.Key <= time)) {
				invokes.Remove (due);
				due.Value ();
			}
		}

		static long Milliseconds (float seconds)
		{
			return (long)Math.Round (seconds * 1000);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine ("log " + message);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return "(" + string.Join (", ", Array.ConvertAll (new[] { x, y, width, height }, AudioSource.Format)) + ")";
		}
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture (Rect position, Texture image)
		{
			if (image == null)
				Console.WriteLine ("warning: DrawTexture given no texture at " + position);
			else
				Console.WriteLine ("draw " + image.name + " " + position);
		}

		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			return Button (position, image == null ? style.name : image.name);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			return Button (position, style.name);
		}

		/// <summary>
		/// The button that took the latest press: as in the engine, the first one drawn under it.
		/// </summary>
		internal static Rect? pressed;

		/// <summary>
		/// True on the release, when the press and the release were both on this button.
		/// </summary>
		static bool Button (Rect position, string shown)
		{
			Console.WriteLine ("button " + shown + " " + position);
			if (Input.mouseDown.HasValue && pressed == null && position.Contains (Input.mouseDown.Value))
				pressed = position;
			return Input.mouseUp.HasValue && position.Equals (pressed) && position.Contains (Input.mouseUp.Value);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	/// <summary>
	/// Holds this frame's input, set by the host. As in the engine, a click is a press in one frame,
	/// which counts as a key, and a release in a later one, on which a button acts. Positions are in
	/// screen pixels from the top-left.
	/// </summary>
	public static class Input
	{
		public static string keyDown;
		static Vector2? press;

		/// <summary>
		/// For the host: where the mouse went down in this frame. A new press is not yet taken by any button.
		/// </summary>
		public static Vector2? mouseDown {
			get { return press; }
			set { press = value; if (value.HasValue) GUI.pressed = null; }
		}
		public static Vector2? mouseUp;

		public static bool anyKeyDown { get { return keyDown != null || mouseDown.HasValue; } }

		public static bool GetKeyDown (KeyCode key)
		{
			return keyDown == key.ToString ();
		}
	}

	/// <summary>
	/// Keeps the prefs in a text file, a "key&lt;tab&gt;value" line each, read at the first call and
	/// written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static string file = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData), "menu-prefs.txt");
		static Dictionary<string, string> prefs;

		/// <summary>
		/// For the host: the prefs file. Setting it drops what was read, as a new run starts.
		/// </summary>
		public static string path {
			get { return file; }
			set { file = value; prefs = null; }
		}

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string> ();
					if (File.Exists (file))
						foreach (string line in File.ReadAllLines (file))
							prefs [line.Split ('\t') [0]] = line.Substring (line.IndexOf ('\t') + 1);
				}
				return prefs;
			}
		}

		public static string GetString (string key)
		{
			string value;
			return Prefs.TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			Prefs [key] = value;
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pref in Prefs)
				lines.Add (pref.Key + "\t" + pref.Value);
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (file)));
			File.WriteAllLines (file, lines);
		}
	}

	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		LinuxPlayer = 13
	}

	public static class Application
	{
		/// <summary>
		/// For the host: true once Quit has been called.
		/// </summary>
		public static bool hasQuit;

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static void LoadLevel (string name)
		{
			Console.WriteLine ("load level " + name);
		}

		public static void LoadLevel (int index)
		{
			Console.WriteLine ("load level " + index);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open URL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			hasQuit = true;
		}
	}

	/// <summary>
	/// Loads from the Resources folder beside the program: a file whose name, less its extension, is
	/// the path gives a texture of that name; no such file gives null.
	/// </summary>
	public static class Resources
	{
		public static Object Load (string path, Type systemTypeInstance)
		{
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources");
			if (Directory.GetFiles (folder, path + ".*").Length == 0)
				return null;
			return new Texture2D { name = path };
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large = 0
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}

		public static void StartActivityIndicator ()
		{
			Console.WriteLine ("activity indicator " + style);
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}
}
