// Stand-in for the Google Play plug-in (sign-in, leaderboard and achievements): a plain stand-in,
// no service is reached. connect() always succeeds; what the game reports is written through
// Debug.Log, so a run shows it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CEvent
{
	public object data;

	public CEvent(object data)
	{
		this.data = data;
	}
}

public class GooglePlayResult
{
	public bool isSuccess;

	public string message = "";
}

public enum GPConnectionState
{
	STATE_UNCONFIGURED,
	STATE_DISCONNECTED,
	STATE_CONNECTED
}

public class EventDispatcher : MonoBehaviour
{
	private List<KeyValuePair<string, Delegate>> poslusalci = new List<KeyValuePair<string, Delegate>>();

	public void addEventListener(string eventName, Action handler)
	{
		poslusalci.Add(new KeyValuePair<string, Delegate>(eventName, handler));
	}

	public void addEventListener(string eventName, Action<CEvent> handler)
	{
		poslusalci.Add(new KeyValuePair<string, Delegate>(eventName, handler));
	}

	public void removeEventListener(string eventName, Action handler)
	{
		poslusalci.Remove(new KeyValuePair<string, Delegate>(eventName, handler));
	}

	public void removeEventListener(string eventName, Action<CEvent> handler)
	{
		poslusalci.Remove(new KeyValuePair<string, Delegate>(eventName, handler));
	}

	protected void dispatch(string eventName, object data)
	{
		foreach (KeyValuePair<string, Delegate> p in poslusalci.ToArray())
		{
			if (p.Key == eventName && p.Value is Action a)
				a();
			else if (p.Key == eventName)
				((Action<CEvent>)p.Value)(new CEvent(data));
		}
	}
}

/// <summary>
/// One object of T for the whole run, made on first use and kept across scene loads.
/// </summary>
public class Singletone<T> : EventDispatcher where T : EventDispatcher, new()
{
	private static T edini;

	public static T instance
	{
		get
		{
			if (!edini)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				edini = go.AddComponent<T>();
			}
			return edini;
		}
	}

	public static bool IsDestroyed
	{
		get { return !edini; }
	}
}

public class GooglePlayConnection : Singletone<GooglePlayConnection>
{
	public const string PLAYER_CONNECTED = "player_connected";

	public const string PLAYER_DISCONNECTED = "player_disconnected";

	public static GPConnectionState state = GPConnectionState.STATE_UNCONFIGURED;

	public void start(int clientsToUse)
	{
		state = GPConnectionState.STATE_DISCONNECTED;
		Debug.Log("GooglePlay: start " + clientsToUse);
	}

	public void connect()
	{
		state = GPConnectionState.STATE_CONNECTED;
		Debug.Log("GooglePlay: connected");
		dispatch(PLAYER_CONNECTED, null);
	}

	public void disconnect()
	{
		state = GPConnectionState.STATE_DISCONNECTED;
		Debug.Log("GooglePlay: disconnected");
		dispatch(PLAYER_DISCONNECTED, null);
	}
}

public class GooglePlayManager : Singletone<GooglePlayManager>
{
	public const string ACHIEVEMENT_UPDATED = "achievement_updated";

	public const string PLAYER_INFO_LOADED = "player_info_loaded";

	public const string SCORE_SUBMITED = "score_submited";

	public const string ACHIEVEMENTS_LOADED = "achievements_loaded";

	public const string LEADERBOARDS_LOEADED = "leaderboards_loaded";

	public void loadPlayer()
	{
		// Dispatches PLAYER_INFO_LOADED inside this very call and always as a success, while the
		// plugin reports only once the service answers.
		dispatch(PLAYER_INFO_LOADED, new GooglePlayResult { isSuccess = true });
	}

	public void submitScore(string leaderboardId, int score)
	{
		// Only logs: no SCORE_SUBMITED event is dispatched, unlike the plugin, which sends it once
		// the service replies.
		Debug.Log("GooglePlay: submitScore " + leaderboardId + " " + score);
	}

	public void incrementAchievement(string achievementId, int numsteps)
	{
		Debug.Log("GooglePlay: incrementAchievement " + achievementId + " " + numsteps);
	}

	public void reportAchievement(string achievementId)
	{
		Debug.Log("GooglePlay: reportAchievement " + achievementId);
	}

	public void showLeaderBoardsUI()
	{
		// Opens no screen, where the plugin shows the Google Play leaderboards.
		Debug.Log("GooglePlay: showLeaderBoardsUI");
	}

	public void showAchivmentsUI()
	{
		Debug.Log("GooglePlay: showAchivmentsUI");
	}
}
