using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The start program as a player runs it, with a HOME of its own: a command goes in, the printed
/// screen with the lines of what happened comes back.
/// </summary>
public sealed class Igra : IDisposable
{
	private readonly Process proces;

	public readonly string Dom;

	public string Zaslon;

	public Igra(string dom = null, string reklama = null)
	{
		Dom = dom ?? Directory.CreateTempSubdirectory("vislice").FullName;
		ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Vislice.dll"));
		if (reklama != null)
			info.ArgumentList.Add(reklama);
		info.Environment["HOME"] = Dom;
		info.Environment.Remove("XDG_DATA_HOME");
		proces = Process.Start(info);
		Zaslon = Beri();
	}

	public static string Prefs(string dom)
	{
		return Path.Combine(dom, ".local", "share", "Vislice", "PlayerPrefs.txt");
	}

	/// <summary>
	/// A new player's HOME with these prefs saved, "key=value" each.
	/// </summary>
	public static string NovDom(params string[] prefs)
	{
		string dom = Directory.CreateTempSubdirectory("vislice").FullName;
		Directory.CreateDirectory(Path.GetDirectoryName(Prefs(dom)));
		File.WriteAllLines(Prefs(dom), prefs);
		return dom;
	}

	public string Shranjeno
	{
		get { return File.ReadAllText(Prefs(Dom)); }
	}

	private string Beri()
	{
		StringBuilder izpis = new StringBuilder();
		string vrstica;
		while ((vrstica = proces.StandardOutput.ReadLine()) != null && vrstica != "==")
			izpis.AppendLine(vrstica);
		return izpis.ToString();
	}

	public string Ukaz(string ukaz)
	{
		proces.StandardInput.WriteLine(ukaz);
		return Zaslon = Beri();
	}

	/// <summary>
	/// Taps the middle of what the screen shows under that label, such as Button "Zapri".
	/// </summary>
	public string Tapni(string kaj, string izbira = null)
	{
		foreach (Match m in Regex.Matches(Zaslon, "^" + Regex.Escape(kaj) + @".* (-?\d+),(-?\d+) (\d+)x(\d+)", RegexOptions.Multiline))
		{
			float x = int.Parse(m.Groups[1].Value) + int.Parse(m.Groups[3].Value) / 2f;
			float y = int.Parse(m.Groups[2].Value) + int.Parse(m.Groups[4].Value) / 2f;
			if (x >= 0 && x < 1280 && y >= 0 && y < 720)
				return Ukaz(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", x, y) + (izbira == null ? "" : " " + izbira));
		}
		Assert.Fail(kaj + " is not on the screen:\n" + Zaslon);
		return null;
	}

	public int Stevilo(string vrstica)
	{
		return Zaslon.Split('\n').Count(v => v.StartsWith(vrstica));
	}

	/// <summary>
	/// From the menu: the cube, then the theme's button.
	/// </summary>
	public void IzberiTemo(string kocka, string tema)
	{
		Ukaz("tap 640 700 " + kocka);
		Tapni("Button \"" + tema + "\"");
	}

	/// <summary>
	/// The round's word, found in its list by the hint that the Namig button shows.
	/// </summary>
	public string Beseda(string seznam)
	{
		Tapni("Button Namig");
		string namig = Regex.Match(Zaslon, "^Label \"(.*)\" .* StilNamig", RegexOptions.Multiline).Groups[1].Value;
		Tapni("Button Namig");
		string besede = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Besede", seznam + ".txt"));
		return besede.Split(';').Single(b => b.EndsWith(":" + namig)).Split(':')[0];
	}

	public string Crka(char crka)
	{
		return Tapni("GUIText CrkaAB \"" + crka + "\"");
	}

	public void Dispose()
	{
		if (!proces.HasExited)
			proces.StandardInput.WriteLine("quit");
		proces.WaitForExit(10000);
		proces.Dispose();
	}
}
