/*
 * Start downloads a texture from naslov. Only on success does it apply the texture and set
 * ImamReklamo. The other methods play or stop the animation, and StopSkrij also hides the Napis
 * renderer.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

[System.Serializable]
public class MojeReklame : MonoBehaviour {
	public string naslov;
	public bool ImamReklamo;
	
	public virtual IEnumerator Start ()
	{
		ImamReklamo = false;
		
		WWW www = new WWW(naslov);
        yield return www;
        if( string.IsNullOrEmpty(www.error) )
        {
			renderer.material.mainTexture = www.texture;
			
			ImamReklamo = true;
        }
	}
	
	public virtual void PrikaziReklamo ()
	{
		this.animation["ReklamaLeti"].time = 0.02f;
		this.animation.Play();
	}
	
	public virtual void Stop ()
	{
		this.animation.Stop();
	}
	
	public virtual void StopSkrij ()
	{
		this.animation.Stop();
		GameObject.Find("Napis").renderer.enabled = false;
	}
}
