/*
 * When this object's collider is clicked, replays "ReklamaLeti" from 0.34 s, shows the "Napis"
 * renderer and sets three MenuAnima flags.
 */
using UnityEngine;

[System.Serializable]
public class UkiniReklamo : MonoBehaviour
{
	public UkiniReklamo()
	{
		
	}
	
	public virtual void OnMouseDown ()
	{
		GameObject.Find("MojeReklame").animation["ReklamaLeti"].time = 0.34f;
		GameObject.Find("MojeReklame").animation.Play();
		
		GameObject.Find("Napis").renderer.enabled=true;
		MenuAnima meni = (MenuAnima)GameObject.Find("LeveliSlike").GetComponent(typeof(MenuAnima));
		meni.Odklepam=false;	
		meni.IdiNaLevel=true;		
		
		meni.RavnoOdklenil=true;
	}
}
