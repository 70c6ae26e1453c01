/*
 * Draws panels that slide sideways, chosen by the index KazemNast: a sign-in panel, a mail-sharing
 * panel, a sound panel and two panels that show only a background. Start sizes the fonts and panel
 * rectangles from the screen. OnSwipe and the arrow buttons in OnGUI change KazemNast and call
 * AnimirajMenu, which tweens two LTRects with LeanTween while OnGUI keeps drawing every panel next
 * to the current index. Sign-in and sound choices are saved to PreviewLabs.PlayerPrefs and copied
 * onto the shared Spremenljivke component, which does the actual connect and disconnect.
 */
using UnityEngine;

[System.Serializable]
public class NastavitveGUI : MonoBehaviour
{
	private PreviewLabs.PlayerPrefs PPrefas;
	public Texture OzadjeBack;
	public Texture OzadjeIzbira;
	
	public GUIStyle Stil;
	public GUIStyle StilNapis;
	public GUIStyle StilmanjsiNapis;
	public GUIStyle StilStatistikaLev;
	public GUIStyle StilButton;
	private GUIStyle StilNapis2;
	
	public Texture MailIkona;
	public Texture FacebookIkona;
	public Texture TwitterIkona;
	public Texture gplusIkona;
	
	public Texture zvokIkona;
	public Texture zvokNEIkona;
	
	public Texture ObrniLevo;
	public Texture ObrniDesno;
	
	public Texture SlikaPost;
	
	/// <summary>
	/// Height of the action buttons; each one is drawn four times as wide.
	/// </summary>
	private float VelGumbLaveli;
	
	private LTRect NastGameCenter;
	private LTRect NastFacebook;
	private LTRect NastTwitter;
	private LTRect NastMail;
	private LTRect NastZvok;
	
	private int KazemNast;//1-GameCenter 2-Zvok 3-Mail 4-Facebook 5-Twitter
	
	/// <summary>
	/// Sirina is the width of a panel's background and Visina its height; each panel adds a
	/// 0.133333*Visina strip on both sides for the arrow buttons.
	/// </summary>
	private float Sirina;
	private float Visina;
	
	private Spremenljivke Spr;
	
	private string text;
	
	public NastavitveGUI()
	{
	
	}

	public virtual void Start ()
	{
		// Starts at size 100 and shrinks one step at a time until "VISLICE" fits in 40% of the
		// screen width; three other styles are then scaled from it.
		Stil.fontSize=100;
		while (Stil.CalcSize(new GUIContent("VISLICE")).x>0.4f*Screen.width)
			Stil.fontSize-=1;
		StilNapis.fontSize=(int)( 0.6f*Stil.fontSize);
		StilmanjsiNapis.fontSize=(int)( 0.4f*Stil.fontSize);
		StilButton.fontSize=(int)( 0.4f*Stil.fontSize);
	
		Sirina=0.9f*Screen.height;
		Visina=0.75f*Screen.height;
		
		// Example at 1600x1000: (800-160)/6 ≈ 106.7 px high, so a button is about 427 px wide.
		VelGumbLaveli=(0.8f*Screen.height-0.1f*Screen.width)/6;
		
		// At a screen height of 1000, Visina=750, Sirina=900 and each strip is 100 px, so the
		// panel is 1100 px wide, centered horizontally. The other panels start one screen width
		// further right, off screen.
		NastGameCenter = new LTRect(0.5f*(Screen.width-(Sirina+0.266667f*Visina)), 0.2f*Screen.height, Sirina+0.266667f*Visina, Visina);

		NastFacebook = new LTRect(0.5f*(Screen.width-(Sirina+0.266667f*Visina))+Screen.width, 0.2f*Screen.height, Sirina+0.266667f*Visina, Visina);
		NastTwitter = new LTRect(0.5f*(Screen.width-(Sirina+0.266667f*Visina))+Screen.width, 0.2f*Screen.height, Sirina+0.266667f*Visina, Visina);
		NastMail = new LTRect(0.5f*(Screen.width-(Sirina+0.266667f*Visina))+Screen.width, 0.2f*Screen.height, Sirina+0.266667f*Visina, Visina);
		NastZvok = new LTRect(0.5f*(Screen.width-(Sirina+0.266667f*Visina))+Screen.width, 0.2f*Screen.height, Sirina+0.266667f*Visina, Visina);
	
		StilNapis2=new GUIStyle(StilNapis);
		StilNapis2.fontSize=(int)( 0.5f*StilNapis.fontSize);
		StilNapis2.wordWrap=true;
		KazemNast=1;
		// Needs a GameObject named "Spremenljivke" that has this component; if Find returns null,
		// this line throws.
		Spr=(Spremenljivke)GameObject.Find("Spremenljivke").GetComponent(typeof(Spremenljivke));
	}
	/// <summary>
	/// A left swipe moves forward and a right swipe moves back, only between indexes 1 and 3; every
	/// other case leaves KazemNast unchanged.
	/// </summary>
	public virtual void OnSwipe (SwipeGesture gesture)
	{
		if(gesture.Direction == FingerGestures.SwipeDirection.Left)
		{
			switch(KazemNast) 
			{
				case 1:
					//Desno
					AnimirajMenu(NastGameCenter,NastMail,1);
					KazemNast++;
				break;
				case 2:
					//Desno
					AnimirajMenu(NastMail,NastZvok,1);
					KazemNast++;
				break;
				case 3:
				break;
				case 4:
				break;
				case 5:
				break;
			}
		    
		}
		if(gesture.Direction == FingerGestures.SwipeDirection.Right)
		{
			switch(KazemNast) 
			{
				case 1:
					
				break;
				case 2:
					//Levo
					AnimirajMenu(NastMail,NastGameCenter,-1);
					KazemNast--;
				break;
				case 3:
					//Levo
					AnimirajMenu(NastZvok,NastMail,-1);
					KazemNast--;
				break;
				case 4:
				break;
				case 5:
				break;
			}
		}
	}
	
	/// <summary>
	/// With Smer 1, both rectangles move one screen width left, so the outgoing panel leaves and
	/// the incoming one takes its place; -1 moves them right. Targets are taken from each rect's
	/// current x over 0.5 s.
	/// </summary>
	public virtual void AnimirajMenu(LTRect Prva,LTRect Druga,int Smer)
	{
		LeanTween.move(Prva,new Vector2(Prva.rect.x-Smer*Screen.width,0.2f*Screen.height),0.5f,new object[]{"ease",LeanTweenType.easeInQuad});
		LeanTween.move(Druga,new Vector2(Druga.rect.x-Smer*Screen.width,0.2f*Screen.height),0.5f,new object[]{"ease",LeanTweenType.easeInQuad});
	}
	
	public virtual void OnGUI ()
	{
		GUI.Label(new Rect(0.1f*Screen.width,0.05f*Screen.height,0.8f*Screen.width,(0.6f*Screen.width/9)),"NASTAVITVE", Stil);
		if(GUI.Button(new Rect(0.05f*Screen.height, 0.05f*Screen.height,(0.6f*Screen.width/9)*2.761f,(0.6f*Screen.width/9)),OzadjeBack,Stil))
		{
			Application.LoadLevel("Inicializacija");
			Destroy(this);
		}
		// A panel is drawn at its own index and its neighbours', so both stay visible during a
		// slide; transitions show NastGameCenter at 1, NastMail at 2 and NastZvok at 3.
		if(KazemNast==1||KazemNast==2)
		{
			GUI.BeginGroup(NastGameCenter.rect);
				GUI.DrawTexture(new Rect(0.133333f*Visina,0,Sirina,Visina), OzadjeIzbira,ScaleMode.StretchToFill);
				if(GUI.Button(new Rect(Sirina+0.133333f*Visina,0,0.133333f*Visina,Visina),ObrniDesno,Stil))
				{
					AnimirajMenu(NastGameCenter,NastMail,1);
					KazemNast++;
				}
				GUI.DrawTexture(new Rect(0.133333f*Visina+0.5f*(Sirina-0.4f*Visina),0.1f*Visina,0.4f*Visina,0.4f*Visina), gplusIkona ,ScaleMode.StretchToFill);
				GUI.Label(new Rect((0.133333f*Visina),0.5f*Visina,Sirina,0.05f*Visina),"Game Center",StilNapis);
				
				// The label and action follow Spr.prijavljen, which is set before the connect
				// call; Spremenljivke later corrects it from its connection events.
				if(Spr.prijavljen)
				{
					if(GUI.Button(new Rect(0.133333f*Visina+0.5f*(Sirina-4f*VelGumbLaveli),0.70f*Visina,4f*VelGumbLaveli,VelGumbLaveli), "Odjavi se",StilButton))
					{
						// The flag is saved before disconnecting, so the next start does not sign
						// in automatically.
						PreviewLabs.PlayerPrefs.SetBool("AutoPrijavi",false);
						Spr.prijavljen=false;
						PreviewLabs.PlayerPrefs.Flush();
						Spr.OdjaviGPS();
					}
				}
				else
				{
					if(GUI.Button(new Rect(0.133333f*Visina+0.5f*(Sirina-4f*VelGumbLaveli),0.70f*Visina,4f*VelGumbLaveli,VelGumbLaveli), "Prijavi se",StilButton))
					{
						// Saving true makes Spremenljivke.Start connect automatically on the next
						// launch.
						PreviewLabs.PlayerPrefs.SetBool("AutoPrijavi",true);
						Spr.prijavljen=true;
						PreviewLabs.PlayerPrefs.Flush();
						Spr.PrijaviGPS();
					}
				}
			GUI.EndGroup();
		}
		if(KazemNast==3||KazemNast==2||KazemNast==1)
		{
			GUI.BeginGroup(NastMail.rect);
				GUI.DrawTexture(new Rect(0.133333f*Visina,0,Sirina,Visina), OzadjeIzbira ,ScaleMode.StretchToFill);
			
				if(GUI.Button(new Rect(0,0,0.133333f*Visina,Visina),ObrniLevo,Stil))
				{
					AnimirajMenu(NastMail,NastGameCenter,-1);
					KazemNast--;
				}
				if(GUI.Button(new Rect(Sirina+0.133333f*Visina,0,0.133333f*Visina,Visina),ObrniDesno,Stil))
				{
					AnimirajMenu(NastMail,NastZvok,1);
					KazemNast++;
				}
			
				GUI.DrawTexture(new Rect((0.133333f*Visina+0.5f*(Sirina-0.4f*Visina)),0.1f*Visina,0.4f*Visina,0.4f*Visina),MailIkona,ScaleMode.StretchToFill);
				GUI.Label(new Rect(0.133333f*Visina,0.5f*Visina,Sirina,0.05f*Visina),"   ",StilNapis);
				// The body is already percent-encoded (%20 for spaces, %0A for line breaks); the
				// appended "Score" integer is plain digits, so it needs no encoding.
				if(GUI.Button(new Rect(0.133333f*Visina+0.5f*(Sirina-4f*VelGumbLaveli),0.70f*Visina,4f*VelGumbLaveli,VelGumbLaveli), "Posta",StilButton))
				{
  					string telo="Zdravo!%0ASuper%20slovenska%20igra%20Vislice%20na%20naslovu%20http://igra.example!";
						telo=telo+"%0AJaz%20imam%20"+PreviewLabs.PlayerPrefs.GetInt("Score").ToString()+"%20zlatnikov.%20Kaj%20pa%20ti?";
					Application.OpenURL("mailto:?subject=Super%20slovenska%20igra&body="+telo);
				}
			GUI.EndGroup();
		}
		if(KazemNast==4||KazemNast==3||KazemNast==2)
		{
			GUI.BeginGroup(NastZvok.rect);
				GUI.DrawTexture(new Rect(0.133333f*Visina,0,Sirina,Visina), OzadjeIzbira ,ScaleMode.StretchToFill);

				if(GUI.Button(new Rect(0,0,0.133333f*Visina,Visina),ObrniLevo,Stil))
				{
					AnimirajMenu(NastZvok,NastMail,-1);
					KazemNast--;
				}
				
				// Icon and button both follow Spr.Zvok; each press saves the new value under
				// "Zvok", which Spremenljivke.Start reads on the next launch.
				if(Spr.Zvok)
					GUI.DrawTexture(new Rect((0.133333f*Visina+0.5f*(Sirina-0.4f*Visina)),0.1f*Visina,0.4f*Visina,0.4f*Visina), zvokIkona,ScaleMode.StretchToFill);
				else
					GUI.DrawTexture(new Rect((0.133333f*Visina+0.5f*(Sirina-0.4f*Visina)),0.1f*Visina,0.4f*Visina,0.4f*Visina), zvokNEIkona,ScaleMode.StretchToFill);
	
				GUI.Label(new Rect(0.133333f*Visina,0.5f*Visina,Sirina,0.05f*Visina),"Zvok",StilNapis);
	
				if(Spr.Zvok)
				{
					if(GUI.Button(new Rect(0.133333f*Visina+0.5f*(Sirina-4f*VelGumbLaveli),0.70f*Visina,4f*VelGumbLaveli,VelGumbLaveli), "Brez zvoka",StilButton))
					{
						PreviewLabs.PlayerPrefs.SetBool("Zvok",false);
						Spr.Zvok=false;
						PreviewLabs.PlayerPrefs.Flush();
					}
				}
				else
				{
					if(GUI.Button(new Rect(0.133333f*Visina+0.5f*(Sirina-4f*VelGumbLaveli),0.70f*Visina,4f*VelGumbLaveli,VelGumbLaveli), "Zvok",StilButton))
					{
						PreviewLabs.PlayerPrefs.SetBool("Zvok",true);
						Spr.Zvok=true;
						PreviewLabs.PlayerPrefs.Flush();
					}
				}
			GUI.EndGroup();
		}
		// These two panels draw only the background image.
		if(KazemNast==5||KazemNast==4||KazemNast==3)
		{
			GUI.BeginGroup(NastTwitter.rect);
				GUI.DrawTexture(new Rect(0.133333f*Visina,0,Sirina,Visina), OzadjeIzbira ,ScaleMode.StretchToFill);
			GUI.EndGroup();
		}
		
		if(KazemNast==5|| KazemNast==4)
		{
			GUI.BeginGroup(NastFacebook.rect);
				GUI.DrawTexture(new Rect(0.133333f*Visina,0,Sirina,Visina), OzadjeIzbira,ScaleMode.StretchToFill);
			GUI.EndGroup();
		}
		
	}
}
