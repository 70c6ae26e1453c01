/*
 * Checks the loading scene and the menu through Igra: the loading messages and when the menu
 * loads, the statistics panel, the theme picker, unlocking a theme with coins, the game's own ad,
 * the PlayHaven button, quitting with Escape and animation events. A test that reuses one HOME
 * across Igra runs sees the prefs that an earlier run saved.
 */
using Xunit;

public class MeniTest
{
	[Fact]
	public void NalaganjePokazeSporocilaInNaloziMeni()
	{
		using (Igra igra = new Igra())
		{
			// This is the first screen, before any wait, so the loading text and the log line must
			// be there at once.
			Assert.Contains("TextMesh Nalaganje \"Pripravljam vislice ...\"", igra.Zaslon);
			Assert.Contains("log: Moje GooglePlay zagnal", igra.Zaslon);
			// The message changes after each 1.5 s, and the menu loads 0.6 s after the second
			// change, 3.6 s in all; this is why the other tests wait 4 s.
			Assert.Contains("\"Zbiram veje za grmado ...\"", igra.Ukaz("wait 1.5"));
			Assert.Contains("\"Luknjam ladjo ...\"", igra.Ukaz("wait 1.5"));
			Assert.DoesNotContain("Inicializacija", igra.Zaslon);
			Assert.Contains("> scene 1 Inicializacija loaded", igra.Ukaz("wait 0.6"));
			Assert.Contains("Label \"VISLICE\"", igra.Zaslon);
			// With a fresh HOME the menu draws no GumbLestvica button.
			Assert.DoesNotContain("GumbLestvica", igra.Zaslon);
		}
	}

	[Fact]
	public void StatistikaSePonastaviInZapre()
	{
		using (Igra igra = new Igra(Igra.NovDom("Zmage=4", "Zgube=2", "Zap=3", "ZapMax=3", "Score=4")))
		{
			igra.Ukaz("wait 4");
			igra.Tapni("Button GumbStatistika");
			// The saved Zmage=4 must show as a StilStatistikaLev label, and the next line drawn
			// must be the label for unguessed words.
			Assert.Matches("Label \"4\" [^\n]*StilStatistikaLev[^\n]*\nLabel \"Neugotovljene besede:\"", igra.Zaslon);
			igra.Tapni("Button \"Ponastavi\"");
			// Ponastavi zeroes four counters and saves Zmage=0, but Score stays at 4.
			Assert.Equal(4, igra.Stevilo("Label \"0\" "));
			Assert.Contains("Zmage=0", igra.Shranjeno);
			Assert.Contains("Score=4", igra.Shranjeno);
			igra.Tapni("Button \"Zapri\"");
			Assert.DoesNotContain("Label \"Statistika\"", igra.Zaslon);
			igra.Tapni("Button GumbStatistika");
			Assert.Contains("Label \"Statistika\"", igra.Zaslon);
			// A tap outside the panel closes it.
			Assert.DoesNotContain("Label \"Statistika\"", igra.Ukaz("tap 100 600"));
		}
	}

	[Fact]
	public void IzbiraTemeNaloziIgroSSeznamomTeme()
	{
		using (Igra igra = new Igra())
		{
			igra.Ukaz("wait 4");
			// The name after the coordinates marks Cube1 as the 3D object under the tap, and that
			// is how a cube is chosen.
			Assert.Contains("Izberite tematiko", igra.Ukaz("tap 640 700 Cube1"));
			// A tap outside the picker closes it, also where a cube lies behind it.
			Assert.DoesNotContain("Izberite tematiko", igra.Ukaz("tap 100 600 Cube1"));
			Assert.Contains("Izberite tematiko", igra.Ukaz("tap 640 700 Cube1"));
			Assert.DoesNotContain("Izberite tematiko", igra.Ukaz("tap 100 600"));
			igra.IzberiTemo("Cube1", "Slovenski vrhovi");
			Assert.Contains("> scene 2 Vislice loaded", igra.Zaslon);
			Assert.NotEmpty(igra.Beseda("Vrhovi"));
		}
	}

	[Fact]
	public void OdklepanjeTemeZaZlatnike()
	{
		using (Igra igra = new Igra())
		{
			igra.Ukaz("wait 4");
			// Without a saved Score the cube stays locked, and the game asks for 30 coins.
			Assert.Contains("Za odklepanje teme potrebujete 30 zlatnikov!", igra.Ukaz("tap 640 700 Cube2"));
			igra.Tapni("Button \"Nazaj\"");
			Assert.DoesNotContain("zlatnikov", igra.Zaslon);
			Assert.DoesNotContain("Izberite tematiko", igra.Zaslon);
		}
		// The two runs below share this HOME, so the last run reads the 2Level=True that the run
		// before it saved.
		string dom = Igra.NovDom("Score=30", "AutoPrijavi=True");
		using (Igra igra = new Igra(dom))
		{
			igra.Ukaz("wait 4");
			Assert.Contains("Odklenem temo?", igra.Ukaz("tap 640 700 Cube2"));
			igra.Tapni("Button \"Odkleni\"");
			Assert.Contains("> Veriga2: renderer hidden", igra.Zaslon);
			Assert.Contains("reportAchievement achievement_odklenite_temo_s_arovnico", igra.Zaslon);
			Assert.Contains("2Level=True", igra.Shranjeno);
		}
		using (Igra igra = new Igra(dom))
		{
			// After a restart the unlock still holds: Veriga2 is hidden at load, and Cube2 opens
			// its picker without asking for coins.
			Assert.Contains("> Veriga2: renderer hidden", igra.Ukaz("wait 4"));
			Assert.DoesNotContain("Veriga3", igra.Zaslon);
			Assert.Contains("Izberite tematiko", igra.Ukaz("tap 640 700 Cube2"));
		}
	}

	[Fact]
	public void LastnaReklamaPrileteInOdpreIzbiro()
	{
		using (Igra igra = new Igra())
		{
			Assert.Contains("> MojeReklame: texture Reklama.png", igra.Ukaz("wait 4"));
			// The event command sends PrikaziReklamo to the scripts on MojeReklame, as a clip
			// event would.
			Assert.Contains("> MojeReklame: animation ReklamaLeti played at 0.02", igra.Ukaz("event MojeReklame PrikaziReklamo"));
			igra.Ukaz("tap 640 360 MojeReklame");
			Assert.Contains("> MojeReklame: animation ReklamaLeti played at 0.34", igra.Zaslon);
			Assert.Contains("> Napis: renderer shown", igra.Zaslon);
			Assert.Contains("TextMesh Napis", igra.Zaslon);
			Assert.Contains("Izberite tematiko", igra.Zaslon);
			Assert.Contains("> Napis: renderer hidden", igra.Ukaz("event MojeReklame StopSkrij"));
		}
		// The second argument goes to the program; with a file that does not exist, no texture
		// line is written, and the menu still loads.
		using (Igra igra = new Igra(null, "file:///ni/take/slike.png"))
		{
			Assert.Contains("scene 1 Inicializacija loaded", igra.Ukaz("wait 4"));
			Assert.DoesNotContain("texture", igra.Zaslon);
		}
	}

	[Fact]
	public void GumbZaOglasProsiPlayHaven()
	{
		using (Igra igra = new Igra())
		{
			igra.Ukaz("wait 4");
			Assert.Contains("log: PlayHaven: Request", igra.Tapni("Button GumbReklame"));
			// The request is written at the tap, and the prefetch is written only 1.5 s later.
			Assert.DoesNotContain("PreFetch", igra.Zaslon);
			Assert.Contains("log: PlayHaven: PreFetch", igra.Ukaz("wait 1.5"));
		}
	}

	[Fact]
	public void TipkaNazajKonca()
	{
		using (Igra igra = new Igra())
		{
			igra.Ukaz("wait 4");
			Assert.Contains("> quit", igra.Ukaz("key Escape"));
			// With a fresh HOME, quitting must leave a prefs file that holds only
			// AutoPrijavi=False.
			Assert.Equal("AutoPrijavi=False", igra.Shranjeno.Trim());
		}
	}

	[Fact]
	public void DogodkiAnimacij()
	{
		using (Igra igra = new Igra(Igra.NovDom("3Level=True")))
		{
			igra.Ukaz("wait 4");
			igra.IzberiTemo("Cube3", "Slovenski kraji");
			// The words after the method name go as one string argument, which names the fountain
			// whose emitter turns on.
			Assert.Contains("> Water Fountain2: emitter on", igra.Ukaz("event Top StartGejzir Water Fountain2"));
			Assert.Contains("> Water Fountain2: emitter off", igra.Ukaz("event Top StopGejzir Water Fountain2"));
			Assert.Contains("> Top: animation BoatAnim stopped", igra.Ukaz("event Top Stop"));
		}
	}
}
