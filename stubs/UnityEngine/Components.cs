/*
 * Stand-in for the Unity engine, not Unity itself: the components and assets the scripts use.
 * Nothing is drawn or heard: a sound prints "play CLIP" and "stop CLIP", a body keeps the
 * velocity it is given, and a camera is orthographic with a half-height of 5.
 */
using System;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool playOnAwake = true;
		bool playing;

		public void Play()
		{
			playing = true;
			Console.WriteLine("play " + clip.name);
		}

		public void Stop()
		{
			if (playing) Console.WriteLine("stop " + clip.name);
			playing = false;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Component { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class ParticleSystem : Component
	{
		public float startSize;
		public bool enableEmission;
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class GUITexture : Component
	{
		public Texture2D texture;

		/// <summary>
		/// The object's position is read as viewport coordinates; the texture's pixel size is centred on it.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return Math.Abs(screenPosition.x - transform.position.x * Screen.width) <= texture.width / 2f
				&& Math.Abs(screenPosition.y - transform.position.y * Screen.height) <= texture.height / 2f;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		/// <summary>
		/// One 50 Hz step of a body of mass 1.
		/// </summary>
		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
		}
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D { }

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject camera = Engine.scene.Find(gameObject => gameObject.tag == "MainCamera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 10f / Screen.height;
			return new Vector3(transform.position.x + (position.x - Screen.width / 2f) * unit,
				transform.position.y + (position.y - Screen.height / 2f) * unit, transform.position.z + position.z);
		}
	}
}
