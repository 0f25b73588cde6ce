// A plain stand-in for the Unity engine: only the members the scripts and Example.cs call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3 { public float x, y, z; }
	public struct Quaternion { }

	public class Object
	{
		public string name;
		bool destroyed;
		/// <summary>
		/// Destroy marks the object dead at once here, while Unity destroys it only after the
		/// current frame's update.
		/// </summary>
		public static void Destroy(Object obj) => obj.destroyed = true;
		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		public static Object Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
			copy.components.ForEach(c => c.gameObject = copy);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var child in original.transform)
				((GameObject)Instantiate(child.gameObject, child.position, child.rotation)).transform.parent = copy.transform;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new();
		internal List<Component> components = new();
		public string tag;
		public bool active = true;
		public Transform transform => GetComponent<Transform>();
		public GameObject(string name) { this.name = name; all.Add(this); AddComponent<Transform>(); }
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject FindGameObjectWithTag(string tag) => all.LastOrDefault(o => o && o.tag == tag);

		public void SendMessage(string methodName)
		{
			foreach (var c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public new string name => gameObject.name;
	}

	public class Transform : Component
	{
		public Transform parent;
		/// <summary>
		/// Position is a plain field here, so its x, y and z can be set in place; in Unity it is a
		/// property, and they cannot.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		public IEnumerator<Transform> GetEnumerator() => GameObject.all.Select(o => o.transform).Where(t => t.parent == this).ToList().GetEnumerator();
		public Transform Find(string name) { foreach (var t in this) if (t.name == name) return t; return null; }
	}

	public class MonoBehaviour : Component { public bool enabled = true; }
	public class Animation : Component { public string playing; public void CrossFade(string animation) => playing = animation; }
	public class Texture : Object { }
	public struct Material { public Texture mainTexture; }
	public class Renderer : Component { public Material material; }

	public static class Random
	{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static int RandomRange(int min, int max) => Range(min, max);
	}
}
