/*
 * Stand-in for the Unity engine, not Unity itself: GameObject, Component, Transform and
 * MonoBehaviour, with only the members the scripts call. Rotation is about z alone (a 2D game).
 */
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T) return (T)component;
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			return components.Find(component => component.GetType().Name == type);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(gameObject => gameObject.name == name);
		}

		/// <summary>
		/// A message that no behaviour has is skipped silently here, unlike Unity, whose default
		/// SendMessage logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour) Engine.Call((MonoBehaviour)component, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }

		internal override bool IsDestroyed { get { return destroyed || gameObject.destroyed; } }

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Vector3 eulerAngles
		{
			get { return new Vector3(0, 0, ((rotation.angle % 360) + 360) % 360); }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void Translate(float x, float y, float z)
		{
			float cos = Mathf.Cos(rotation.angle * Mathf.Deg2Rad), sin = Mathf.Sin(rotation.angle * Mathf.Deg2Rad);
			position = new Vector3(position.x + x * cos - y * sin, position.y + x * sin + y * cos, position.z + z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Runs the coroutine only up to its first yield and never resumes it, unlike Unity, which
		/// carries it on over later frames.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			IEnumerator routine = Engine.Call(this, methodName, null) as IEnumerator;
			if (routine != null) routine.MoveNext();
		}
	}
}
