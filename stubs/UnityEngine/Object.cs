// A stand-in for the Unity engine: Object and GameObject, with the scene they live in.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>A copy of a prefab: its components are copied and the copy joins the scene.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.components.Clear();
			foreach (Component c in source.components)
			{
				copy.Add(c.CopyFor(copy));
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public bool active { get; set; }

		internal GameObject(string name, bool inScene = true)
		{
			this.name = name;
			active = true;
			Add(new Transform());
			if (inScene)
			{
				scene.Add(this);
			}
		}

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Only active objects are found, as in Unity.</summary>
		public static GameObject Find(string name)
		{
			return scene.Find(o => o.active && o.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		/// <summary>The first component whose type, or a base type, has this name.</summary>
		public Component GetComponent(string type)
		{
			return components.Find(c =>
			{
				for (System.Type t = c.GetType(); t != null; t = t.BaseType)
				{
					if (t.Name == type) return true;
				}
				return false;
			});
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}
}
