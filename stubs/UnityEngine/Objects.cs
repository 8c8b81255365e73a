// Stand-in for the Unity engine, which cannot be had here: objects, components and the scene that a host
// drives one frame at a time (Scene.Frame), sending the engine's messages to the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Components are copied field by field, so arrays and lists stay shared with the prefab,
		/// where Unity gives the clone its own copies.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.activeSelf = source.activeSelf;
			foreach (Component component in source.components.Skip(1))
			{
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is Behaviour) ((Behaviour)copy).started = false;
				if (copy is Animator) ((Animator)copy).parameters = new Dictionary<string, float>(((Animator)copy).parameters);
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// Removes the object from the scene at once, where Unity waits for the end of the frame; a
		/// component passed here fails the cast instead of being removed.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Scene.objects.Remove((GameObject)obj);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true) { }

		GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) Scene.objects.Add(this);
		}

		// a prefab: stays out of the scene until it is instantiated
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>
		/// Only sets the flag: Unity also sends OnEnable or OnDisable to the object's scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Scene.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				Scene.Call(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public ParticleEmitter particleEmitter { get { return (ParticleEmitter)GetComponent(typeof(ParticleEmitter)); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		internal bool started;
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		Quaternion _rotation = Quaternion.identity;

		public Quaternion rotation
		{
			get { return _rotation; }
			set
			{
				float n = (float)Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
				_rotation = new Quaternion(value.x / n, value.y / n, value.z / n, value.w / n);
			}
		}

		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		// turns forward (+z) toward the target, keeping the world's up
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double yaw = Math.Atan2(d.x, d.z), pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			rotation = Quaternion.Axis(yaw, new Vector3(0, 1, 0)) * Quaternion.Axis(pitch, new Vector3(1, 0, 0));
		}

		// degrees about the object's own axes: z, then x, then y, as the engine does
		public void Rotate(float x, float y, float z)
		{
			const double rad = Math.PI / 180;
			rotation = rotation * Quaternion.Axis(y * rad, new Vector3(0, 1, 0)) * Quaternion.Axis(x * rad, new Vector3(1, 0, 0)) * Quaternion.Axis(z * rad, new Vector3(0, 0, 1));
		}
	}

	// the host's side: the live objects, and one frame of the engine
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();
		static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();

		public static void Clear()
		{
			objects.Clear();
			contacts.Clear();
		}

		static bool Alive(GameObject o)
		{
			return o.activeSelf && objects.Contains(o);
		}

		static GameObject[] Live()
		{
			return objects.Where(o => o.activeSelf).ToArray();
		}

		// the method of that name, public or not, as the engine finds it
		internal static void Call(Component component, string methodName, object value)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		static void Send(string message)
		{
			foreach (GameObject o in Live())
				if (Alive(o)) o.SendMessage(message);
		}

		// Start once for each component, Update, the collisions, OnGUI; then the frame's "down" input clears
		public static void Frame()
		{
			foreach (GameObject o in Live())
				foreach (Behaviour b in o.components.OfType<Behaviour>().Where(c => !c.started).ToArray())
				{
					b.started = true;
					if (Alive(o)) Call(b, "Start", null);
				}
			Send("Update");

			// Any two active sphere colliders that overlap exchange collision messages with no
			// Rigidbody needed, unlike Unity, where one of them must have one; nothing is pushed
			// apart.
			GameObject[] solid = Live().Where(o => o.GetComponent(typeof(SphereCollider)) != null).ToArray();
			HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < solid.Length; i++)
				for (int j = i + 1; j < solid.Length; j++)
				{
					GameObject a = solid[i], b = solid[j];
					if (!Alive(a) || !Alive(b)) continue;
					float reach = ((SphereCollider)a.GetComponent(typeof(SphereCollider))).radius + ((SphereCollider)b.GetComponent(typeof(SphereCollider))).radius;
					bool now = (a.transform.position - b.transform.position).magnitude <= reach, before = contacts.Contains((a, b));
					if (now) touching.Add((a, b));
					string message = now ? (before ? "OnCollisionStay" : "OnCollisionEnter") : (before ? "OnCollisionExit" : null);
					if (message == null) continue;
					a.SendMessage(message, new Collision(b));
					if (Alive(b)) b.SendMessage(message, new Collision(a));
				}
			contacts = touching;

			GUI.labels.Clear();
			GUI.drawn.Clear();
			Send("OnGUI");
			Input.keysDown.Clear();
			Input.buttonsDown.Clear();
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		internal Collision(GameObject other)
		{
			gameObject = other;
		}
	}
}
