using System;
using UnityEngine;

public partial class GUIIgra : MonoBehaviour
{
	/// <summary>
	/// Starts a round on beseda: the gallows back to the start, the letters hidden but for the
	/// spaces, and all 25 letter buttons shown again, since a press hides its button.
	/// </summary>
	public virtual void NovaBeseda(string beseda)
	{
		// The letter buttons send capitals.
		besedaIsci = beseda.ToUpper();
		Crke = besedaIsci.ToCharArray();
		CrkeUgan = new bool[Crke.Length];
		for (int i = 0; i < Crke.Length; i++)
		{
			// What is no letter, a space, shows from the start.
			CrkeUgan[i] = NiAbeceda(Crke[i]);
		}
		napake = 0;
		GameOver = false;
		Zmagal = false;
		KazemNamig = false;
		// A word with a space splits into two rows at the space nearest its middle.
		DveVrstici = besedaIsci.Contains(" ");
		besedaZgoraj = besedaIsci;
		besedaSpodaj = string.Empty;
		if (DveVrstici)
		{
			int presledek = besedaIsci.IndexOf(' ');
			for (int i = presledek; i < besedaIsci.Length; i++)
			{
				if (besedaIsci[i] == ' ' && Math.Abs(2 * i - besedaIsci.Length) < Math.Abs(2 * presledek - besedaIsci.Length))
				{
					presledek = i;
				}
			}
			besedaZgoraj = besedaIsci.Substring(0, presledek);
			besedaSpodaj = besedaIsci.Substring(presledek + 1);
		}
		// Rewinding ObesiToon to 0 shows the empty gallows; Napaka later jumps to fixed times in
		// the same clip.
		GameObject.Find("Vislice").animation["ObesiToon"].time = 0f;
		GameObject.Find("Vislice").animation["ObesiToon"].speed = 1f;
		GameObject.Find("Vislice").animation.Play();
		GameObject.Find("Precka1").renderer.enabled = false;
		GameObject.Find("PreckaSpodnja").renderer.enabled = false;
		GameObject.Find("Sod").renderer.enabled = false;
		GameObject.Find("Spaga").renderer.enabled = false;
		DolociPostavi();
		for (int a = 0; a < 25; a++)
		{
			CrkeVse[a].guiTexture.enabled = true;
			CrkeVse[a].transform.GetChild(0).guiText.enabled = true;
		}
	}
	
	/// <summary>
	/// Draws the round: the coins, the way back to the menu, the word, the hint and, once the round
	/// is over, its message with the button for the next word.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.DrawTexture(ScoreRect, OzadjeScore, ScaleMode.StretchToFill, true, 0);
		GUI.Label(new Rect(ScoreRect.x + 0.33f * ScoreRect.width, ScoreRect.y, 0.67f * ScoreRect.width, ScoreRect.height), score.ToString(), Stil1);
		if (GUI.Button(new Rect(ScoreRect.y, ScoreRect.y, ScoreRect.width, ScoreRect.height), OzadjeBack, Stil))
		{
			Application.LoadLevel("Inicializacija");
		}
		if (GUI.Button(new Rect(ScoreRect.y, ScoreRect.y + 1.05f * ScoreRect.height, ScoreRect.height, ScoreRect.height), Namig, Stil))
		{
			KazemNamig = !KazemNamig;
		}
		RisiVrsto(besedaZgoraj, 0, ScoreRect.y);
		if (DveVrstici)
		{
			// The second row starts after the space, one index past the first row.
			RisiVrsto(besedaSpodaj, besedaZgoraj.Length + 1, ScoreRect.y + 1.1f * VelikostIskanje);
		}
		if (KazemNamig)
		{
			Rect okvir = new Rect(0.2f * Screen.width, 0.4f * Screen.height, 0.6f * Screen.width, 0.12f * Screen.height);
			GUI.DrawTexture(okvir, NamigOzadje, ScaleMode.StretchToFill);
			GUI.Label(okvir, besedaIsciPomoc, StilNamig);
		}
		if (GameOver)
		{
			GUI.DrawTexture(KonecIgre, OzadjeKonec, ScaleMode.StretchToFill, true, 0);
			GUI.Label(new Rect(KonecIgre.x + 0.1f * KonecIgre.width, KonecIgre.y + 0.2f * KonecIgre.height, 0.8f * KonecIgre.width, 0.3f * KonecIgre.height), Zmagal ? "Bravo, besedo ste uganili!" : "Žal besede niste uganili.", StilSporocilo);
			if (GUI.Button(new Rect(0.5f * (Screen.width - 0.4f * Screen.height), KonecIgre.y + 0.5f * KonecIgre.height, 0.4f * Screen.height, 0.1f * Screen.height), "Nova beseda", StilGumb))
			{
				ZaporednaIgra++;
				NovaBeseda(NajdiBesedo());
			}
		}
	}
	
	/// <summary>
	/// One row of the word, centred, a tile of VelikostIskanje a letter; zacetek is the index of
	/// the row's first letter in Crke. A letter not guessed is blank, or red once the round is lost.
	/// </summary>
	private void RisiVrsto(string vrsta, int zacetek, float y)
	{
		float x = 0.5f * (Screen.width - vrsta.Length * VelikostIskanje);
		for (int i = 0; i < vrsta.Length; i++)
		{
			if (vrsta[i] != ' ')
			{
				Rect polje = new Rect(x + i * VelikostIskanje, y, VelikostIskanje, VelikostIskanje);
				GUI.DrawTexture(polje, OzadjeIskanje, ScaleMode.StretchToFill);
				if (CrkeUgan[zacetek + i])
				{
					GUI.Label(polje, vrsta[i].ToString(), Stil);
				}
				else if (GameOver)
				{
					GUI.Label(polje, vrsta[i].ToString(), StilRdec);
				}
			}
		}
	}
}
