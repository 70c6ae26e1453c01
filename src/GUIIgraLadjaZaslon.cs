using System;
using UnityEngine;

public partial class GUIIgraLadja : MonoBehaviour
{
	/// <summary>
	/// Starts a round on beseda: the boat back to the start, the letters hidden but for the
	/// spaces, and all 25 letter buttons shown again, since a press hides its button.
	/// </summary>
	public virtual void NovaBeseda(string beseda)
	{
		// The letter buttons send capitals.
		this.besedaIsci = beseda.ToUpper();
		this.Crke = this.besedaIsci.ToCharArray();
		this.CrkeUgan = new bool[this.Crke.Length];
		for (int i = 0; i < this.Crke.Length; i++)
		{
			// What is no letter, a space, shows from the start.
			this.CrkeUgan[i] = this.NiAbeceda(this.Crke[i]);
		}
		this.napake = 0;
		this.GameOver = false;
		this.Zmagal = false;
		this.KazemNamig = false;
		// A word with a space splits into two rows at the space nearest its middle.
		this.DveVrstici = this.besedaIsci.Contains(" ");
		this.besedaZgoraj = this.besedaIsci;
		this.besedaSpodaj = string.Empty;
		if (this.DveVrstici)
		{
			int presledek = this.besedaIsci.IndexOf(' ');
			for (int i = presledek; i < this.besedaIsci.Length; i++)
			{
				if (this.besedaIsci[i] == ' ' && System.Math.Abs(2 * i - this.besedaIsci.Length) < System.Math.Abs(2 * presledek - this.besedaIsci.Length))
				{
					presledek = i;
				}
			}
			this.besedaZgoraj = this.besedaIsci.Substring(0, presledek);
			this.besedaSpodaj = this.besedaIsci.Substring(presledek + 1);
		}
		// Freezes the boat at the start of its animation; each wrong guess in Napaka jumps it
		// further along the timeline.
		UnityEngine.GameObject.Find("Top").animation["BoatAnim"].time = 0f;
		UnityEngine.GameObject.Find("Top").animation["BoatAnim"].speed = 0f;
		UnityEngine.GameObject.Find("Top").animation.Play();
		UnityEngine.GameObject.Find("Water Fountain1").particleEmitter.emit = false;
		UnityEngine.GameObject.Find("Water Fountain2").particleEmitter.emit = false;
		UnityEngine.GameObject.Find("Water Fountain3").particleEmitter.emit = false;
		UnityEngine.GameObject.Find("Water Fountain4").particleEmitter.emit = false;
		UnityEngine.GameObject.Find("Water Fountain5").particleEmitter.emit = false;
		this.DolociPostavi();
		for (int a = 0; a < 25; a++)
		{
			this.CrkeVse[a].guiTexture.enabled = true;
			this.CrkeVse[a].transform.GetChild(0).guiText.enabled = true;
		}
	}
	
	/// <summary>
	/// Draws the round: the coins, the way back to the menu, the word, the hint and, once the round
	/// is over, its message with the button for the next word.
	/// </summary>
	public virtual void OnGUI()
	{
		UnityEngine.GUI.DrawTexture(this.ScoreRect, this.OzadjeScore, UnityEngine.ScaleMode.StretchToFill, true, 0);
		UnityEngine.GUI.Label(new UnityEngine.Rect(this.ScoreRect.x + 0.33f * this.ScoreRect.width, this.ScoreRect.y, 0.67f * this.ScoreRect.width, this.ScoreRect.height), this.score.ToString(), this.Stil1);
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.ScoreRect.y, this.ScoreRect.y, this.ScoreRect.width, this.ScoreRect.height), this.OzadjeBack, this.Stil))
		{
			UnityEngine.Application.LoadLevel("Inicializacija");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.ScoreRect.y, this.ScoreRect.y + 1.05f * this.ScoreRect.height, this.ScoreRect.height, this.ScoreRect.height), this.Namig, this.Stil))
		{
			this.KazemNamig = !this.KazemNamig;
		}
		this.RisiVrsto(this.besedaZgoraj, 0, this.ScoreRect.y);
		if (this.DveVrstici)
		{
			// The second row starts after the space, one index past the first row.
			this.RisiVrsto(this.besedaSpodaj, this.besedaZgoraj.Length + 1, this.ScoreRect.y + 1.1f * this.VelikostIskanje);
		}
		if (this.KazemNamig)
		{
			UnityEngine.Rect okvir = new UnityEngine.Rect(0.2f * UnityEngine.Screen.width, 0.4f * UnityEngine.Screen.height, 0.6f * UnityEngine.Screen.width, 0.12f * UnityEngine.Screen.height);
			UnityEngine.GUI.DrawTexture(okvir, this.NamigOzadje, UnityEngine.ScaleMode.StretchToFill);
			UnityEngine.GUI.Label(okvir, this.besedaIsciPomoc, this.StilNamig);
		}
		if (this.GameOver)
		{
			UnityEngine.GUI.DrawTexture(this.KonecIgre, this.OzadjeKonec, UnityEngine.ScaleMode.StretchToFill, true, 0);
			UnityEngine.GUI.Label(new UnityEngine.Rect(this.KonecIgre.x + 0.1f * this.KonecIgre.width, this.KonecIgre.y + 0.2f * this.KonecIgre.height, 0.8f * this.KonecIgre.width, 0.3f * this.KonecIgre.height), this.Zmagal ? "Bravo, besedo ste uganili!" : "Žal besede niste uganili.", this.StilSporocilo);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(0.5f * (UnityEngine.Screen.width - 0.4f * UnityEngine.Screen.height), this.KonecIgre.y + 0.5f * this.KonecIgre.height, 0.4f * UnityEngine.Screen.height, 0.1f * UnityEngine.Screen.height), "Nova beseda", this.StilGumb))
			{
				this.ZaporednaIgra++;
				this.NovaBeseda(this.NajdiBesedo());
			}
		}
	}
	
	/// <summary>
	/// One row of the word, centred, a tile of VelikostIskanje a letter; zacetek is the index of
	/// the row's first letter in Crke. A letter not guessed is blank, or red once the round is lost.
	/// </summary>
	private void RisiVrsto(string vrsta, int zacetek, float y)
	{
		float x = 0.5f * (UnityEngine.Screen.width - vrsta.Length * this.VelikostIskanje);
		for (int i = 0; i < vrsta.Length; i++)
		{
			if (vrsta[i] != ' ')
			{
				UnityEngine.Rect polje = new UnityEngine.Rect(x + i * this.VelikostIskanje, y, this.VelikostIskanje, this.VelikostIskanje);
				UnityEngine.GUI.DrawTexture(polje, this.OzadjeIskanje, UnityEngine.ScaleMode.StretchToFill);
				if (this.CrkeUgan[zacetek + i])
				{
					UnityEngine.GUI.Label(polje, vrsta[i].ToString(), this.Stil);
				}
				else if (this.GameOver)
				{
					UnityEngine.GUI.Label(polje, vrsta[i].ToString(), this.StilRdec);
				}
			}
		}
	}
}
