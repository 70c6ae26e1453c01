/*
 * Acts as one letter key. A press swaps in the tekstura image. Release swaps in teksturaUP, sends
 * the label's letter to KodaGlavna.StisnjenaCrka, then after 0.1 seconds hides the label and key.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GumStisni : MonoBehaviour
{
	public Texture tekstura;

	public Texture teksturaUP;

	public GUIIgra KodaGlavna;

	private string besedaIsci;

	public GumStisni() : base()
	{
	}

	public virtual void OnMouseDown()
	{
		this.guiTexture.texture = this.tekstura;
	}

	public virtual IEnumerator OnMouseUp()
	{
		this.guiTexture.texture = this.teksturaUP;
		string StCr = this.transform.GetChild(0).guiText.text;
		this.KodaGlavna.StisnjenaCrka(StCr);
		yield return new UnityEngine.WaitForSeconds(0.1f);
		this.gameObject.transform.GetChild(0).guiText.enabled = false;
		this.gameObject.guiTexture.enabled = false;
	}

	public virtual void Main()
	{
	}
}
