// Stand-in for the Unity engine (UnityEngine): the components that the scripts use. Whatever
// changes what a player would see or hear is written as a line through Pogon.Zapisi.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float time;

		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		internal Dictionary<string, AnimationState> stanja = new Dictionary<string, AnimationState>();

		internal string privzeti;

		/// <summary>
		/// What the scene's inspector holds: a clip by name; the first is the one that Play plays.
		/// </summary>
		public void AddClip(string name)
		{
			stanja[name] = new AnimationState();
			if (privzeti == null)
				privzeti = name;
		}

		public AnimationState this[string name]
		{
			get { return stanja[name]; }
		}

		/// <summary>
		/// This only writes a line with the first clip's time and speed and returns nothing, while
		/// Unity's Animation.Play starts the clip and returns a bool.
		/// </summary>
		public void Play()
		{
			AnimationState s = stanja[privzeti];
			Pogon.Zapisi(gameObject.name + ": animation " + privzeti + " played at " + s.time + ", speed " + s.speed);
		}

		/// <summary>
		/// This writes a line for the first clip only, while Unity's parameterless Animation.Stop
		/// stops every playing animation.
		/// </summary>
		public void Stop()
		{
			Pogon.Zapisi(gameObject.name + ": animation " + privzeti + " stopped");
		}
	}

	public class Material
	{
		internal string lastnik;

		private Texture tekstura;

		public Texture mainTexture
		{
			get { return tekstura; }
			set
			{
				tekstura = value;
				Pogon.Zapisi(lastnik + ": texture " + value.name);
			}
		}
	}

	public class Renderer : Component
	{
		private bool viden = true;

		private Material snov;

		public bool enabled
		{
			get { return viden; }
			set
			{
				viden = value;
				Pogon.Zapisi(gameObject.name + ": renderer " + (value ? "shown" : "hidden"));
			}
		}

		public Material material
		{
			get { return snov ?? (snov = new Material { lastnik = gameObject.name }); }
		}
	}

	public class ParticleEmitter : Component
	{
		private bool oddaja = true;

		public bool emit
		{
			get { return oddaja; }
			set
			{
				oddaja = value;
				Pogon.Zapisi(gameObject.name + ": emitter " + (value ? "on" : "off"));
			}
		}
	}

	public class Light : Behaviour
	{
		private bool sveti = true;

		public override bool enabled
		{
			get { return sveti; }
			set
			{
				sveti = value;
				Pogon.Zapisi(gameObject.name + ": light " + (value ? "on" : "off"));
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Pogon.Zapisi(gameObject.name + ": audio played");
		}

		public void Stop()
		{
			Pogon.Zapisi(gameObject.name + ": audio stopped");
		}
	}

	public class TextMesh : Component
	{
		public string text = "";

		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;

		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text = "";

		public int fontSize;
	}

	public class Texture : Object
	{
		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class TextAsset : Object
	{
		public string text;

		public TextAsset(string text)
		{
			this.text = text;
		}
	}
}
