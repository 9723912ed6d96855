// A stand-in for the Unity engine: the components that src/ uses.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		internal Component CopyFor(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		/// <summary>Turning a behaviour on calls its OnEnable.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool wasEnabled = isEnabled;
				isEnabled = value;
				if (!wasEnabled && value)
				{
					PlayerLoop.Send(this, "OnEnable");
				}
			}
		}

		/// <summary>Sets the flag as the scene is built, without a message.</summary>
		internal void Disable()
		{
			isEnabled = false;
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>A position and the object's own axes in world space.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		internal Vector3 right = new Vector3(1, 0, 0);
		internal Vector3 up = new Vector3(0, 1, 0);
		internal Vector3 forward = new Vector3(0, 0, 1);

		/// <summary>Moves along the object's own axes: position += right*x + up*y + forward*z.</summary>
		public void Translate(float x, float y, float z)
		{
			position = new Vector3(
				position.x + right.x * x + up.x * y + forward.x * z,
				position.y + right.y * x + up.y * y + forward.y * z,
				position.z + right.z * x + up.z * y + forward.z * z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Material material = new Material();
	}

	/// <summary>A clip plays for one second of the loop's time, then isPlaying is false again.</summary>
	public class AudioSource : Behaviour
	{
		internal static readonly List<string> started = new List<string>();
		private float end = -1;

		public bool isPlaying { get { return Time.unscaledTime < end; } }

		public void Play()
		{
			end = Time.unscaledTime + 1f;
			started.Add(gameObject.name);
		}
	}

	public class Animation : Behaviour
	{
		internal static readonly List<string> started = new List<string>();

		public void Play()
		{
			started.Add(gameObject.name);
		}
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}
}
