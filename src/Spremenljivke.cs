/*
 * Holds game-wide state that survives scene loads: the sign-in flag, the sound flag and five
 * per-level scores read from PreviewLabs.PlayerPrefs in Start. It talks to Google Play through the
 * GooglePlayConnection and GooglePlayManager singletons. Start registers event handlers and may
 * connect automatically, and scores and achievements are sent only while prijavljen is true. The
 * connection handlers update prijavljen and the AutoPrijavi key, which decides whether the next
 * Start connects.
 */
using UnityEngine;
[System.Serializable]
public class Spremenljivke : MonoBehaviour
{
	private PreviewLabs.PlayerPrefs PPrefas;
	public int Zahtevnost;
	public bool prijavljen;
	public bool Zvok;
	public int[] PosScore;
	
	private bool Preverjaj;
	
	private string playerLabel = "Player disconnected";
	private string LEADERBOARD_NAME = "leaderboard_vislice_3d";
	private string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	public GooglePlayResult result;
	public Spremenljivke()
	{

	}
  	
  	
	public virtual void Start ()
	{
		// Keys "1" to "5" hold the saved scores of levels 1 to 5, stored at index level-1.
		PosScore=new int[5];
		
		prijavljen=false;
		Preverjaj=true;
		
		// Sound defaults to on when no value has been saved yet.
		if(PreviewLabs.PlayerPrefs.HasKey("Zvok"))
			Zvok=PreviewLabs.PlayerPrefs.GetBool("Zvok");
		else
			Zvok=true;
			
		PosScore[0]=PreviewLabs.PlayerPrefs.GetInt("1");
		PosScore[1]=PreviewLabs.PlayerPrefs.GetInt("2");
		PosScore[2]=PreviewLabs.PlayerPrefs.GetInt("3");
		PosScore[3]=PreviewLabs.PlayerPrefs.GetInt("4");
		PosScore[4]=PreviewLabs.PlayerPrefs.GetInt("5");
			
		// These five listeners are the same ones OnDestroy removes.
		Singletone<GooglePlayConnection>.instance.addEventListener(GooglePlayConnection.PLAYER_CONNECTED, OnPlayerConnected);
		Singletone<GooglePlayConnection>.instance.addEventListener(GooglePlayConnection.PLAYER_DISCONNECTED, OnPlayerDisconnected);
		Singletone<GooglePlayManager>.instance.addEventListener (GooglePlayManager.ACHIEVEMENT_UPDATED, OnAchivmentUpdated);
		Singletone<GooglePlayManager>.instance.addEventListener (GooglePlayManager.PLAYER_INFO_LOADED, OnPlayerInfoLoaded);
		Singletone<GooglePlayManager>.instance.addEventListener (GooglePlayManager.SCORE_SUBMITED, OnScoreSubmited);
	
		
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
	   		//OnPlayerConnected event is only dispatched when user connect the app manualy 
	    	//dirty hack but we need OnPlayerConnected beaing trigered on app start up       
			OnPlayerConnected();
		}
		
		Debug.Log("Moje GooglePlay zagnal");
		// Go and Start it manually 
		Singletone<GooglePlayConnection>.instance.start(5);
		// AutoPrijavi is written by the settings panel, OnPlayerDisconnected and
		// OnApplicationQuit, so a launch reconnects only if the player was signed in at the last
		// of those writes.
		if(PreviewLabs.PlayerPrefs.GetBool("AutoPrijavi"))
			PrijaviGPS();
	}
	
	public virtual void OnEnable ()
	{
	}
   	public virtual void Awake()
	{
      		// Keeps this object across LoadLevel, so later scenes that look up "Spremenljivke" get
      		// this same instance, and its Start runs once.
      		DontDestroyOnLoad(transform.gameObject);	
    }
    public virtual void PreveriGameCenter()
    {
    }
	public virtual void Update ()
	{
		if(Preverjaj)
		{
		   
		}
		// On Android the back key arrives as Escape, so it closes the app from any scene while
		// this object lives.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
		    Application.Quit();
		}
	}
 	public virtual void PrijaviGPS ()
	{
		Singletone<GooglePlayConnection>.instance.connect();
	}
	
	public virtual void OdjaviGPS ()
	{
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			Singletone<GooglePlayConnection>.instance.disconnect();
		} 
	}
	/// <summary>
	/// The long is narrowed to int; in C#'s default unchecked context, a value outside the int
	/// range keeps only its low 32 bits.
	/// </summary>
	public virtual void PosljiScore(long s)
	{

			if(prijavljen)
				Singletone<GooglePlayManager>.instance.submitScore(LEADERBOARD_NAME, (int) s);
	}
	public virtual void OnAuthCB (bool result)
	{
		Debug.Log("GPGUI: Got Login Response: " + result);
		prijavljen=result;
	}
	public virtual void OnSubmitScore (bool result)
	{
		Debug.Log("GPGUI: OnSubmitScore: " + result);
	}
	
	/// <summary>
	/// Score falls into at most one tier (below 11, 11–80, 81–300, 301–600), each raising its own
	/// achievement by 1; 50 hits the second tier and 700 none. For levels 1–5, PosScore[level-1] is
	/// saved under that number's key and tested against below 21 and 21–150. PosScore itself is not
	/// changed, and nothing is saved while prijavljen is false.
	/// </summary>
	public virtual void PreveriAchivement(long score, int level)
    {
    	if(prijavljen)
			{
				try
				{
					if(score<11)
						Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_moje_prve_besede", 1);
					if(score<81&&score>10)
						Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_besedovalec", 1);
					if(score<301&&score>80)
						Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_mojster_besed", 1);
					if(score<601&&score>300)
						Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_besedni_genij", 1);	
						
					if(level==1)
					{
						// Flush runs before the achievement calls, so the saved score persists
						// even if an increment throws.
						PreviewLabs.PlayerPrefs.SetInt("1",PosScore[level-1]);
						PreviewLabs.PlayerPrefs.Flush();
						if(PosScore[level - 1] < 21)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_poznam_slovenske_pisatelje", 1);
						if(PosScore[level - 1] < 151 && PosScore[level - 1] > 20)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_knjini_molj", 1);
					}	
					if(level==2)
					{
						PreviewLabs.PlayerPrefs.SetInt("2",PosScore[level-1]);
						PreviewLabs.PlayerPrefs.Flush();
						if(PosScore[level - 1] < 21)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_poznam_slovenske_gore", 1);
						if(PosScore[level - 1] < 151 && PosScore[level - 1] > 20)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_gornik", 1);
					}	
					if(level==3)
					{
						PreviewLabs.PlayerPrefs.SetInt("3",PosScore[level-1]);
						PreviewLabs.PlayerPrefs.Flush();
						if(PosScore[level - 1] < 21)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_gledam_slovenske_filme", 1);
						if(PosScore[level - 1] < 151 && PosScore[level - 1] > 20)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_filmofil", 1);
					}	
					if(level==4)
					{
						PreviewLabs.PlayerPrefs.SetInt("4",PosScore[level-1]);
						PreviewLabs.PlayerPrefs.Flush();
						if(PosScore[level - 1] < 21)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_poznam_slovenske_obine", 1);
						if(PosScore[level - 1] < 151 && PosScore[level - 1] > 20)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_poznam_vse", 1);
					}	
					if(level==5)
					{
						PreviewLabs.PlayerPrefs.SetInt("5",PosScore[level-1]);
						PreviewLabs.PlayerPrefs.Flush();
						if(PosScore[level - 1] < 21)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_trd_oreh", 1);
						if(PosScore[level - 1] < 151 && PosScore[level - 1] > 20)
							Singletone<GooglePlayManager>.instance.incrementAchievement("achievement_vseved", 1);
					}			
				}
				catch(System.Exception e)
				{
					// An exception skips the remaining increments of this call and is only logged.
					Debug.Log(e);
				}
			}
	}
	public virtual void JaviOdklepanje(string poz)
	{
		if(prijavljen)
		{
			// Only these two exact strings report an achievement; any other value is ignored.
			if(poz=="2Level")
				Singletone<GooglePlayManager>.instance.reportAchievement("achievement_odklenite_temo_s_arovnico");
			if(poz=="3Level")
				Singletone<GooglePlayManager>.instance.reportAchievement("achievement_odklenite_potapljanje_ladjice");
		}
		
	}
	public virtual void OnSubmit (bool result)
	{
		Debug.Log("Moje : OnSubmit: " + result);
	}
	
	
	private void  OnAchivmentsLoaded (CEvent e)
    {
        // remove listener and get data
        Singletone<GooglePlayManager>.instance.removeEventListener(GooglePlayManager.ACHIEVEMENTS_LOADED, OnAchivmentsLoaded);
        
		result = e.data as GooglePlayResult;
        if(result.isSuccess) {
            
        }
        
       
    }
    
    private void  OnAchivmentUpdated (CEvent e)
    {
        
        result = e.data as GooglePlayResult;
    }
    
    private void  OnLeaderBoardsLoaded (CEvent e)
    {
        // remove listener and get data
        Singletone<GooglePlayManager>.instance.removeEventListener(GooglePlayManager.LEADERBOARDS_LOEADED, OnLeaderBoardsLoaded);
        
		result = e.data as GooglePlayResult;
        if(result.isSuccess) {
           
        }
        
    }
    
    private void  OnScoreSubmited (CEvent e)
    {
    }
    
    private void  OnPlayerInfoLoaded (CEvent e)
    {
        // If data is not a GooglePlayResult, result is null and reading isSuccess throws. A
        // failure only sets playerLabel and leaves prijavljen as it was, possibly true from the
        // sign-in button.
        result = e.data as GooglePlayResult;
        
        if(result.isSuccess) {
           prijavljen=true;
        }
        else {
            playerLabel = "error: " + result.message;
        }
        
    }
	
	 
    private void OnPlayerDisconnected() 
    {
    	// Saving false here stops the next Start from connecting automatically.
    	prijavljen=false;
    	PreviewLabs.PlayerPrefs.SetBool("AutoPrijavi",prijavljen);
		PreviewLabs.PlayerPrefs.Flush();
        playerLabel = "Player disconnected";
    }
    
    private void OnPlayerConnected() 
    {
    	Debug.Log("Moje player Connected: ");
        Singletone<GooglePlayManager>.instance.loadPlayer();
    }
    
	public virtual void OnDestroy ()
	{
		Debug.Log("Moje onDestroy");
		if(!Singletone<GooglePlayConnection>.IsDestroyed){
			Singletone<GooglePlayConnection>.instance.removeEventListener(GooglePlayConnection.PLAYER_CONNECTED, OnPlayerConnected);
			Singletone<GooglePlayConnection>.instance.removeEventListener(GooglePlayConnection.PLAYER_DISCONNECTED, OnPlayerDisconnected);
		}
			
		if(!Singletone<GooglePlayManager>.IsDestroyed) {
			Singletone<GooglePlayManager>.instance.removeEventListener (GooglePlayManager.ACHIEVEMENT_UPDATED, OnAchivmentUpdated);
			Singletone<GooglePlayManager>.instance.removeEventListener (GooglePlayManager.PLAYER_INFO_LOADED, OnPlayerInfoLoaded);
			Singletone<GooglePlayManager>.instance.removeEventListener (GooglePlayManager.SCORE_SUBMITED, OnScoreSubmited);
		}	
	}
 
 	public virtual void OnApplicationQuit()
    {
    	// The sign-in state at quit becomes the auto-connect choice for the next launch.
    	PreviewLabs.PlayerPrefs.SetBool("AutoPrijavi",prijavljen);
		PreviewLabs.PlayerPrefs.Flush();
    }
}
