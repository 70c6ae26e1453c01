// Stand-in for the Unity engine (UnityEngine, 4.x line): objects, components and the transform,
// with only the members that the game's scripts call. Not the engine itself: see Pogon.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool unicen;

		/// <summary>
		/// As in the engine: false for a missing or destroyed object.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.unicen;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool zivA = a, zivB = b;
			return (zivA || zivB) ? ReferenceEquals(a, b) : true;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Clones a GameObject with its children and components, their fields copied; the clone is
		/// named NAME(Clone).
		/// </summary>
		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be cloned here, and a Component argument throws
			// InvalidCastException; Unity instead clones the component's GameObject and returns
			// the copied component.
			GameObject kopija = ((GameObject)original).Kopiraj(null);
			kopija.name = original.name + "(Clone)";
			return kopija;
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.obdrzi = true;
		}

		/// <summary>
		/// Here the object is removed at once, while Unity delays destruction until after the
		/// current Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go)
			{
				Pogon.Unici(go);
			}
			else if (o is Component c)
			{
				c.gameObject.komponente.Remove(c);
				c.unicen = true;
			}
		}
	}

	public class GameObject : Object
	{
		internal List<Component> komponente = new List<Component>();

		internal bool aktiven = true;

		internal bool obdrzi;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Pogon.objekti.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)komponente[0]; }
		}

		public bool activeInHierarchy
		{
			get { return aktiven && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Finds an active object by name; inactive and destroyed ones are not seen.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Pogon.objekti.Find(g => g.name == name && g && g.activeInHierarchy);
		}

		/// <summary>
		/// Awake is not called here, and Pogon sends it on the next frame; Unity calls Awake on an
		/// added script at once when its object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			komponente.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			return komponente.Find(c => type.IsInstanceOfType(c));
		}

		public void SetActive(bool value)
		{
			aktiven = value;
		}

		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }

		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }

		public ParticleEmitter particleEmitter { get { return (ParticleEmitter)GetComponent(typeof(ParticleEmitter)); } }

		public Light light { get { return (Light)GetComponent(typeof(Light)); } }

		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }

		internal GameObject Kopiraj(Transform stars)
		{
			GameObject kopija = new GameObject(name);
			kopija.aktiven = aktiven;
			kopija.transform.lokalno = transform.lokalno;
			kopija.transform.parent = stars;
			foreach (Component c in komponente)
			{
				if (!(c is Transform))
				{
					Component k = c.Klon();
					k.gameObject = kopija;
					kopija.komponente.Add(k);
				}
			}
			foreach (Transform otrok in transform.otroci.ToArray())
			{
				otrok.gameObject.Kopiraj(kopija.transform);
			}
			return kopija;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal bool prebujen;

		internal bool zagnan;

		public Transform transform { get { return gameObject.transform; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Animation animation { get { return gameObject.animation; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public GUIText guiText { get { return gameObject.guiText; } }

		public AudioSource audio { get { return gameObject.audio; } }

		internal Component Klon()
		{
			Component k = (Component)MemberwiseClone();
			k.prebujen = false;
			k.zagnan = false;
			return k;
		}
	}

	public class Behaviour : Component
	{
		public virtual bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Pogon.ZacniRutino(this, routine);
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}
	}

	public class Transform : Component
	{
		internal Vector3 lokalno;

		internal Transform stars;

		internal List<Transform> otroci = new List<Transform>();

		public Transform parent
		{
			get { return stars; }
			set
			{
				if (stars != null)
					stars.otroci.Remove(this);
				stars = value;
				if (value != null)
					value.otroci.Add(this);
			}
		}

		/// <summary>
		/// The position in the world: the parent's plus this one's own offset.
		/// </summary>
		public Vector3 position
		{
			// Rotation and scale are ignored here, unlike Unity, which applies the parent's
			// rotation and scale to the local position.
			get { return stars == null ? lokalno : stars.position + lokalno; }
			set { lokalno = stars == null ? value : value - stars.position; }
		}

		public Transform GetChild(int index)
		{
			return otroci[index];
		}
	}
}
