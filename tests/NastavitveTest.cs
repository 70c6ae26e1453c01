/*
 * Xunit tests that drive the game through the Igra text harness: each test waits for startup,
 * opens the settings scene by tapping GumbNastavitve, and checks the text returned by taps and
 * commands or held in Zaslon and Shranjeno. They cover moving between panels, the mail link
 * carrying the score, sound staying off across a restart, and Google Play sign-in and sign-out.
 */
using Xunit;

public class NastavitveTest
{
	[Fact]
	public void PaneliSePremikajoInPostaNosiZlatnike()
	{
		using (Igra igra = new Igra(Igra.NovDom("Score=7")))
		{
			igra.Ukaz("wait 4");
			Assert.Contains("> scene 5 Nastavitve loaded", igra.Tapni("Button GumbNastavitve"));
			// Start gives the panel titles 0.6 of the title's size.
			Assert.Matches("Label \"NASTAVITVE\" .* Stil 100\n(.*\n)*Label \"Game Center\" .* StilNapis 60", igra.Zaslon);
			// Each panel move is checked by which panel's button the output shows at x 491.
			Assert.Contains("Button \"Posta\" 491,", igra.Ukaz("swipe left"));
			igra.Tapni("Button \"Posta\"");
			Assert.Contains("> URL opened: mailto:?subject=Super%20slovenska%20igra&body=Zdravo!", igra.Zaslon);
			Assert.Contains("%0AJaz%20imam%207%20zlatnikov.%20Kaj%20pa%20ti?", igra.Zaslon);
			Assert.Contains("Button \"Brez zvoka\" 491,", igra.Tapni("Button ObrniDesno"));
			Assert.Contains("Button \"Posta\" 491,", igra.Ukaz("swipe right"));
			Assert.Contains("Button \"Prijavi se\" 491,", igra.Tapni("Button ObrniLevo"));
			// Swiping right on the Prijavi se panel leaves it in place, so panels do not wrap at
			// that end.
			Assert.Contains("Button \"Prijavi se\" 491,", igra.Ukaz("swipe right"));
			Assert.Contains("> scene 1 Inicializacija loaded", igra.Tapni("Button OzadjeBack"));
		}
	}

	[Fact]
	public void ZvokOstaneIzklopljenPoPonovnemZagonu()
	{
		// Both Igra instances share this dom, so the second run sees the settings the first one
		// saved.
		string dom = Igra.NovDom();
		using (Igra igra = new Igra(dom))
		{
			igra.Ukaz("wait 4");
			igra.Tapni("Button GumbNastavitve");
			// Two right turns reach the sound panel, and tapping Brez zvoka switches its label to
			// Zvok.
			igra.Tapni("Button ObrniDesno");
			igra.Tapni("Button ObrniDesno");
			Assert.Contains("Button \"Zvok\"", igra.Tapni("Button \"Brez zvoka\""));
		}
		using (Igra igra = new Igra(dom))
		{
			igra.Ukaz("wait 4");
			igra.IzberiTemo("Cube1", "Slovenski filmi");
			Assert.Contains("> GUIIgra: audio stopped", igra.Zaslon);
		}
	}

	[Fact]
	public void PrijavaInOdjavaGooglePlay()
	{
		using (Igra igra = new Igra())
		{
			igra.Ukaz("wait 4");
			igra.Tapni("Button GumbNastavitve");
			Assert.Contains("log: GooglePlay: connected", igra.Tapni("Button \"Prijavi se\""));
			Assert.Contains("AutoPrijavi=True", igra.Shranjeno);
			// Leaving settings while signed in submits the score, which is 0 because nothing seeds
			// a Score here.
			Assert.Contains("log: GooglePlay: submitScore leaderboard_vislice_3d 0", igra.Tapni("Button OzadjeBack"));
			Assert.Contains("log: GooglePlay: showLeaderBoardsUI", igra.Tapni("Button GumbLestvica"));
			Assert.Contains("log: GooglePlay: showAchivmentsUI", igra.Tapni("Button GumbDosezki"));
			igra.Tapni("Button GumbNastavitve");
			Assert.Contains("log: GooglePlay: disconnected", igra.Tapni("Button \"Odjavi se\""));
			Assert.Contains("Button \"Prijavi se\"", igra.Zaslon);
			Assert.Contains("AutoPrijavi=False", igra.Shranjeno);
			igra.Tapni("Button OzadjeBack");
			// Once signed out, the leaderboard and achievements buttons no longer appear on the
			// main screen.
			Assert.DoesNotContain("GumbLestvica", igra.Zaslon);
			Assert.DoesNotContain("GumbDosezki", igra.Zaslon);
		}
	}
}
