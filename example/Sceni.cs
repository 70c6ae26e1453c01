using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's six scenes, built in code as the engine would load them: the objects that the
/// scripts look up by name, with their components and what the inspector would set. Each texture
/// and style is a blank placeholder named after its field; each word list is read from Besede/.
/// </summary>
public static class Sceni
{
	public static void Dodaj(string naslovReklame)
	{
		Pogon.Scene.Add(new Scena { Ime = "Nalaganje", Zgradi = Nalaganje });
		Pogon.Scene.Add(new Scena { Ime = "Inicializacija", Zgradi = () => Meni(naslovReklame) });
		Pogon.Scene.Add(new Scena { Ime = "Vislice", Zgradi = () => Igra<GUIIgra, GumStisni, CrkaStisni, AnimScript>("Vislice", "ObesiToon", "Precka1", "PreckaSpodnja", "Sod", "Spaga") });
		Pogon.Scene.Add(new Scena { Ime = "Carovnica", Zgradi = Carovnica });
		Pogon.Scene.Add(new Scena { Ime = "Ladja", Zgradi = Ladja });
		Pogon.Scene.Add(new Scena { Ime = "Nastavitve", Zgradi = () => Dodaj<NastavitveGUI>(new GameObject("Nastavitve"), null) });
	}

	/// <summary>
	/// Adds a script with its inspector's values: placeholders for textures and styles, the word
	/// lists for TextAssets, and glavna for KodaGlavna.
	/// </summary>
	private static T Dodaj<T>(GameObject go, Component glavna) where T : Component, new()
	{
		T skripta = go.AddComponent<T>();
		foreach (FieldInfo polje in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (polje.FieldType == typeof(Texture))
				polje.SetValue(skripta, new Texture(polje.Name));
			else if (polje.FieldType == typeof(GUIStyle))
				polje.SetValue(skripta, new GUIStyle { name = polje.Name });
			else if (polje.FieldType == typeof(TextAsset))
				polje.SetValue(skripta, new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Besede", polje.Name + ".txt"))));
			else if (polje.Name == "KodaGlavna")
				polje.SetValue(skripta, glavna);
		}
		return skripta;
	}

	private static GameObject Objekt<T>(string ime) where T : Component, new()
	{
		GameObject go = new GameObject(ime);
		go.AddComponent<T>();
		return go;
	}

	private static void Nalaganje()
	{
		GameObject napis = Objekt<TextMesh>("Nalaganje");
		napis.AddComponent<FirstPageLoader>().tekst = (TextMesh)napis.GetComponent(typeof(TextMesh));
		Objekt<Spremenljivke>("Spremenljivke");
	}

	private static void Meni(string naslovReklame)
	{
		GameObject leveli = new GameObject("LeveliSlike");
		Dodaj<MenuAnima>(leveli, null);
		leveli.AddComponent<Animation>().AddClip("AnimacijaLeveli");
		foreach (string ime in new[] { "Cube1", "Cube2", "Cube3", "Veriga2", "Veriga3" })
			Objekt<Renderer>(ime);
		GameObject napis = Objekt<Renderer>("Napis");
		napis.AddComponent<TextMesh>().text = "Napis";
		napis.renderer.enabled = false;
		GameObject reklama = Objekt<Renderer>("MojeReklame");
		reklama.AddComponent<MojeReklame>().naslov = naslovReklame;
		reklama.AddComponent<Animation>().AddClip("ReklamaLeti");
		reklama.AddComponent<UkiniReklamo>();
		Objekt<PlayHaven.PlayHavenContentRequester>("PlayHavenContentRequester");
		Objekt<PrvaStranGC>("PrvaStranGC");
	}

	/// <summary>
	/// A round's scene: the round's script with its sound, the theme's animated object, the pieces
	/// that a miss shows, and the letter template "Crka" with its label "CrkaAB".
	/// </summary>
	private static void Igra<TIgra, TGumb, TCrka, TAnimacija>(string animiran, string clip, params string[] deli)
		where TIgra : Component, new() where TGumb : Component, new() where TCrka : Component, new() where TAnimacija : Component, new()
	{
		GameObject igra = Objekt<AudioSource>(typeof(TIgra).Name);
		TIgra glavna = Dodaj<TIgra>(igra, null);
		GameObject anim = Objekt<Animation>(animiran);
		anim.animation.AddClip(clip);
		anim.AddComponent<TAnimacija>();
		foreach (string ime in deli)
			Objekt<Renderer>(ime);
		GameObject crka = Objekt<GUITexture>("Crka");
		Dodaj<TGumb>(crka, glavna);
		GameObject crkaAB = Objekt<GUIText>("CrkaAB");
		crkaAB.transform.parent = crka.transform;
		Dodaj<TCrka>(crkaAB, glavna);
	}

	private static void Carovnica()
	{
		Igra<GUIIgraCarovnica, GumStisniCarovnica, CrkaStisniCarovnica, AnimScript>("Carovnica", "CarovnicaAnim", "Drva", "Podzig", "Precka1", "PreckaSpodnja");
		foreach (string ime in new[] { "InnerCore", "OuterCore", "Smoke" })
			Objekt<ParticleEmitter>(ime);
		Objekt<Light>("Lightsource");
	}

	private static void Ladja()
	{
		Igra<GUIIgraLadja, GumStisniLadja, CrkaStisniLadja, AnimScriptBoat>("Top", "BoatAnim");
		for (int i = 1; i <= 5; i++)
			Objekt<ParticleEmitter>("Water Fountain" + i);
	}
}
