// Stand-in for LeanTween, a tween library: a small working replacement written from its callers.
// LeanTween.move slides an LTRect to a point over some seconds, frame by frame, eased as its
// "ease" option says; the frames are those of a "~LeanTween" object that the first move makes.
using System.Collections.Generic;
using UnityEngine;

public class LTRect
{
	public Rect rect;

	public LTRect(float x, float y, float width, float height)
	{
		rect = new Rect(x, y, width, height);
	}
}

public enum LeanTweenType
{
	linear,
	easeInQuad
}

public class LeanTween : MonoBehaviour
{
	private class Premik
	{
		public LTRect cilj;

		public Vector2 od;

		public Vector2 kam;

		public float trajanje;

		public float cas;

		public LeanTweenType ease;
	}

	private List<Premik> premiki = new List<Premik>();

	public static void move(LTRect ltRect, Vector2 to, float time, object[] optional)
	{
		Premik p = new Premik { cilj = ltRect, od = new Vector2(ltRect.rect.x, ltRect.rect.y), kam = to, trajanje = time };
		for (int i = 0; i + 1 < optional.Length; i += 2)
		{
			if ((string)optional[i] == "ease")
				p.ease = (LeanTweenType)optional[i + 1];
		}
		GameObject go = GameObject.Find("~LeanTween");
		LeanTween tweni = go ? (LeanTween)go.GetComponent(typeof(LeanTween)) : new GameObject("~LeanTween").AddComponent<LeanTween>();
		tweni.premiki.Add(p);
	}

	public virtual void Update()
	{
		foreach (Premik p in premiki.ToArray())
		{
			p.cas += Time.deltaTime;
			float t = p.cas >= p.trajanje ? 1f : p.cas / p.trajanje;
			if (p.ease == LeanTweenType.easeInQuad)
				t = t * t;
			p.cilj.rect.x = p.od.x + (p.kam.x - p.od.x) * t;
			p.cilj.rect.y = p.od.y + (p.kam.y - p.od.y) * t;
			if (p.cas >= p.trajanje)
				premiki.Remove(p);
		}
	}
}
