/*
 * Stand-in for the Unity engine, not Unity itself: the base of every engine object. Instantiate
 * copies a GameObject into the scene; Destroy takes effect at the end of a frame, and a destroyed
 * object equals null.
 */
using System;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		internal virtual bool IsDestroyed { get { return destroyed; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aLive = (object)a != null && !a.IsDestroyed, bLive = (object)b != null && !b.IsDestroyed;
			return aLive || bLive ? ReferenceEquals(a, b) : true;
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				copy.components.Add(component.CopyTo(copy));
			}
			copy.transform = copy.GetComponent<Transform>();
			Console.WriteLine("spawn " + copy.name + " at " + Engine.Point(copy.transform.position.x, copy.transform.position.y));
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			Engine.destroys.Add(new Tuple<Object, float>(obj, Time.time + t));
		}
	}
}
