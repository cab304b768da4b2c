// Stand-in for the Unity engine's value types, assets and built-in components that the scripts
// touch: vectors, matrix, colour, texture, material, renderers, audio source, animator, and the UI
// Image. Nothing is drawn or heard; each keeps the values set on it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Matrix4x4
	{
		public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;

		public static Matrix4x4 identity
		{
			get { return new Matrix4x4 { m00 = 1, m11 = 1, m22 = 1, m33 = 1 }; }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color(0, 1, 0, 1); } }
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();

		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		public void SetMatrix(string name, Matrix4x4 value)
		{
			matrices[name] = value;
		}

		public Matrix4x4 GetMatrix(string name)
		{
			Matrix4x4 value;
			return matrices.TryGetValue(name, out value) ? value : default(Matrix4x4);
		}
	}

	public class Renderer : Component
	{
		public Material material;

		public Material sharedMaterial
		{
			get { return material; }
			set { material = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleSystemRenderer : Renderer
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// True once Play is called while the source is enabled on an active object.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (enabled && gameObject.activeInHierarchy)
				isPlaying = true;
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// Nothing animates here: the state is printed.
		/// </summary>
		public void Play(string stateName)
		{
			Console.WriteLine("Animator on " + gameObject.name + " plays " + stateName);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}
}
