// Stand-in for Unity's runtime services (Application, PlayerPrefs, Time, Input, Screen, GUI, Social, WWW):
// the members the game's scripts call, plus the input and screen setters that ENGINE.md gives the host.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Engine.Load(name); }
		public static void LoadLevel(int index) { Engine.Load(index); }
		public static void LoadLevelAsync(string name) { Engine.Load(name); }
		public static void OpenURL(string url) { Engine.OpenedUrl = url; }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	/// <summary>Ints kept in memory for the process; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Dictionary<KeyCode, int> held = new Dictionary<KeyCode, int>();

		public static int touchCount { get; set; }

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		/// <summary>A key set down counts as pressed (GetKeyDown) in the next frame only, and as held until set up.</summary>
		public static void SetKey(KeyCode key, bool down)
		{
			if (!down) held.Remove(key);
			else if (!held.ContainsKey(key)) held[key] = Engine.frame + 1;
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetKey(KeyCode key) { return held.ContainsKey(key); }

		public static bool GetKeyDown(KeyCode key)
		{
			int frame;
			return held.TryGetValue(key, out frame) && frame == Engine.frame;
		}

		internal static void Reset()
		{
			axes.Clear();
			held.Clear();
			touchCount = 0;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public class GUIStyle
	{
	}

	/// <summary>Nothing is drawn: labels are kept in Engine.Labels, and a button answers the host's Click.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { Engine.Labels.Add(text); }
		public static bool Button(Rect position, Texture image) { return Engine.Clicked(position); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Engine.Clicked(position); }
		public static void Box(Rect position, Texture image) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Active == null) callback(false);
			else Active.ReportScore(score, board, callback);
		}

		public static void ShowLeaderboardUI()
		{
			if (Active != null) Active.ShowLeaderboardUI();
		}
	}

	/// <summary>Downloads with .NET's HttpClient, which honours the http_proxy setting; a coroutine waits for it.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<byte[]> download;

		public WWW(string url)
		{
			download = client.GetByteArrayAsync(url);
		}

		internal bool isDone
		{
			get { return download.IsCompleted; }
		}

		public byte[] bytes
		{
			get { return download.IsCompletedSuccessfully ? download.Result : new byte[0]; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}

		/// <summary>A texture of the PNG's width and height (from its header); 8 x 8 when the data is no PNG.</summary>
		public Texture2D texture
		{
			get
			{
				byte[] png = bytes;
				if (png.Length < 24 || png[1] != 'P' || png[2] != 'N' || png[3] != 'G') return new Texture2D(8, 8);
				return new Texture2D(BigEndian(png, 16), BigEndian(png, 20));
			}
		}

		static int BigEndian(byte[] data, int at)
		{
			return data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowLeaderboardUI();
	}
}
