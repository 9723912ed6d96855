// A stand-in for the Unity engine: value types, art and maths.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public static Vector2 zero { get { return new Vector2(); } }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public class Material
	{
		public Color color;
	}

	/// <summary>Art is a blank placeholder: a texture is only its name.</summary>
	public class Texture : Object
	{
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}
	}

	/// <summary>Not a static class: src/ declares a field of this type.</summary>
	public class Random
	{
		private static readonly System.Random source = new System.Random();

		/// <summary>From min up to, but not including, max.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : source.Next(min, max);
		}

		/// <summary>Between min and max, in either order.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}

		public static int RandomRange(int min, int max)
		{
			return Range(min, max);
		}

		public static float RandomRange(float min, float max)
		{
			return Range(min, max);
		}
	}
}
