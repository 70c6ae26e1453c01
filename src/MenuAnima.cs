/*
 * Runs a menu screen. Start reads the stored score, hides the chain objects of levels that are
 * already unlocked, and sizes the GUI styles and rectangles to the screen. OnTap and OnGUI share
 * three flags that choose which overlay OnGUI draws: IdiNaLevel for the topic picker,
 * KazemStatistiko for statistics and Odklepam for the unlock dialog. A fourth flag, RavnoOdklenil,
 * makes the next tap check skip one tap, so a tap that opens or closes a panel does nothing else.
 * OnGUI also draws the score box and the side buttons.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

[System.Serializable]
public class MenuAnima : MonoBehaviour {
	public string testLeaderBoard;
	PreviewLabs.PlayerPrefs PPrefas;

	/// <summary>
	/// Read once in Start. The unlock dialog compares this copy against its thresholds, while the
	/// score label rereads the stored value every frame.
	/// </summary>
	long score;
	float angle;
	
	public Texture OzadjeScore, GumbNastavitve, GumbStatistika, GumbLestvica, GumbDosezki, GumbReklame, OzadjeIzbira, OzadjeKonec;
	Rect KonecIgre;
	Rect ScoreRect;
	public GUIStyle Stil, StilNapis, Stil1, StilStatistika, StilStatistikaLev, StilButton, StilGumb, StilSporocilo;
	float PrikazAn;
	float IkonaVelikost;
	string text;
	/// <summary>
	/// True while the unlock dialog is shown. OnTap sets it for a locked cube, and the dialog's
	/// buttons clear it.
	/// </summary>
	public bool Odklepam;
	/// <summary>
	/// True while the topic picker is shown. Its buttons load scene IzbralLevel.
	/// </summary>
	public bool IdiNaLevel;
	/// <summary>
	/// Acts as a one-shot skip. Each check in OnTap that finds it true clears it and ignores that
	/// tap.
	/// </summary>
	public bool RavnoOdklenil;
	/// <summary>
	/// Set to scene index 2, 3 or 4 from the tapped cube. In the unlock dialog, 3 requires 30 and 4
	/// requires 60.
	/// </summary>
	int IzbralLevel;
	/// <summary>
	/// Row height for the panels: the space of 0.8 screen heights, minus 1.5 score box heights,
	/// split into six rows. On a 1280x720 screen the score box is 85.3 high, so a row is (576 -
	/// 128) / 6 = 74.7.
	/// </summary>
	float VelGumbLaveli;
	public bool KazemStatistiko;
	
	
	//Spremenljivke
	Spremenljivke Spr;
	public Texture MailIkona, SMSIkona, FacebookIkona, TwitterIkona, LestvicaIkona, gplusIkona, SlikaPost, PrikaziLeaderbord;
	
	Rect kvadarat;
	



private PlayHaven.PlayHavenContentRequester ZahtevaReklame;

	
	
	public virtual void Start ()
	{
		Odklepam = false;
		IdiNaLevel = false;
		
		score = PreviewLabs.PlayerPrefs.GetInt("Score");
		
		// A stored true for the level's key hides the matching chain, so a level unlocked earlier
		// shows as open.
		if (PreviewLabs.PlayerPrefs.GetBool("2Level"))
			GameObject.Find("Veriga2").renderer.enabled = false;
		
		if (PreviewLabs.PlayerPrefs.GetBool("3Level"))
			GameObject.Find("Veriga3").renderer.enabled = false;
			

		
		// Starts at size 100 and shrinks one step at a time until the title fits in 40% of the
		// screen width.
		Stil.fontSize = 100;
		
		while (Stil.CalcSize(new GUIContent("VISLICE")).x > 0.4f * Screen.width)
			Stil.fontSize = Stil.fontSize - 1;
		
		StilNapis.fontSize = (int)(0.7f * Stil.fontSize);
		
		// The score box sits 5% from the top and ends at 95% of the width. It is about 2.76 times
		// as wide as high. At width 1280 it is 235.6 by 85.3, with x = 980.4.
		ScoreRect.y = 0.05f * Screen.height;
		ScoreRect.width = 1.6566f * Screen.width / 9;
		ScoreRect.height = 0.6f * Screen.width / 9;
		ScoreRect.x = 0.95f * Screen.width - ScoreRect.width;
		
		// The dialog box is three times as wide as it is high and centred horizontally. At height
		// 720 it is 864 by 288. If it is wider than the screen, x turns negative.
		KonecIgre.height = 0.4f * Screen.height;
		KonecIgre.width = 3 * KonecIgre.height;
		KonecIgre.x = 0.5f * (Screen.width - KonecIgre.width);
		KonecIgre.y = 0.4f * Screen.height;
		

		if (Screen.width < Screen.height)
			((TextMesh)GameObject.Find("Napis").GetComponent(typeof(TextMesh))).fontSize = 32;
		else
			((TextMesh)GameObject.Find("Napis").GetComponent(typeof(TextMesh))).fontSize = 64;
			
		PrikazAn = 0f;
		IzbralLevel = 0;
		RavnoOdklenil = false;
		
		// Derived fonts scale with the score box height, so they follow the screen width.
		Stil1.fontSize = (int)(0.75f * ScoreRect.height);
		StilStatistika.fontSize = (int)(0.7f * Stil1.fontSize);
		StilStatistikaLev.fontSize = (int)(0.7f * Stil1.fontSize);
		StilSporocilo.fontSize = (int)(0.7f * Stil1.fontSize);
		
		IkonaVelikost = ScoreRect.height;
		
		//Spremenljivke
		Spr = (Spremenljivke)GameObject.Find("Spremenljivke").GetComponent(typeof(Spremenljivke));
		VelGumbLaveli = (0.8f * Screen.height - 1.5f * ScoreRect.height) / 6;
		StilButton.fontSize = (int)(0.48f * VelGumbLaveli);
		StilGumb.fontSize = (int)(0.48f * VelGumbLaveli);
		
		// Sends the stored score only when Spr.prijavljen is true.
		if (Spr.prijavljen)
			Spr.PosljiScore(score);
	}
	
	public virtual void OnEnable()
	{}

	public virtual void OnDisable()
	{}
	
	/// <summary>
	/// Setting speed to 0 freezes the AnimacijaLeveli clip at its current time.
	/// </summary>
	public virtual void Ustavi()
	{
		this.animation["AnimacijaLeveli"].speed = 0;
	}
	
		
	public virtual void OnTap(TapGesture gesture)
	{
		Vector2 fingerPos = gesture.Position;
			
		// A tap outside the centred square closes the picker. The square matches the group OnGUI
		// draws.
		if (IdiNaLevel)
		{
			if (RavnoOdklenil)
				RavnoOdklenil = false;
			else
			{
				kvadarat = new Rect (0.5f * (Screen.width - 0.9f * Screen.height), 0.05f * Screen.height, 0.9f * Screen.height, 0.9f * Screen.height);
				
			    if(!kvadarat.Contains(fingerPos))
				{
					IdiNaLevel = false;
					// Set when the tap lies on a cube, so the cube check below skips this same tap.
					RavnoOdklenil = (gesture.Selection != null);
				}
			}
		}
		
		// Unlike the picker, this sets RavnoOdklenil every time it closes. If the tap hit no cube,
		// the flag stays set and the next tap that reaches a check is skipped.
		if (KazemStatistiko)
		{
			if (RavnoOdklenil)
				RavnoOdklenil = false;
			else
			{
				kvadarat = new Rect (0.5f * (Screen.width - 0.9f * Screen.height), 0.05f * Screen.height, 0.9f * Screen.height, 0.9f * Screen.height);
				
			    if(!kvadarat.Contains(fingerPos))
				{
					KazemStatistiko = false;
					RavnoOdklenil = true;
				}
			}
		}
		
	    // A cube opens something only while no panel or dialog is open.
	    if ((gesture.Selection != null) && (!Odklepam) && (!IdiNaLevel) && (!KazemStatistiko))
 	    {
			if (RavnoOdklenil)
				RavnoOdklenil = false;
			else
			{
				//Level 2
				if (gesture.Selection.name == "Cube1")
				{
					Odklepam = false;
					IdiNaLevel = true;
					IzbralLevel = 2;
				}
			
				//Level 3
				if (gesture.Selection.name == "Cube2")
				{
					// Cube2 needs the "2Level" flag; without it, the unlock dialog opens for scene
					// 3. Cube3 works the same with "3Level" and scene 4.
					if (!PreviewLabs.PlayerPrefs.GetBool("2Level"))
					{
						Odklepam = true;
						IdiNaLevel = false;
						IzbralLevel = 3;
					}
					else
					{
						Odklepam = false;
						IdiNaLevel = true;
						IzbralLevel = 3;
					}
				}
			
				//Level 4
				if (gesture.Selection.name == "Cube3")
				{
					if (!PreviewLabs.PlayerPrefs.GetBool("3Level"))
					{
						Odklepam = true;
						IdiNaLevel = false;
						IzbralLevel = 4;
					}
					else
					{
						Odklepam = false;
						IdiNaLevel = true;
						IzbralLevel = 4;
					}
				}
			}
    	}
    }
	
	/// <summary>
	/// Waits two seconds, then prefetches. Any exception, such as the object missing so that
	/// GetComponent runs on null, is swallowed.
	/// </summary>
	public virtual IEnumerator DobiReklamo()
	{
		yield return new WaitForSeconds(2);
		
		try{
			ZahtevaReklame = (PlayHaven.PlayHavenContentRequester)GameObject.Find("PlayHavenContentRequester").GetComponent(typeof(PlayHaven.PlayHavenContentRequester));
			ZahtevaReklame.PreFetch();
		}catch(System.Exception) { }
	}
	
    /// <summary>
    /// Immediate-mode GUI that runs each frame. Later blocks draw on top of earlier ones, so the
    /// unlock dialog is drawn last.
    /// </summary>
    public virtual void OnGUI ()
    {
		//Score
		GUI.Label (new Rect(0.1f * Screen.width, ScoreRect.y, 0.8f * Screen.width, ScoreRect.height), "VISLICE", Stil);
		
		GUI.DrawTexture (ScoreRect, OzadjeScore, ScaleMode.StretchToFill, true, 0);
		// The number starts a third of the way into the score box and fills the remaining two
		// thirds.
		GUI.Label (new Rect(ScoreRect.x + 0.33f * ScoreRect.width, ScoreRect.y, 0.67f * ScoreRect.width, ScoreRect.height), PreviewLabs.PlayerPrefs.GetInt("Score").ToString(), Stil1);
		
		if (GUI.Button (new Rect (ScoreRect.x, ScoreRect.y + 1.05f * ScoreRect.height, ScoreRect.width, ScoreRect.height), GumbNastavitve, Stil))
		{
			Application.LoadLevel("Nastavitve");
		}
		
		// Requests content now, then starts the delayed prefetch. Either step failing is ignored.
		if (GUI.Button (new Rect (ScoreRect.x, ScoreRect.y + 2.1f * ScoreRect.height, ScoreRect.width, ScoreRect.height), GumbReklame, Stil))
 		{
			try{
				ZahtevaReklame = (PlayHaven.PlayHavenContentRequester)GameObject.Find("PlayHavenContentRequester").GetComponent(typeof(PlayHaven.PlayHavenContentRequester));
				ZahtevaReklame.Request();
			
				StartCoroutine(DobiReklamo());
			}catch(System.Exception) { }
		}
		
		// x uses ScoreRect.y, so the left column of buttons is inset by the same margin as the
		// top.
		if (GUI.Button (new Rect (ScoreRect.y, ScoreRect.y, ScoreRect.width, ScoreRect.height), GumbStatistika, Stil))
		{
			KazemStatistiko = true;
			// Set so that, if OnTap sees this same touch, it is skipped instead of closing the
			// panel at once, because the button lies outside the panel square.
			RavnoOdklenil = true;
		}

		//Google lestvica in dosežki
		if (Spr.prijavljen)
		{
			if (GUI.Button (new Rect (ScoreRect.y, ScoreRect.y + 1.05f * ScoreRect.height, ScoreRect.width, ScoreRect.height), GumbLestvica, Stil))
			{
				GooglePlayManager.instance.showLeaderBoardsUI ();
			}
			
			if (GUI.Button (new Rect (ScoreRect.y, ScoreRect.y + 2.1f * ScoreRect.height, ScoreRect.width, ScoreRect.height), GumbDosezki, Stil))
			{
				GooglePlayManager.instance.showAchivmentsUI ();
			}
		}
		
		//Statistika
		if (KazemStatistiko)
		{
			// Everything inside the group is placed relative to the centred square, which is 0.9
			// screen heights on each side.
			GUI.BeginGroup (new Rect (0.5f * (Screen.width - 0.9f * Screen.height), 0.05f * Screen.height, 0.9f * Screen.height, 0.9f * Screen.height));
			
			GUI.DrawTexture (new Rect (0, 0, 0.9f * Screen.height, 0.9f * Screen.height), OzadjeIzbira, ScaleMode.ScaleToFit, true, 0);
			
			GUI.Label (new Rect(0, 0.05f * Screen.height + 0.2f * ScoreRect.height, 0.9f * Screen.height, ScoreRect.height), "Statistika", StilNapis);
			GUI.Label (new Rect(0, 0.05f * Screen.height + 1.5f * ScoreRect.height, 0.6f * Screen.height, VelGumbLaveli), "Ugotovljene besede:", StilStatistika);
			GUI.Label (new Rect(0.65f * Screen.height, 0.05f * Screen.height + 1.5f * ScoreRect.height, 0.25f * Screen.height, VelGumbLaveli), PreviewLabs.PlayerPrefs.GetInt("Zmage").ToString(), StilStatistikaLev);
			
			GUI.Label (new Rect(0, 0.05f * Screen.height + 1.5f * ScoreRect.height + 1.1f * VelGumbLaveli, 0.6f * Screen.height, VelGumbLaveli), "Neugotovljene besede:", StilStatistika);
			GUI.Label (new Rect(0.65f * Screen.height, 0.05f * Screen.height + 1.5f * ScoreRect.height + 1.1f * VelGumbLaveli, 0.25f * Screen.height, VelGumbLaveli), PreviewLabs.PlayerPrefs.GetInt("Zgube").ToString(), StilStatistikaLev);
			
			GUI.Label (new Rect(0, 0.05f * Screen.height + 1.5f * ScoreRect.height + 2.2f * VelGumbLaveli, 0.6f * Screen.height, VelGumbLaveli), "Trenutne zaporedne zmage:", StilStatistika);
			GUI.Label (new Rect(0.65f * Screen.height, 0.05f * Screen.height + 1.5f * ScoreRect.height + 2.2f * VelGumbLaveli, 0.25f * Screen.height, VelGumbLaveli), PreviewLabs.PlayerPrefs.GetInt("Zap").ToString(), StilStatistikaLev);
			
			GUI.Label (new Rect(0, 0.05f * Screen.height + 1.5f * ScoreRect.height + 3.3f * VelGumbLaveli, 0.6f * Screen.height, VelGumbLaveli), "Max. zaporednih zmag:", StilStatistika);
			GUI.Label (new Rect(0.65f * Screen.height, 0.05f * Screen.height + 1.5f * ScoreRect.height + 3.3f * VelGumbLaveli, 0.25f * Screen.height, VelGumbLaveli), PreviewLabs.PlayerPrefs.GetInt("ZapMax").ToString(), StilStatistikaLev);
			
			
			// The two buttons sit on either side of the centre at 0.45 heights. This one ends at
			// 0.43h and Zapri starts at 0.47h. At height 720 with a row of 74.7, this one spans
			// 85.6 to 309.6.
			if (GUI.Button(new Rect(0.43f * Screen.height - 3f * VelGumbLaveli, 0.05f * Screen.height + 1.5f * ScoreRect.height + 4.4f * VelGumbLaveli, 3f * VelGumbLaveli, VelGumbLaveli), "Ponastavi", StilButton))
			{
					// Zeroes the four counters, and Flush writes them to storage.
					PreviewLabs.PlayerPrefs.SetInt("Zmage", 0);
					PreviewLabs.PlayerPrefs.SetInt("Zgube",0);
				
					PreviewLabs.PlayerPrefs.SetInt("Zap", 0);
					PreviewLabs.PlayerPrefs.SetInt("ZapMax",0);
				
					PreviewLabs.PlayerPrefs.Flush();
				
				Odklepam = false;
			}
			
			
			if (GUI.Button(new Rect(0.47f * Screen.height, 0.05f * Screen.height + 1.5f * ScoreRect.height + 4.4f * VelGumbLaveli, 3f * VelGumbLaveli, VelGumbLaveli), "Zapri", StilButton))
			{
				KazemStatistiko = false;
				RavnoOdklenil = true;
				Odklepam = false;
			}
			
			GUI.EndGroup();	
		}
		
		if (IdiNaLevel)
		{
			//Izbira levela
			GUI.BeginGroup (new Rect (0.5f * (Screen.width - 0.9f * Screen.height), 0.05f * Screen.height, 0.9f * Screen.height, 0.9f * Screen.height));
			
			GUI.DrawTexture (new Rect (0, 0, 0.9f * Screen.height, 0.9f * Screen.height), OzadjeIzbira, ScaleMode.ScaleToFit, true, 0);
			
			GUI.Label (new Rect(0, 0.05f * Screen.height + 0.2f * ScoreRect.height, 0.9f * Screen.height, ScoreRect.height), "Izberite tematiko", StilNapis);
			
			// Each topic button stores its number, 1 to 5, in Spr.Zahtevnost before loading scene
			// IzbralLevel.
			if (GUI.Button(new Rect(0.5f * (0.9f * Screen.height - 5.0f * VelGumbLaveli), 0.05f * Screen.height + 1.5f * ScoreRect.height, 5.0f * VelGumbLaveli, VelGumbLaveli), "Slovenski pisatelji in pesniki", StilButton))
			{
				Spr.Zahtevnost = 1;
				
				Application.LoadLevel(IzbralLevel);
			}
			
			if (GUI.Button(new Rect(0.5f * (0.9f * Screen.height - 5.0f * VelGumbLaveli), 0.05f * Screen.height + 1.5f * ScoreRect.height + 1.1f * VelGumbLaveli, 5.0f * VelGumbLaveli, VelGumbLaveli), "Slovenski vrhovi", StilButton))
			{
				Spr.Zahtevnost = 2;
				
				Application.LoadLevel(IzbralLevel);
			}
			
			if (GUI.Button(new Rect(0.5f * (0.9f * Screen.height - 5.0f * VelGumbLaveli), 0.05f * Screen.height + 1.5f * ScoreRect.height + 2.2f * VelGumbLaveli, 5.0f * VelGumbLaveli, VelGumbLaveli), "Slovenski filmi", StilButton))
			{
				Spr.Zahtevnost = 3;
				
				Application.LoadLevel(IzbralLevel);
			}
			
			if (GUI.Button(new Rect(0.5f * (0.9f * Screen.height - 5.0f * VelGumbLaveli), 0.05f * Screen.height + 1.5f * ScoreRect.height + 3.3f * VelGumbLaveli, 5.0f * VelGumbLaveli, VelGumbLaveli), "Slovenski kraji", StilButton))
			{
				Spr.Zahtevnost = 4;
				
				Application.LoadLevel(IzbralLevel);
			}
			
			
			if (GUI.Button(new Rect(0.5f * (0.9f * Screen.height - 5.0f * VelGumbLaveli), 0.05f * Screen.height + 1.5f * ScoreRect.height + 4.4f * VelGumbLaveli, 5.0f * VelGumbLaveli, VelGumbLaveli), "Za mojstre ugank", StilButton))
			{
				Spr.Zahtevnost = 5;
				
				Application.LoadLevel(IzbralLevel);
			}
			
			GUI.EndGroup();	
		}
		
		// The dialog only opens for scenes 3 and 4, so these are its only two branches.
		if (Odklepam)
		{
			GUI.DrawTexture (KonecIgre, OzadjeKonec, ScaleMode.StretchToFill, true, 0);
			
			if (IzbralLevel == 3)
			{
				// Below the threshold, only a centred Nazaj button is shown, and it closes
				// everything.
				if (score < 30)
				{
					GUI.Label (new Rect(KonecIgre.x + 0.1f * KonecIgre.width, KonecIgre.y + 0.2f * KonecIgre.height, 0.8f * KonecIgre.width, 0.3f * KonecIgre.height), "Za odklepanje teme potrebujete 30 zlatnikov!", StilSporocilo);
					
					if (GUI.Button(new Rect(0.5f * (Screen.width - 0.4f * Screen.height), KonecIgre.y + 0.5f * KonecIgre.height, 0.4f * Screen.height, 0.1f * Screen.height), "Nazaj", StilGumb))
					{
						Odklepam = false;
						IdiNaLevel = false;
						
						KazemStatistiko = false;
						RavnoOdklenil = true;
					}
				}
				else
				{
					GUI.Label (new Rect(KonecIgre.x + 0.1f * KonecIgre.width, KonecIgre.y + 0.2f * KonecIgre.height, 0.8f * KonecIgre.width, 0.3f * KonecIgre.height), "Odklenem temo?", StilSporocilo);
					
					// Odkleni and Nazaj are placed symmetrically around the centre, ending at 0.45
					// and starting at 0.55 of the width.
					if (GUI.Button(new Rect(0.45f * Screen.width - 0.4f * Screen.height, KonecIgre.y + 0.5f * KonecIgre.height, 0.4f * Screen.height, 0.1f * Screen.height), "Odkleni", StilGumb))
					{
						// Saves and flushes the flag, reports it through Spr, closes the dialog
						// and hides the chain, matching what Start does on later runs.
						PreviewLabs.PlayerPrefs.SetBool("2Level", true);
						PreviewLabs.PlayerPrefs.Flush();
						
						Spr.JaviOdklepanje ("2Level");
						
						Odklepam = false;
						IdiNaLevel = false;
						
						KazemStatistiko = false;
						RavnoOdklenil = true;
						
						GameObject.Find("Veriga2").renderer.enabled = false;
					}
					
					if (GUI.Button(new Rect(0.55f * Screen.width, KonecIgre.y + 0.5f * KonecIgre.height, 0.4f * Screen.height, 0.1f * Screen.height), "Nazaj", StilGumb))
					{
						Odklepam = false;
						IdiNaLevel = false;
						
						KazemStatistiko = false;
						RavnoOdklenil = true;
					}
				}
			}
			
			if (IzbralLevel == 4)
			{
				// Same flow as for scene 3, but with threshold 60 and the "3Level" flag.
				if (score < 60)
				{
					GUI.Label (new Rect(KonecIgre.x + 0.1f * KonecIgre.width, KonecIgre.y + 0.2f * KonecIgre.height, 0.8f * KonecIgre.width, 0.3f * KonecIgre.height), "Za odklepanje teme potrebujete 60 zlatnikov!", StilSporocilo);
					
					if (GUI.Button(new Rect(0.5f * (Screen.width - 0.4f * Screen.height), KonecIgre.y + 0.5f * KonecIgre.height, 0.4f * Screen.height, 0.1f * Screen.height), "Nazaj", StilGumb))
					{
						Odklepam = false;
						IdiNaLevel = false;
						
						KazemStatistiko = false;
						RavnoOdklenil = true;
					}
				}
				else
				{
					GUI.Label (new Rect(KonecIgre.x + 0.1f * KonecIgre.width, KonecIgre.y + 0.2f * KonecIgre.height, 0.8f * KonecIgre.width, 0.3f * KonecIgre.height), "Odklenem temo?", StilSporocilo);
					
					if (GUI.Button(new Rect(0.45f * Screen.width - 0.4f * Screen.height, KonecIgre.y + 0.5f * KonecIgre.height, 0.4f * Screen.height, 0.1f * Screen.height), "Odkleni", StilGumb))
					{
						PreviewLabs.PlayerPrefs.SetBool("3Level", true);
						PreviewLabs.PlayerPrefs.Flush();
						
						Spr.JaviOdklepanje ("3Level");
						
						Odklepam = false;
						IdiNaLevel = false;
						
						KazemStatistiko = false;
						RavnoOdklenil = true;
						
						GameObject.Find("Veriga3").renderer.enabled = false;
					}
					
					if (GUI.Button(new Rect(0.55f * Screen.width, KonecIgre.y + 0.5f * KonecIgre.height, 0.4f * Screen.height, 0.1f * Screen.height), "Nazaj", StilGumb))
					{
						Odklepam = false;
						IdiNaLevel = false;
						
						KazemStatistiko = false;
						RavnoOdklenil = true;
					}
				}
			}
		}
    }
}
