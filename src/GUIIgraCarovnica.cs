/*
 * Runs one hangman round in which misses build a pyre and finally set it alight. Start chooses a
 * word list by Spr.Zahtevnost, and PreberiSlovar fills the word, hint and last-shown arrays that
 * NajdiBesedo draws from. Letter presses flow through StisnjenaCrka into either PreveriCrke for a
 * hit or Napaka for a miss. The seventh miss starts the fire and ends the round. Both outcomes
 * write counters through PreviewLabs.PlayerPrefs and flush them. DolociPostavi scales the layout
 * and letter buttons to the screen.
 */
using System;
using UnityEngine;

[Serializable]
public partial class GUIIgraCarovnica : MonoBehaviour
{
	private PreviewLabs.PlayerPrefs PPrefas;
	
	private long score;
	
	private float VelikostGumba;
	
	private float VelikostIskanje;
	
	private bool LandscapeOrient;
	
	/// <summary>
	/// The 25 keyboard letters, index-aligned with CrkeVse; NiAbeceda checks only the first char of
	/// each.
	/// </summary>
	private string[] Crk;
	
	public Texture OzadjeIskanje;
	
	public Texture OzadjeIskanjeBesedilo;
	
	public Texture OzadjeScore;
	
	public Texture OzadjeBack;
	
	public Texture OzadjeKonec;
	
	private Rect ScoreRect;
	
	public Texture ZvokDa;
	
	public Texture ZvokNe;
	
	public Texture Namig;
	
	public Texture NamigOzadje;
	
	/// <summary>
	/// Letter button clones: 9 in each of the first two rows (0-17) and 7 in the last (18-24).
	/// </summary>
	private GameObject[] CrkeVse;
	
	private string besedaIsci;
	
	private string besedaZgoraj;
	
	private string besedaSpodaj;
	
	private string besedaIsciPomoc;
	
	private int napake;
	
	private bool GameOver;
	
	private bool Zmagal;
	
	private bool NaselCrko;
	
	private bool DveVrstici;
	
	private char[] Crke;
	
	/// <summary>
	/// Per-position found flags for Crke; PreveriCrke reads the first Crke.Length entries, so the
	/// two arrays must match in length or CrkeUgan must be longer.
	/// </summary>
	private bool[] CrkeUgan;
	
	private int ii;
	
	public GUIStyle Stil;
	
	public GUIStyle StilRdec;
	
	public GUIStyle Stil1;
	
	public GUIStyle StilSporocilo;
	
	public GUIStyle StilGumb;
	
	public GUIStyle StilNamig;
	
	private GameObject[] VseCrkeGumbi;
	
	public string[] Besede;
	
	public string[] BesedePomoc;
	
	/// <summary>
	/// Holds the ZaporednaIgra value at which each word was last picked, starting at -20 so every
	/// word can be drawn in round 0.
	/// </summary>
	public int[] Prikazana;
	
	public TextAsset Pisatelji;
	
	public TextAsset Vrhovi;
	
	public TextAsset Filmi;
	
	public TextAsset Obcine;
	
	public TextAsset Vse;
	
	private TextAsset Slovar;
	
	private int IzbranaBeseda;
	
	private DeviceOrientation orientacija;
	
	private Spremenljivke Spr;
	
	private Rect Ban;
	
	private Rect KonecIgre;
	
	/// <summary>
	/// Rises on every win or loss and wraps to 0 on reaching 5, so from its start of 1 it runs 2,
	/// 3, 4, 0, 1.
	/// </summary>
	private int StIgerOglas;
	
	private bool KazemNamig;
	
	private float SirinaNamig;
	
	private float VisinaNamig;
	
	private int ZaporednaIgra;
	
	private PlayHaven.PlayHavenContentRequester ZahtevaReklame;
	
	public GUIIgraCarovnica()
	{
	}
	
	/// <summary>
	/// Sets up the first round: loads the word list chosen by Spr.Zahtevnost, then NovaBeseda hides
	/// the pyre pieces and switches off fire, smoke and light. PreberiSlovar must run before
	/// NajdiBesedo.
	/// </summary>
	public virtual void Start()
	{
		CrkeVse = new GameObject[25];
		Crk = new string[] { "A", "B", "C", "Č", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "R", "S", "Š", "T", "U", "V", "Z", "Ž" };
		besedaSpodaj = string.Empty;
		besedaZgoraj = string.Empty;
		GameOver = false;
		StIgerOglas = 1;
		ZaporednaIgra = 0;
		// The stored Score is reloaded, so the running total carries over between sessions.
		score = PreviewLabs.PlayerPrefs.GetInt("Score");
		orientacija = Input.deviceOrientation;
		Spr = (Spremenljivke)GameObject.Find("Spremenljivke").GetComponent(typeof(Spremenljivke));
		// Levels 1-4 map to themed lists; level 5 and unknown values use Vse.
		switch (Spr.Zahtevnost)
		{
			case 1:
				Slovar = Pisatelji;
				break;
			case 2:
				Slovar = Vrhovi;
				break;
			case 3:
				Slovar = Filmi;
				break;
			case 4:
				Slovar = Obcine;
				break;
			case 5:
				Slovar = Vse;
				break;
			default:
				Slovar = Vse;
				break;
		}
		PreberiSlovar();
		NovaBeseda(NajdiBesedo());
		if (Spr.Zvok)
		{
			audio.Play();
		}
		else
		{
			audio.Stop();
		}
	}
	
	/// <summary>
	/// Sizes follow the screen: at 1080 px wide a button is 0.8*1080/9 = 96 px, and the end banner
	/// is three times 40% of the height wide.
	/// </summary>
	public virtual void DolociPostavi()
	{
		LandscapeOrient = Screen.width > Screen.height;
		VelikostGumba = 0.8f * Screen.width / 9;
		ScoreRect.y = 0.05f * Screen.height;
		ScoreRect.width = 2.07075f * VelikostGumba;
		ScoreRect.height = 0.75f * VelikostGumba;
		ScoreRect.x = 0.95f * Screen.width - ScoreRect.width;
		Ban.height = 0.2f * Screen.height;
		Ban.width = Screen.height;
		Ban.x = 0.5f * (Screen.width - Ban.width);
		Ban.y = 0.8f * Screen.height;
		KonecIgre.height = 0.4f * Screen.height;
		KonecIgre.width = 3f * KonecIgre.height;
		KonecIgre.x = 0.5f * (Screen.width - KonecIgre.width);
		KonecIgre.y = 0.5f * Screen.height;
		// The word gets 45% of the width divided by its longest line, e.g. 12 letters at 1080 px
		// give 40.5 px.
		if (DveVrstici)
		{
			if (besedaZgoraj.Length > besedaSpodaj.Length)
			{
				VelikostIskanje = 0.45f * Screen.width / besedaZgoraj.Length;
			}
			else
			{
				VelikostIskanje = 0.45f * Screen.width / besedaSpodaj.Length;
			}
		}
		else
		{
			VelikostIskanje = 0.45f * Screen.width / besedaIsci.Length;
		}
		// Cells larger than a button are clamped; smaller ones shrink the word fonts
		// proportionally from 64, e.g. 40.5/96 gives 27.
		if (VelikostIskanje > VelikostGumba)
		{
			VelikostIskanje = VelikostGumba;
		}
		else
		{
			Stil.fontSize = (int)(64f * VelikostIskanje / VelikostGumba);
			StilRdec.fontSize = (int)(64f * VelikostIskanje / VelikostGumba);
		}
		StilGumb.fontSize = (int)(0.048f * Screen.height);
		StilNamig.fontSize = (int)(0.03f * Screen.height);
		// The template is found only while active and is deactivated after cloning, so a second
		// call reuses the existing clones and just sets their labels.
		if (GameObject.Find("Crka"))
		{
			// Rect is a value type, so pixelInset is copied, edited and assigned back for each
			// field.
			Rect okvir = GameObject.Find("Crka").guiTexture.pixelInset;
			okvir.width = VelikostGumba;
			GameObject.Find("Crka").guiTexture.pixelInset = okvir;
			okvir = GameObject.Find("Crka").guiTexture.pixelInset;
			okvir.height = VelikostGumba;
			GameObject.Find("Crka").guiTexture.pixelInset = okvir;
			okvir = GameObject.Find("Crka").guiTexture.pixelInset;
			okvir.x = -0.5f * VelikostGumba;
			GameObject.Find("Crka").guiTexture.pixelInset = okvir;
			okvir = GameObject.Find("Crka").guiTexture.pixelInset;
			okvir.y = -0.5f * VelikostGumba;
			GameObject.Find("Crka").guiTexture.pixelInset = okvir;
			GameObject.Find("CrkaAB").guiText.fontSize = (int)(VelikostGumba / 2);
			Stil1.fontSize = (int)(0.55f * VelikostGumba * Stil1.fontSize / 64);
			// Index (a-1)*9+b fills rows top to bottom at y 0.4, 0.25 and 0.10. The seven-button
			// bottom row is shifted one step right (x 0.2-0.8) to centre it.
			for (int a = 1; a < 4; a++)
			{
				for (int b = 0; b < 9; b++)
				{
					if (a < 3 || b < 7)
					{
						CrkeVse[(a - 1) * 9 + b] = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Crka"));
						Vector3 pozicija = CrkeVse[(a - 1) * 9 + b].transform.position;
						pozicija.y = 0.4f - 0.15f * (a - 1);
						CrkeVse[(a - 1) * 9 + b].transform.position = pozicija;
						if (a == 3)
						{
							pozicija = CrkeVse[(a - 1) * 9 + b].transform.position;
							pozicija.x = 0.1f * (b + 2);
							CrkeVse[(a - 1) * 9 + b].transform.position = pozicija;
						}
						else
						{
							pozicija = CrkeVse[(a - 1) * 9 + b].transform.position;
							pozicija.x = 0.1f * (b + 1);
							CrkeVse[(a - 1) * 9 + b].transform.position = pozicija;
						}
					}
				}
			}
			GameObject.Find("Crka").SetActive(false);
		}
		for (int a = 0; a < 25; a++)
		{
			CrkeVse[a].transform.GetChild(0).guiText.text = Crk[a];
		}
	}
	
	/// <summary>
	/// True when s is none of the keyboard letters.
	/// </summary>
	public virtual bool NiAbeceda(char s)
	{
		foreach (string t in Crk)
		{
			if (t[0] == s)
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Has no effect after GameOver. When the word contains the letter, all its positions are
	/// flagged at once; a letter that is already found is flagged again instead of counting as a
	/// miss.
	/// </summary>
	public virtual void StisnjenaCrka(string CrkaSt)
	{
		if (!GameOver)
		{
			NaselCrko = besedaIsci.Contains(CrkaSt);
			int i;
			if (NaselCrko)
			{
				for (i = 0; i < Crke.Length; i++)
				{
					if (Crke[i] == CrkaSt[0])
					{
						CrkeUgan[i] = true;
					}
				}
				PreveriCrke();
			}
			else
			{
				Napaka();
			}
		}
	}
	
	public virtual void PreveriCrke()
	{
		bool uganil = true;
		int i;
		// With no letters in Crke the loop never clears uganil, so the round counts as won.
		for (i = 0; i < Crke.Length; i++)
		{
			if (!CrkeUgan[i])
			{
				uganil = false;
			}
		}
		if (uganil)
		{
			GameOver = true;
			Zmagal = true;
			score++;
			PreviewLabs.PlayerPrefs.SetInt("Score", (int)score);
			PreviewLabs.PlayerPrefs.SetInt("Zmage", PreviewLabs.PlayerPrefs.GetInt("Zmage") + 1);
			// Zap counts consecutive wins and is zeroed by a loss in Napaka; ZapMax records its
			// peak.
			PreviewLabs.PlayerPrefs.SetInt("Zap", PreviewLabs.PlayerPrefs.GetInt("Zap") + 1);
			if (PreviewLabs.PlayerPrefs.GetInt("Zap") > PreviewLabs.PlayerPrefs.GetInt("ZapMax"))
			{
				PreviewLabs.PlayerPrefs.SetInt("ZapMax", PreviewLabs.PlayerPrefs.GetInt("Zap"));
			}
			PreviewLabs.PlayerPrefs.Flush();
			// Per-level tally stored at index Zahtevnost - 1.
			Spr.PosScore[Spr.Zahtevnost - 1] = Spr.PosScore[Spr.Zahtevnost - 1] + 1;
			Spr.PreveriAchivement(score, Spr.Zahtevnost);
			if (Spr.prijavljen)
			{
				Spr.PosljiScore(score);
			}
			StIgerOglas++;
			if (StIgerOglas >= 5)
			{
				StIgerOglas = 0;
			}
		}
	}
	
	/// <summary>
	/// Misses 1-4 each reveal a pyre piece, and misses 5-6 start CarovnicaAnim at later offsets.
	/// Miss 7 lights the fire and records the loss.
	/// </summary>
	public virtual void Napaka()
	{
		napake++;
		switch (napake)
		{
			case 1:
				GameObject.Find("Podzig").renderer.enabled = true;
				break;
			case 2:
				GameObject.Find("Drva").renderer.enabled = true;
				break;
			case 3:
				GameObject.Find("Precka1").renderer.enabled = true;
				break;
			case 4:
				GameObject.Find("PreckaSpodnja").renderer.enabled = true;
				break;
			case 5:
				GameObject.Find("Carovnica").animation["CarovnicaAnim"].time = 0.1f;
				GameObject.Find("Carovnica").animation["CarovnicaAnim"].speed = 1f;
				GameObject.Find("Carovnica").animation.Play();
				break;
			case 6:
				GameObject.Find("Carovnica").animation["CarovnicaAnim"].time = 2.1f;
				GameObject.Find("Carovnica").animation["CarovnicaAnim"].speed = 1f;
				GameObject.Find("Carovnica").animation.Play();
				break;
			case 7:
				// The seventh miss starts emission on both fire cores and the smoke, and enables
				// the light.
				GameObject.Find("InnerCore").particleEmitter.emit = true;
				GameObject.Find("OuterCore").particleEmitter.emit = true;
				GameObject.Find("Smoke").particleEmitter.emit = true;
				GameObject.Find("Lightsource").light.enabled = true;
				StIgerOglas++;
				if (StIgerOglas >= 5)
				{
					StIgerOglas = 0;
				}
				GameOver = true;
				Zmagal = false;
				// Increments the loss total Zgube and zeroes the streak Zap.
				PreviewLabs.PlayerPrefs.SetInt("Zgube", PreviewLabs.PlayerPrefs.GetInt("Zgube") + 1);
				PreviewLabs.PlayerPrefs.SetInt("Zap", 0);
				PreviewLabs.PlayerPrefs.Flush();
				break;
		}
	}
	
	/// <summary>
	/// Splits the asset text on ';' into entries and each entry on ':' into word and hint; an entry
	/// without ':' has no index 1 to read.
	/// </summary>
	public virtual void PreberiSlovar()
	{
		string[] Zacasna1 = null;
		string[] Zacasna2 = null;
		Zacasna1 = Slovar.text.Split(';');
		Besede = new string[Zacasna1.Length];
		BesedePomoc = new string[Zacasna1.Length];
		Prikazana = new int[Zacasna1.Length];
		for (int a = 0; a < Zacasna1.Length; a++)
		{
			Zacasna2 = Zacasna1[a].Split(':');
			Besede[a] = Zacasna2[0];
			BesedePomoc[a] = Zacasna2[1];
			// Level 5 swaps every hint for one fixed message.
			if (Spr.Zahtevnost == 5)
			{
				BesedePomoc[a] = "Na tej stopnji ni namigov. Beseda je naključno prikazana iz naše baze več kot 4.000 različnih besed.";
			}
			Prikazana[a] = -20;
		}
	}
	
	public virtual void ReadFile(string FilePath)
	{
	}
	
	/// <summary>
	/// Draws at random until the candidate is at least 20 rounds old: with ZaporednaIgra 0 and
	/// initial -20 every word qualifies, while one picked in round 5 is skipped until round 25.
	/// </summary>
	public virtual string NajdiBesedo()
	{
		IzbranaBeseda = UnityEngine.Random.Range(0, Besede.Length);
		while (ZaporednaIgra - Prikazana[IzbranaBeseda] < 20)
		{
			IzbranaBeseda = UnityEngine.Random.Range(0, Besede.Length);
		}
		besedaIsciPomoc = BesedePomoc[IzbranaBeseda];
		Prikazana[IzbranaBeseda] = ZaporednaIgra;
		return Besede[IzbranaBeseda];
	}
	
	public virtual bool PreverilVse()
	{
		return false;
	}
	
	/// <summary>
	/// Flushes stored counters when the app quits.
	/// </summary>
	public virtual void OnApplicationQuit()
	{
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	public virtual void OnSubmitScore(bool result)
	{
		Debug.Log("GPGUI: OnSubmitScore: " + result);
	}
	
	public virtual void Main()
	{
	}
}
