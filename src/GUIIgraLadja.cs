/*
 * Runs a letter-guessing word game. Start loads the saved score, picks a word list by
 * Spr.Zahtevnost, splits it into words and hints, and passes a randomly chosen word to NovaBeseda.
 * DolociPostavi sizes the layout rectangles and fonts from the screen, and clones a 25-key letter
 * grid from the "Crka" object. Each key press reaches StisnjenaCrka, which marks matching
 * positions. A fully guessed word leads to PreveriCrke recording a win. A wrong letter goes to
 * Napaka, which advances the boat animation and ends the game as a loss on the seventh miss.
 */
using System;
using UnityEngine;

[Serializable]
public partial class GUIIgraLadja : MonoBehaviour
{
	public GUIIgraLadja() : base()
	{
	}

	public virtual void Start()
	{
		// One slot per entry of Crk; the grid built in DolociPostavi fills exactly 9 + 9 + 7 = 25
		// of them.
		this.CrkeVse = new UnityEngine.GameObject[25];
		this.Crk = new string[]{"A", "B", "C", "Č", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "R", "S", "Š", "T", "U", "V", "Z", "Ž"};
		this.besedaSpodaj = string.Empty;
		this.besedaZgoraj = string.Empty;
		this.GameOver = false;
		this.StIgerOglas = 1;
		this.ZaporednaIgra = 0;
		// score is a long, so it is cast back to int whenever it is written to PlayerPrefs.
		this.score = PreviewLabs.PlayerPrefs.GetInt("Score");
		this.orientacija = UnityEngine.Input.deviceOrientation;
		this.Spr = (Spremenljivke)UnityEngine.GameObject.Find("Spremenljivke").GetComponent(typeof(Spremenljivke));
		// Levels 1 to 4 each have their own list. Level 5, and any other value, uses Vse.
		if (this.Spr.Zahtevnost == 1)
		{
			this.Slovar = this.Pisatelji;
		}
		else if (this.Spr.Zahtevnost == 2)
		{
			this.Slovar = this.Vrhovi;
		}
		else if (this.Spr.Zahtevnost == 3)
		{
			this.Slovar = this.Filmi;
		}
		else if (this.Spr.Zahtevnost == 4)
		{
			this.Slovar = this.Obcine;
		}
		else if (this.Spr.Zahtevnost == 5)
		{
			this.Slovar = this.Vse;
		}
		else
		{
			this.Slovar = this.Vse;
		}
		// PreberiSlovar must run before NajdiBesedo, because it builds the Besede, BesedePomoc and
		// Prikazana arrays that NajdiBesedo indexes.
		this.PreberiSlovar();
		this.NovaBeseda(this.NajdiBesedo());
		if (this.Spr.Zvok)
		{
			this.audio.Play();
		}
		else
		{
			this.audio.Stop();
		}
	}

	/// <summary>
	/// Recomputes every size from Screen.width and Screen.height, so it depends on the current
	/// resolution. It also reads besedaIsci, or besedaZgoraj and besedaSpodaj, so a word must
	/// already be set.
	/// </summary>
	public virtual void DolociPostavi()
	{
		this.LandscapeOrient = UnityEngine.Screen.width > UnityEngine.Screen.height;
		int a;
		int b;
		// Nine keys per row share 80% of the width; for example, at a width of 900 px each key is
		// 80 px.
		this.VelikostGumba = 0.8f * UnityEngine.Screen.width / 9;
		this.ScoreRect.y = 0.05f * UnityEngine.Screen.height;
		this.ScoreRect.width = 2.07075f * this.VelikostGumba;
		this.ScoreRect.height = 0.75f * this.VelikostGumba;
		this.ScoreRect.x = 0.95f * UnityEngine.Screen.width - this.ScoreRect.width;
		this.Ban.height = 0.2f * UnityEngine.Screen.height;
		this.Ban.width = UnityEngine.Screen.height;
		this.Ban.x = 0.5f * (UnityEngine.Screen.width - this.Ban.width);
		this.Ban.y = 0.8f * UnityEngine.Screen.height;
		this.KonecIgre.height = 0.4f * UnityEngine.Screen.height;
		this.KonecIgre.width = 3f * this.KonecIgre.height;
		this.KonecIgre.x = 0.5f * (UnityEngine.Screen.width - this.KonecIgre.width);
		this.KonecIgre.y = 0.5f * UnityEngine.Screen.height;
		// Searched-word letters get 45% of the width divided by the letter count of the longer
		// line. For example, at a width of 900 a 10-letter word gives 40.5 px.
		if (this.DveVrstici)
		{
			if (this.besedaZgoraj.Length > this.besedaSpodaj.Length)
			{
				this.VelikostIskanje = 0.45f * UnityEngine.Screen.width / this.besedaZgoraj.Length;
			}
			else
			{
				this.VelikostIskanje = 0.45f * UnityEngine.Screen.width / this.besedaSpodaj.Length;
			}
		}
		else
		{
			this.VelikostIskanje = 0.45f * UnityEngine.Screen.width / this.besedaIsci.Length;
		}
		// The letter size is capped at the key size. Fonts are rescaled only when the size is not
		// capped: 64 × 40.5 / 80 = 32.4, which becomes 32.
		if (!(this.VelikostIskanje <= this.VelikostGumba))
		{
			this.VelikostIskanje = this.VelikostGumba;
		}
		else
		{
			this.Stil.fontSize = (int)(64f * this.VelikostIskanje / this.VelikostGumba);
			this.StilRdec.fontSize = (int)(64f * this.VelikostIskanje / this.VelikostGumba);
		}
		this.StilGumb.fontSize = (int)(0.048f * UnityEngine.Screen.height);
		this.StilNamig.fontSize = (int)(0.03f * UnityEngine.Screen.height);
		// GameObject.Find does not return inactive objects. Once the template is deactivated
		// below, later calls skip the cloning and only relabel the existing keys.
		if (UnityEngine.GameObject.Find("Crka"))
		{
			// pixelInset is a Rect struct, so each change is made on a copy and written back. The
			// inset is offset by half the key size so the texture is centred on its position.
			UnityEngine.Rect okvir = UnityEngine.GameObject.Find("Crka").guiTexture.pixelInset;
			okvir.width = this.VelikostGumba;
			UnityEngine.GameObject.Find("Crka").guiTexture.pixelInset = okvir;
			okvir = UnityEngine.GameObject.Find("Crka").guiTexture.pixelInset;
			okvir.height = this.VelikostGumba;
			UnityEngine.GameObject.Find("Crka").guiTexture.pixelInset = okvir;
			okvir = UnityEngine.GameObject.Find("Crka").guiTexture.pixelInset;
			okvir.x = -0.5f * this.VelikostGumba;
			UnityEngine.GameObject.Find("Crka").guiTexture.pixelInset = okvir;
			okvir = UnityEngine.GameObject.Find("Crka").guiTexture.pixelInset;
			okvir.y = -0.5f * this.VelikostGumba;
			UnityEngine.GameObject.Find("Crka").guiTexture.pixelInset = okvir;
			UnityEngine.GameObject.Find("CrkaAB").guiText.fontSize = (int)(this.VelikostGumba / 2f);
			// Scales from Stil1's current fontSize, so each pass through this branch multiplies
			// the existing value again.
			this.Stil1.fontSize = (int)(0.55f * (this.VelikostGumba * this.Stil1.fontSize / 64f));
			a = 1;
			while (a < 4)
			{
				b = 0;
				while (b < 9)
				{
					// Row 3 keeps only b = 0 to 6, giving seven keys. Indexes run 0–8, 9–17 and
					// 18–24 via (a - 1) * 9 + b.
					if (a < 3 || b < 7)
					{
						this.CrkeVse[((a - 1) * 9) + b] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.GameObject.Find("Crka"));
						UnityEngine.Vector3 position = this.CrkeVse[((a - 1) * 9) + b].transform.position;
						// Positions are viewport fractions: rows sit at y = 0.4, 0.25 and 0.1.
						position.y = 0.4f - (0.15f * (a - 1));
						this.CrkeVse[((a - 1) * 9) + b].transform.position = position;
						if (a == 3)
						{
							position = this.CrkeVse[((a - 1) * 9) + b].transform.position;
							// Row 3 is shifted one column right (x = 0.2 to 0.8), which centres
							// its seven keys under the nine-key rows (x = 0.1 to 0.9).
							position.x = 0.1f * (b + 2);
							this.CrkeVse[((a - 1) * 9) + b].transform.position = position;
						}
						else
						{
							position = this.CrkeVse[((a - 1) * 9) + b].transform.position;
							position.x = 0.1f * (b + 1);
							this.CrkeVse[((a - 1) * 9) + b].transform.position = position;
						}
					}
					b++;
				}
				a++;
			}
			// The template is hidden so only the clones remain visible.
			UnityEngine.GameObject.Find("Crka").SetActive(false);
		}
		a = 0;
		// Labels each clone's child text in Crk order, so key 0 shows "A" and key 24 shows "Ž".
		while (a < 25)
		{
			this.CrkeVse[a].transform.GetChild(0).guiText.text = this.Crk[a];
			a++;
		}
	}

	/// <summary>
	/// Returns true when s matches the first character of no Crk entry, and false as soon as a
	/// match is found. Each Crk entry is one character, so this compares whole letters.
	/// </summary>
	public virtual bool NiAbeceda(char s)
	{
		int i = 0;
		while (true)
		{
			if (i < this.Crk.Length)
			{
				if (this.Crk[i][0] == s)
				{
					break;
				}
				i++;
				continue;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Ignored once GameOver is set. A hit marks every position holding that letter: pressing "A"
	/// on "ANA" sets CrkeUgan[0] and CrkeUgan[2].
	/// </summary>
	public virtual void StisnjenaCrka(string CrkaSt)
	{
		if (!this.GameOver)
		{
			// besedaIsci and Crke are expected to hold the same letters. Contains decides hit or
			// miss, and the loop then matches against Crke position by position.
			this.NaselCrko = this.besedaIsci.Contains(CrkaSt);
			int i;
			if (this.NaselCrko)
			{
				i = 0;
				while (i < this.Crke.Length)
				{
					if (this.Crke[i] == CrkaSt[0])
					{
						this.CrkeUgan[i] = true;
					}
					i++;
				}
				this.PreveriCrke();
			}
			else
			{
				this.Napaka();
			}
		}
	}

	/// <summary>
	/// The word counts as solved only when every CrkeUgan entry is true; an empty Crke also counts
	/// as solved.
	/// </summary>
	public virtual void PreveriCrke()
	{
		bool uganil = true;
		int i = 0;
		while (i < this.Crke.Length)
		{
			if (!this.CrkeUgan[i])
			{
				uganil = false;
			}
			i++;
		}
		if (uganil)
		{
			this.GameOver = true;
			this.Zmagal = true;
			this.score++;
			PreviewLabs.PlayerPrefs.SetInt("Score", (int)this.score);
			PreviewLabs.PlayerPrefs.SetInt("Zmage", PreviewLabs.PlayerPrefs.GetInt("Zmage") + 1);
			// "Zap" grows by one per win and is set to 0 on a loss in Napaka. "ZapMax" keeps the
			// largest value "Zap" has reached.
			PreviewLabs.PlayerPrefs.SetInt("Zap", PreviewLabs.PlayerPrefs.GetInt("Zap") + 1);
			if (PreviewLabs.PlayerPrefs.GetInt("Zap") > PreviewLabs.PlayerPrefs.GetInt("ZapMax"))
			{
				PreviewLabs.PlayerPrefs.SetInt("ZapMax", PreviewLabs.PlayerPrefs.GetInt("Zap"));
			}
			// Flushing right after the updates writes them to storage before any later code runs.
			PreviewLabs.PlayerPrefs.Flush();
			// PosScore is indexed by Zahtevnost - 1, so level 1 uses slot 0.
			this.Spr.PosScore[this.Spr.Zahtevnost - 1] = this.Spr.PosScore[this.Spr.Zahtevnost - 1] + 1;
			this.Spr.PreveriAchivement(this.score, this.Spr.Zahtevnost);
			if (this.Spr.prijavljen)
			{
				this.Spr.PosljiScore(this.score);
			}
			// Counts finished games, both wins and losses, and wraps to 0 on reaching 5. Starting
			// from 1, the fourth finished game makes it 5 and resets it to 0.
			this.StIgerOglas++;
			if (this.StIgerOglas >= 5)
			{
				this.StIgerOglas = 0;
			}
		}
	}

	/// <summary>
	/// napake is never reset in this method. Each call moves to the next case, and calls after the
	/// seventh match no case and change nothing else.
	/// </summary>
	public virtual void Napaka()
	{
		this.napake++;
		// Every case stops the five fountain emitters, then plays BoatAnim forward from a start
		// time that grows with the number of misses.
		switch (this.napake)
		{
		case 1:
			UnityEngine.GameObject.Find("Water Fountain1").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain2").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain3").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain4").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain5").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].time = 0.09f;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].speed = 1f;
			UnityEngine.GameObject.Find("Top").animation.Play();
			break;
		case 2:
			UnityEngine.GameObject.Find("Water Fountain1").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain2").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain3").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain4").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain5").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].time = 1.68f;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].speed = 1f;
			UnityEngine.GameObject.Find("Top").animation.Play();
			break;
		case 3:
			UnityEngine.GameObject.Find("Water Fountain1").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain2").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain3").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain4").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain5").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].time = 4f;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].speed = 1f;
			UnityEngine.GameObject.Find("Top").animation.Play();
			break;
		case 4:
			UnityEngine.GameObject.Find("Water Fountain1").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain2").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain3").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain4").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain5").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].time = 5.5f;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].speed = 1f;
			UnityEngine.GameObject.Find("Top").animation.Play();
			break;
		case 5:
			UnityEngine.GameObject.Find("Water Fountain1").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain2").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain3").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain4").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain5").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].time = 6.5f;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].speed = 1f;
			UnityEngine.GameObject.Find("Top").animation.Play();
			break;
		case 6:
			UnityEngine.GameObject.Find("Water Fountain1").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain2").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain3").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain4").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain5").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].time = 7.25f;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].speed = 1f;
			UnityEngine.GameObject.Find("Top").animation.Play();
			break;
		case 7:
			UnityEngine.GameObject.Find("Water Fountain1").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain2").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain3").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain4").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Water Fountain5").particleEmitter.emit = false;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].time = 8f;
			UnityEngine.GameObject.Find("Top").animation["BoatAnim"].speed = 1f;
			UnityEngine.GameObject.Find("Top").animation.Play();
			this.StIgerOglas++;
			if (this.StIgerOglas >= 5)
			{
				this.StIgerOglas = 0;
			}
			// The seventh miss ends the game as a loss: it counts a loss in "Zgube", resets "Zap"
			// to 0 and flushes.
			this.GameOver = true;
			this.Zmagal = false;
			PreviewLabs.PlayerPrefs.SetInt("Zgube", PreviewLabs.PlayerPrefs.GetInt("Zgube") + 1);
			PreviewLabs.PlayerPrefs.SetInt("Zap", 0);
			PreviewLabs.PlayerPrefs.Flush();
			break;
		}
	}

	/// <summary>
	/// Expects Slovar text shaped as "word:hint;word:hint". Each ';'-separated entry must contain a
	/// ':', otherwise deli[1] throws. An empty entry, such as one after a trailing ';', also needs
	/// a ':'.
	/// </summary>
	public virtual void PreberiSlovar()
	{
		string[] vnosi = null;
		string[] deli = null;
		vnosi = this.Slovar.text.Split(';');
		this.Besede = new string[vnosi.Length];
		this.BesedePomoc = new string[vnosi.Length];
		this.Prikazana = new int[vnosi.Length];
		for (int i = 0; i < vnosi.Length; i++)
		{
			deli = vnosi[i].Split(':');
			this.Besede[i] = deli[0];
			this.BesedePomoc[i] = deli[1];
			// On level 5 every hint is replaced by the same fixed message.
			if (this.Spr.Zahtevnost == 5)
			{
				this.BesedePomoc[i] = "Na tej stopnji ni namigov. Beseda je naključno prikazana iz naše baze več kot 4.000 različnih besed.";
			}
			// -20 makes every word eligible for NajdiBesedo while ZaporednaIgra is 0, because 0 -
			// (-20) = 20.
			this.Prikazana[i] = -20;
		}
	}

	public virtual void ReadFile(string FilePath)
	{
	}

	/// <summary>
	/// Keeps drawing random indexes until one was last shown at least 20 games ago by
	/// ZaporednaIgra. The loop stops only once such a word exists. It stores that word's hint in
	/// besedaIsciPomoc and stamps it with the current ZaporednaIgra.
	/// </summary>
	public virtual string NajdiBesedo()
	{
		this.IzbranaBeseda = UnityEngine.Random.Range(0, this.Besede.Length);
		while (this.ZaporednaIgra - this.Prikazana[this.IzbranaBeseda] < 20)
		{
			this.IzbranaBeseda = UnityEngine.Random.Range(0, this.Besede.Length);
		}
		this.besedaIsciPomoc = this.BesedePomoc[this.IzbranaBeseda];
		this.Prikazana[this.IzbranaBeseda] = this.ZaporednaIgra;
		return this.Besede[this.IzbranaBeseda];
	}

	public virtual bool PreverilVse()
	{
		return false;
	}

	/// <summary>
	/// Flushes on exit so that any PlayerPrefs changes not yet written are stored.
	/// </summary>
	public virtual void OnApplicationQuit()
	{
		PreviewLabs.PlayerPrefs.Flush();
	}

	public virtual void OnSubmitScore(bool result)
	{
		UnityEngine.Debug.Log("GPGUI: OnSubmitScore: " + result);
	}

	public virtual void Main()
	{
	}

	private PreviewLabs.PlayerPrefs PPrefas;

	private long score;

	private float VelikostGumba;

	private float VelikostIskanje;

	private bool LandscapeOrient;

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
	/// Holds the 25 cloned letter keys created in DolociPostavi.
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

	/// <summary>
	/// Parallel arrays: CrkeUgan[i] records whether the letter Crke[i] has been guessed.
	/// </summary>
	private char[] Crke;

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
	/// For each word, the ZaporednaIgra value when it was last chosen.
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
	/// Counter cycled by PreveriCrke and Napaka, running from 0 up to 4.
	/// </summary>
	private int StIgerOglas;

	private bool KazemNamig;

	private float SirinaNamig;

	private float VisinaNamig;

	private int ZaporednaIgra;

	private PlayHaven.PlayHavenContentRequester ZahtevaReklame;
}
