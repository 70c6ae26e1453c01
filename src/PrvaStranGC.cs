/*
 * Component with a single public inspector flag and no behaviour.
 */
using UnityEngine;
[System.Serializable]
public class PrvaStranGC : MonoBehaviour
{
	public bool KazemReklamo;
	public PrvaStranGC()
	{
	
	}
}
