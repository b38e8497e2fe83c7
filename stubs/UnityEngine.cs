// Stand-in for the Unity engine: only the UnityEngine members the scripts call, plus what a host
// (example/) needs to drive them: screen size, frame time, the frame's touches, keys and GUI click,
// SendMessage, and a record of what GUI drew. Nothing is rendered; what would leave the game is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class MonoBehaviour : Object
	{
		public static void print(object message) { Console.WriteLine(message); }

		/// <summary>
		/// Calls the script's own method of that name, private or not, if it has one.
		/// </summary>
		public void SendMessage(string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
	}

	public class Transform
	{
		public Vector3 position;

		public void Translate(Vector3 translation) { position = position + translation; }
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// The host sets this frame's touches (origin bottom left) and the keys pressed down in it.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> keysDown = new List<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Font : Object { }

	public struct Color
	{
		public float r, g, b, a;

		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }

		public override string ToString() { return "(" + x + "," + y + "," + width + "," + height + ")"; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public Font font;
		public int fontSize;
	}

	/// <summary>
	/// Records what is drawn in this frame's OnGUI. The host sets this frame's click (origin top
	/// left); the first button whose rect holds it uses it, as Unity's GUI does.
	/// </summary>
	public static class GUI
	{
		public static List<string> drawn = new List<string>();
		public static Vector2? click;

		static void Draw(Rect position, string what)
		{
			if (!string.IsNullOrEmpty(what))
				drawn.Add(what + position);
		}

		public static void DrawTexture(Rect position, Texture image) { Draw(position, image.name); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw(position, text); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw(position, text == "" && style.normal.background != null ? style.normal.background.name : text);
			return Pressed(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Draw(position, image.name);
			return Pressed(position);
		}

		static bool Pressed(Rect position)
		{
			if (click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}

	/// <summary>
	/// Kept in a file across runs; Save writes it.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string file = "playerprefs.txt";
		static Dictionary<string, string> values = Load();

		static Dictionary<string, string> Load()
		{
			var loaded = new Dictionary<string, string>();
			if (File.Exists(file))
				foreach (var line in File.ReadAllLines(file))
					loaded[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
			return loaded;
		}

		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out var value) ? value : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key, int defaultValue) { return int.Parse(GetString(key, defaultValue.ToString())); }
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static void DeleteAll() { values.Clear(); }

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	/// <summary>
	/// Prints what it is asked to open or quit; quit tells the host to stop after this frame.
	/// </summary>
	public static class Application
	{
		public static bool quit;

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() { quit = true; Console.WriteLine("Application.Quit"); }
	}

	/// <summary>
	/// Java calls are printed, not made. An object records the calls made on it, so an intent shows
	/// what was put into it where it is handed on; a call returns the object itself, as the
	/// Intent's builder methods do, and a static field reads as its own name.
	/// </summary>
	public class AndroidJavaObject
	{
		string className;
		List<string> calls = new List<string>();

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)this;
		}

		public void Call(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			Console.WriteLine("Java " + className + "." + calls[calls.Count - 1]);
		}

		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(string))
				return (T)(object)(className + "." + fieldName);
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		public override string ToString() { return className + "{" + string.Join("; ", calls) + "}"; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
