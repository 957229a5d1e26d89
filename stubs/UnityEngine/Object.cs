// Stand-in for the Unity engine (not the engine itself): objects, components and behaviours, with
// only the members that the game's scripts and the example host use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		internal virtual bool Alive () { return !destroyed; }

		public static implicit operator bool (Object o) { return o != null && o.Alive(); }

		/// <summary>
		/// Unlike Unity, which destroys at the end of the frame, this stub marks the object dead at
		/// once; a destroyed component is only flagged and stays in its object's components list.
		/// </summary>
		public static void Destroy (Object o)
		{
			GameObject g = o as GameObject;
			if (g == null) { o.destroyed = true; return; }
			g.destroyed = true;
			Engine.objects.Remove(g);
			foreach (Transform child in g.transform.children.ToList())
				Destroy(child.gameObject);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal override bool Alive () { return !destroyed && gameObject; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.Run(this, routine); }

		public static void print (object message) { Debug.Log(message); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>Finds the class by its name in the loaded assemblies; its Awake runs at once.</summary>
		public Component AddComponent (string className)
		{
			return AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null));
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (!Engine.loading && c is MonoBehaviour)
				Engine.Call((MonoBehaviour)c, "Awake");
			return c;
		}

		public Component GetComponent (Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }

		/// <summary>Calls the method on each behaviour of the object; an unjoined message throws.</summary>
		public void SendMessage (string methodName)
		{
			// A message that no behaviour takes throws here, while Unity by default only logs an
			// error for a missing receiver.
			if (!Engine.Send(this, methodName))
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
		}

		public void SetActiveRecursively (bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		/// <summary>Active objects only; "a/b" is the child b of a.</summary>
		public static GameObject Find (string name) { return Engine.Named(name, false); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		internal List<Transform> children = new List<Transform>();
		Transform up;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Transform parent
		{
			get { return up; }
			set
			{
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute (string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponentAttribute : Attribute
	{
		/// <summary>
		/// The required type is ignored, so adding the class adds nothing else, unlike Unity, which
		/// adds the required component along with it.
		/// </summary>
		public RequireComponentAttribute (Type requiredComponent) { }
	}
}
