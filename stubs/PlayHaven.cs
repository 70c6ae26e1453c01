// Stand-in for PlayHaven, an ad service: a plain stand-in that shows no ad and only writes
// through Debug.Log what the game asked for.
using UnityEngine;

namespace PlayHaven
{
	public class PlayHavenContentRequester : MonoBehaviour
	{
		public void Request()
		{
			Debug.Log("PlayHaven: Request");
		}

		public void PreFetch()
		{
			Debug.Log("PlayHaven: PreFetch");
		}
	}
}
