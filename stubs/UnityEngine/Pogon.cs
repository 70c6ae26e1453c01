// Stand-in for the Unity engine (UnityEngine): not the engine, only the part of it that the start
// (example/) needs to run the scripts: scenes by build index, the frame loop with its messages and
// coroutines, the player's taps, swipes, keys and clip events, and a printed screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Scena
	{
		public string Ime;

		public Action Zgradi;
	}

	public static class Pogon
	{
		public const float Korak = 0.02f;

		/// <summary>
		/// After a tap, swipe, key or clip event the frames run this long, so what it started shows.
		/// </summary>
		public const float Odziv = 0.6f;

		public static List<Scena> Scene = new List<Scena>();

		public static bool Konec;

		internal static List<GameObject> objekti = new List<GameObject>();

		internal static double cas;

		internal static int naslednja = -1;

		internal static bool izhod;

		private static int trenutna;

		private class Rutina
		{
			public MonoBehaviour lastnik;

			public IEnumerator koraki;

			public double cakaDo;
		}

		private static List<Rutina> rutine = new List<Rutina>();

		public static void Zapisi(string vrstica)
		{
			Console.WriteLine("> " + vrstica);
		}

		public static void Zacni(int scena)
		{
			naslednja = scena;
			NaloziNaslednjo();
			Okvir(null, null, null);
		}

		/// <summary>
		/// A touch at x, y in GUI pixels; ime names the 3D object under it, if any.
		/// </summary>
		public static void Dotik(float x, float y, string ime)
		{
			Okvir(new Vector2(x, y), ime, null);
			Tece(Odziv);
		}

		public static void Poteg(FingerGestures.SwipeDirection smer)
		{
			Okvir(null, null, smer);
			Tece(Odziv);
		}

		public static void Tipka(KeyCode tipka)
		{
			Input.spuscena = tipka;
			Okvir(null, null, null);
			Tece(Odziv);
		}

		public static void Tece(double sekunde)
		{
			for (double konec = cas + sekunde - 1e-6; cas < konec && !Konec; )
				Okvir(null, null, null);
		}

		/// <summary>
		/// What an animation clip's event does: the method sent to the scripts on that object.
		/// </summary>
		public static void Dogodek(string ime, string metoda, string besedilo)
		{
			GameObject go = GameObject.Find(ime);
			if (go == null)
				Zapisi("no object " + ime);
			else
				foreach (MonoBehaviour mb in go.komponente.OfType<MonoBehaviour>().ToArray())
					Poslji(mb, metoda, besedilo == null ? new object[0] : new object[] { besedilo });
			Tece(Odziv);
		}

		internal static Coroutine ZacniRutino(MonoBehaviour lastnik, IEnumerator koraki)
		{
			Rutina r = new Rutina { lastnik = lastnik, koraki = koraki };
			rutine.Add(r);
			Naprej(r);
			return new Coroutine();
		}

		private static void Naprej(Rutina r)
		{
			try
			{
				if (!r.koraki.MoveNext())
				{
					rutine.Remove(r);
					return;
				}
			}
			catch (Exception e)
			{
				Zapisi("error: " + e.GetType().Name + ": " + e.Message);
				rutine.Remove(r);
				return;
			}
			// Anything but WaitForSeconds (null, a download, a scene load) waits for the next frame.
			r.cakaDo = cas + (r.koraki.Current is WaitForSeconds w ? w.sekunde : Korak / 2);
		}

		private static List<MonoBehaviour> Skripte()
		{
			return objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<MonoBehaviour>()).ToList();
		}

		private static void Poslji(Component c, string metoda, params object[] argumenti)
		{
			if (!c)
				return;
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == metoda && x.GetParameters().Length == argumenti.Length);
			if (m == null)
				return;
			try
			{
				if (m.Invoke(c, argumenti) is IEnumerator koraki)
					((MonoBehaviour)c).StartCoroutine(koraki);
			}
			catch (TargetInvocationException e)
			{
				Zapisi("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		private static void Okvir(Vector2? dotik, string izbira, FingerGestures.SwipeDirection? poteg)
		{
			foreach (MonoBehaviour mb in Skripte().Where(s => !s.prebujen))
			{
				mb.prebujen = true;
				Poslji(mb, "Awake");
			}
			foreach (MonoBehaviour mb in Skripte().Where(s => !s.zagnan && s.enabled))
			{
				mb.zagnan = true;
				Poslji(mb, "Start");
			}
			foreach (MonoBehaviour mb in Skripte().Where(s => s.zagnan && s.enabled))
				Poslji(mb, "Update");
			foreach (Rutina r in rutine.ToArray())
			{
				if (!r.lastnik || !r.lastnik.gameObject.activeInHierarchy)
					rutine.Remove(r);
				else if (cas + 1e-6 >= r.cakaDo)
					Naprej(r);
			}
			GUI.risbe.Clear();
			GUI.dotik = dotik;
			foreach (MonoBehaviour mb in Skripte().Where(s => s.zagnan && s.enabled))
				Poslji(mb, "OnGUI");
			if (dotik.HasValue)
			{
				// A tap that a GUI button took reaches no GUI element or 3D object under it.
				if (GUI.dotik.HasValue)
				{
					Behaviour element = objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<Behaviour>())
						.LastOrDefault(b => (b is GUITexture || b is GUIText) && b.enabled && Mesto(b).Contains(dotik.Value));
					foreach (GameObject go in new[] { element ? element.gameObject : null, GameObject.Find(izbira ?? "") })
					{
						foreach (MonoBehaviour mb in go ? go.komponente.OfType<MonoBehaviour>().ToArray() : new MonoBehaviour[0])
						{
							Poslji(mb, "OnMouseDown");
							Poslji(mb, "OnMouseUp");
						}
					}
				}
				TapGesture gesta = new TapGesture { Position = new Vector2(dotik.Value.x, Screen.height - dotik.Value.y), Selection = GameObject.Find(izbira ?? "") };
				foreach (MonoBehaviour mb in Skripte())
					Poslji(mb, "OnTap", gesta);
			}
			GUI.dotik = null;
			if (poteg.HasValue)
				foreach (MonoBehaviour mb in Skripte())
					Poslji(mb, "OnSwipe", new SwipeGesture { Direction = poteg.Value });
			Input.spuscena = KeyCode.None;
			if (izhod)
			{
				foreach (MonoBehaviour mb in Skripte())
					Poslji(mb, "OnApplicationQuit");
				Zapisi("quit");
				Konec = true;
			}
			else if (naslednja >= 0)
			{
				NaloziNaslednjo();
			}
			cas += Korak;
		}

		private static void NaloziNaslednjo()
		{
			trenutna = naslednja;
			naslednja = -1;
			foreach (GameObject go in objekti.ToArray())
			{
				GameObject koren = go;
				while (koren.transform.parent != null)
					koren = koren.transform.parent.gameObject;
				if (!koren.obdrzi)
					Unici(go);
			}
			Zapisi("scene " + trenutna + " " + Scene[trenutna].Ime + " loaded");
			Scene[trenutna].Zgradi();
		}

		internal static void Unici(GameObject go)
		{
			if (go.unicen)
				return;
			foreach (Transform otrok in go.transform.otroci.ToArray())
				Unici(otrok.gameObject);
			foreach (Component c in go.komponente.ToArray())
			{
				if (c is MonoBehaviour)
					Poslji(c, "OnDestroy");
				c.unicen = true;
			}
			go.unicen = true;
			objekti.Remove(go);
		}

		/// <summary>
		/// Where a GUI element stands on the screen in GUI pixels: its position counts from 0 to 1
		/// from the bottom left; a GUITexture adds its pixelInset, a GUIText gets a box around its
		/// text.
		/// </summary>
		private static Rect Mesto(Behaviour element)
		{
			Vector3 p = element.transform.position;
			if (element is GUITexture t)
				return new Rect(p.x * Screen.width + t.pixelInset.x, Screen.height - (p.y * Screen.height + t.pixelInset.y + t.pixelInset.height), t.pixelInset.width, t.pixelInset.height);
			GUIText b = (GUIText)element;
			float sirina = 0.6f * b.fontSize * b.text.Length;
			return new Rect(p.x * Screen.width - sirina / 2, Screen.height * (1 - p.y) - b.fontSize / 2f, sirina, b.fontSize);
		}

		/// <summary>
		/// The screen: each GUI call of the last OnGUI, each GUI element shown and each TextMesh.
		/// </summary>
		public static void IzpisiZaslon()
		{
			Console.WriteLine("== scene " + trenutna + " " + Scene[trenutna].Ime + ", t=" + cas.ToString("0.00") + " s");
			foreach (string risba in GUI.risbe)
				Console.WriteLine(risba);
			foreach (GameObject go in objekti.Where(g => g.activeInHierarchy).ToArray())
			{
				foreach (Component c in go.komponente)
				{
					if (c is GUITexture t && t.enabled)
						Console.WriteLine("GUITexture " + go.name + " " + Mesto(t));
					else if (c is GUIText b && b.enabled)
						Console.WriteLine("GUIText " + go.name + " \"" + b.text + "\" " + Mesto(b));
					else if (c is TextMesh m && (go.renderer == null || go.renderer.enabled))
						Console.WriteLine("TextMesh " + go.name + " \"" + m.text + "\"");
				}
			}
			Console.WriteLine("==");
		}
	}
}
