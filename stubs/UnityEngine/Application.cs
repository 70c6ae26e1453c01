// Stand-in for the Unity engine (UnityEngine): application, screen, input, time, logging, random
// numbers, downloads and what a coroutine may wait for.
using System;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// A folder under the user's local application data, so an empty HOME starts a new player.
		/// </summary>
		public static string persistentDataPath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Vislice"); }
		}

		public static void LoadLevel(int index)
		{
			Pogon.naslednja = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Pogon.Scene.FindIndex(s => s.Ime == name));
		}

		public static AsyncOperation LoadLevelAsync(int index)
		{
			LoadLevel(index);
			return new AsyncOperation();
		}

		public static void Quit()
		{
			Pogon.izhod = true;
		}

		public static void OpenURL(string url)
		{
			Pogon.Zapisi("URL opened: " + url);
		}
	}

	public static class Screen
	{
		public static int width = 1280;

		public static int height = 720;
	}

	public enum DeviceOrientation
	{
		Unknown,
		LandscapeLeft
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		internal static KeyCode spuscena;

		public static DeviceOrientation deviceOrientation
		{
			get { return DeviceOrientation.LandscapeLeft; }
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return key == spuscena;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Pogon.Korak; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Pogon.Zapisi("log: " + message);
		}
	}

	public static class Random
	{
		private static System.Random nakljucje = new System.Random();

		/// <summary>
		/// A whole number from min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return nakljucje.Next(min, max);
		}
	}

	public class WaitForSeconds
	{
		internal float sekunde;

		public WaitForSeconds(float seconds)
		{
			sekunde = seconds;
		}
	}

	public class AsyncOperation
	{
	}

	public class Coroutine
	{
	}

	/// <summary>
	/// Reads a file:// URL, or another through HttpClient; a failure sets error.
	/// </summary>
	public class WWW
	{
		public string error;

		public Texture texture;

		public WWW(string url)
		{
			try
			{
				Uri naslov = new Uri(url);
				if (naslov.IsFile)
					File.ReadAllBytes(naslov.LocalPath);
				else
					new HttpClient().GetByteArrayAsync(naslov).Wait();
				texture = new Texture(Path.GetFileName(naslov.LocalPath));
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}
	}
}
