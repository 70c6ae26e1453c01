// Stand-in for PreviewLabs.PlayerPrefs: a small working replacement. Values are read from
// PlayerPrefs.txt under Application.persistentDataPath on first use, one "key=value" a line,
// and written there by Flush.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs
{
	public class PlayerPrefs
	{
		private static Dictionary<string, string> vrednosti;

		private static string Datoteka
		{
			get { return Path.Combine(UnityEngine.Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		private static Dictionary<string, string> Vrednosti
		{
			get
			{
				if (vrednosti == null)
				{
					vrednosti = new Dictionary<string, string>();
					if (File.Exists(Datoteka))
					{
						foreach (string vrstica in File.ReadAllLines(Datoteka))
						{
							int i = vrstica.IndexOf('=');
							vrednosti[vrstica.Substring(0, i)] = vrstica.Substring(i + 1);
						}
					}
				}
				return vrednosti;
			}
		}

		public static bool HasKey(string key)
		{
			return Vrednosti.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return HasKey(key) ? int.Parse(Vrednosti[key]) : 0;
		}

		public static void SetInt(string key, int value)
		{
			Vrednosti[key] = value.ToString();
		}

		public static bool GetBool(string key)
		{
			return HasKey(key) && bool.Parse(Vrednosti[key]);
		}

		public static void SetBool(string key, bool value)
		{
			Vrednosti[key] = value.ToString();
		}

		public static void Flush()
		{
			Directory.CreateDirectory(UnityEngine.Application.persistentDataPath);
			File.WriteAllLines(Datoteka, Vrednosti.Select(p => p.Key + "=" + p.Value));
		}
	}
}
