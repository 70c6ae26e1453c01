using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part through the stand-in of stubs/. It builds the scenes, runs
/// the frames, takes the player's input as typed commands, one a line, and prints the screen
/// after each. An argument, if given, is the URL of the menu's own ad instead of Reklama.png.
/// </summary>
public static class Program
{
	private const string Pomoc = "commands: tap X Y [NAME] | swipe left|right | key NAME | wait S | event NAME METHOD [TEXT] | quit";

	public static void Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Sceni.Dodaj(args.Length > 0 ? args[0] : new Uri(Path.Combine(AppContext.BaseDirectory, "Reklama.png")).AbsoluteUri);
		Console.WriteLine(Pomoc);
		Pogon.Zacni(0);
		Pogon.IzpisiZaslon();
		string vrstica;
		while (!Pogon.Konec && (vrstica = Console.ReadLine()) != null && vrstica.Trim() != "quit")
		{
			string[] d = vrstica.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (d[0])
				{
					case "tap":
						Pogon.Dotik(float.Parse(d[1]), float.Parse(d[2]), d.Length > 3 ? d[3] : null);
						break;
					case "swipe":
						Pogon.Poteg(Enum.Parse<FingerGestures.SwipeDirection>(d[1], true));
						break;
					case "key":
						Pogon.Tipka(Enum.Parse<KeyCode>(d[1], true));
						break;
					case "wait":
						Pogon.Tece(float.Parse(d[1]));
						break;
					case "event":
						Pogon.Dogodek(d[1], d[2], d.Length > 3 ? d[3] : null);
						break;
					default:
						throw new FormatException();
				}
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine(Pomoc);
				continue;
			}
			Pogon.IzpisiZaslon();
		}
	}
}
