/*
 * Acts as one letter key for GUIIgraCarovnica. Press shows tekstura. Release shows teksturaUP,
 * passes the child label's letter to StisnjenaCrka, then after 0.1 seconds hides the label and key
 * so the key disappears.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GumStisniCarovnica : MonoBehaviour
{
	public Texture tekstura;

	public Texture teksturaUP;

	public GUIIgraCarovnica KodaGlavna;

	private string besedaIsci;

	public GumStisniCarovnica() : base()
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
