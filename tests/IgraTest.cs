/*
 * Plays whole rounds as a player would, through Igra. Each test starts the program with a HOME
 * holding chosen prefs, waits out the loading scene and taps a cube and a theme button. It then
 * reads the round's word through the hint and its word list, and presses letter tiles. The
 * assertions check the printed screen, the lines that the presses wrote and the prefs file that
 * the game saved.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class IgraTest
{
	/// <summary>
	/// Twenty-five letters, the same number of CrkaAB tiles that a fresh round shows; the tests
	/// that miss take letters missing from the word from this list.
	/// </summary>
	private const string Abeceda = "ABCČDEFGHIJKLMNOPRSŠTUVZŽ";

	/// <summary>
	/// Presses each letter of the word once; gives what the presses wrote.
	/// </summary>
	private static string Ugani(Igra igra, string beseda)
	{
		// Distinct drops repeated letters because one press fills every place and removes the
		// tile, and spaces have no tile; the joined output of all presses lets a test count what a
		// whole round wrote.
		return string.Concat(beseda.Distinct().Where(c => c != ' ').Select(c => igra.Crka(c)));
	}

	[Fact]
	public void VisliceZmagaPrinesePrijavljenemuZlatnikInDosezkeEnkrat()
	{
		// Zap and ZapMax start at 2, so after n won words both must be saved as 2 + n.
		using (Igra igra = new Igra(Igra.NovDom("AutoPrijavi=True", "Zap=2", "ZapMax=2")))
		{
			igra.Ukaz("wait 4");
			igra.IzberiTemo("Cube1", "Slovenski pisatelji in pesniki");
			Assert.Equal(25, igra.Stevilo("GUIText CrkaAB"));
			string beseda = igra.Beseda("Pisatelji");
			string izpis = Ugani(igra, beseda);
			int zmage = 1;
			// A name splits into two rows of tiles, one tile a letter.
			Assert.Equal(beseda.Replace(" ", "").Length, igra.Stevilo("Texture OzadjeIskanje"));
			Assert.Equal(2, Regex.Matches(igra.Zaslon, @"^Texture OzadjeIskanje \d+,(\d+)", RegexOptions.Multiline).Select(m => m.Groups[1].Value).Distinct().Count());
			Assert.Contains("Label \"Bravo, besedo ste uganili!\"", igra.Zaslon);
			// These are counted over every press of the round, so each line must appear once per
			// won word, not once per letter.
			Assert.DoesNotContain("renderer shown", izpis);
			Assert.Single(Regex.Matches(izpis, "incrementAchievement achievement_moje_prve_besede 1"));
			Assert.Single(Regex.Matches(izpis, "incrementAchievement achievement_poznam_slovenske_pisatelje 1"));
			Assert.Single(Regex.Matches(izpis, "submitScore leaderboard_vislice_3d 1"));
			Assert.Equal(25 - beseda.Distinct().Count(c => c != ' '), igra.Stevilo("GUIText CrkaAB"));
			// A letter fills every place it stands in: words come until one has a letter twice.
			while (!beseda.Any(c => c != ' ' && beseda.Count(d => d == c) > 1))
			{
				igra.Tapni("Button \"Nova beseda\"");
				beseda = igra.Beseda("Pisatelji");
				Ugani(igra, beseda);
				// Every won word counts, because the Score, Zmage, Zap and "1" values checked
				// below must equal it.
				zmage++;
			}
			// For a letter that stands three times, one press must give three Label lines for it.
			Assert.All(beseda.Where(c => c != ' '), c => Assert.Equal(beseda.Count(d => d == c), igra.Stevilo("Label \"" + c + "\" ")));
			Assert.Contains("Label \"" + zmage + "\" ", igra.Zaslon);
			foreach (string vrednost in new[] { "Score=" + zmage, "Zmage=" + zmage, "Zap=" + (2 + zmage), "ZapMax=" + (2 + zmage), "1=" + zmage })
				Assert.Contains(vrednost, igra.Shranjeno.Split('\n').Select(v => v.Trim()));
			igra.Tapni("Button \"Nova beseda\"");
			// The new word resets the round: Precka1 is hidden again, ObesiToon restarts from 0
			// and all 25 tiles return.
			Assert.Contains("> Precka1: renderer hidden", igra.Zaslon);
			Assert.Contains("> Vislice: animation ObesiToon played at 0, speed 1", igra.Zaslon);
			Assert.Equal(25, igra.Stevilo("GUIText CrkaAB"));
			Assert.DoesNotContain("Bravo", igra.Zaslon);
			Assert.Contains("> scene 1 Inicializacija loaded", igra.Tapni("Button OzadjeBack"));
		}
	}

	[Fact]
	public void CarovnicaSedmaNapakaPrizgeOgenjInIzgubi()
	{
		using (Igra igra = new Igra(Igra.NovDom("2Level=True", "Zap=2")))
		{
			igra.Ukaz("wait 4");
			igra.IzberiTemo("Cube2", "Slovenski kraji");
			Assert.Contains("> Lightsource: light off", igra.Zaslon);
			string beseda = igra.Beseda("Obcine");
			// Seven letters that are not in the word: six misses must leave the round open, and
			// the seventh must lose it.
			char[] zgresene = Abeceda.Where(c => !beseda.Contains(c)).Take(7).ToArray();
			Assert.Contains("> Podzig: renderer shown", igra.Crka(zgresene[0]));
			for (int i = 1; i < 6; i++)
				igra.Crka(zgresene[i]);
			Assert.DoesNotContain("Žal", igra.Zaslon);
			string izpis = igra.Crka(zgresene[6]);
			Assert.Contains("> InnerCore: emitter on", izpis);
			Assert.Contains("> Lightsource: light on", izpis);
			Assert.Contains("Label \"Žal besede niste uganili.\"", igra.Zaslon);
			// On a loss, each letter place of the word is drawn in StilRdec, one label for each
			// letter that is not a space.
			Assert.Equal(beseda.Replace(" ", "").Length, Regex.Matches(igra.Zaslon, "^Label .* StilRdec", RegexOptions.Multiline).Count);
			Assert.Contains("Zgube=1", igra.Shranjeno);
			Assert.Contains("Zap=0", igra.Shranjeno);
			Assert.Contains("> InnerCore: emitter off", igra.Tapni("Button \"Nova beseda\""));
		}
	}

	[Fact]
	public void LadjaToneZNapakoInZmagaZlatnik()
	{
		using (Igra igra = new Igra(Igra.NovDom("3Level=True", "Score=5")))
		{
			igra.Ukaz("wait 4");
			igra.IzberiTemo("Cube3", "Slovenski vrhovi");
			Assert.Contains("> Top: animation BoatAnim played at 0, speed 0", igra.Zaslon);
			string beseda = igra.Beseda("Vrhovi");
			// A fresh round holds BoatAnim at speed 0; after one miss the test expects it at time
			// 0.09 with speed 1.
			Assert.Contains("> Top: animation BoatAnim played at 0.09, speed 1", igra.Crka(Abeceda.First(c => !beseda.Contains(c))));
			Ugani(igra, beseda);
			Assert.Contains("Label \"Bravo, besedo ste uganili!\"", igra.Zaslon);
			Assert.Contains("Score=6", igra.Shranjeno);
			Assert.Contains("> Top: animation BoatAnim played at 0, speed 0", igra.Tapni("Button \"Nova beseda\""));
		}
	}

	[Fact]
	public void ZaMojstreUgankJeNamigStalen()
	{
		// A HOME with no prefs, yet Cube1 opens its picker, and this theme's hint button shows a
		// fixed label.
		using (Igra igra = new Igra())
		{
			igra.Ukaz("wait 4");
			igra.IzberiTemo("Cube1", "Za mojstre ugank");
			Assert.Contains("Label \"Na tej stopnji ni namigov.", igra.Tapni("Button Namig"));
		}
	}
}
