// Stand-in for Unity's UnityEngine (Unity is not on this machine and is not rebuilt): the object
// model that the game's scripts call, with Unity's names. Host.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			return x ? ReferenceEquals(x, y) : !y;
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return other is Object obj && this == obj;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Only a GameObject can be copied, and only public fields declared on Component subclasses
		/// carry over. Unity also clones a component given alone and copies private fields marked
		/// SerializeField.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject)original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (var pair in map)
			{
				foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (pair.Key is Component && field.DeclaringType.IsSubclassOf(typeof(Component)))
					{
						object value = field.GetValue(pair.Key);
						field.SetValue(pair.Value, value is Object obj && map.TryGetValue(obj, out Object inCopy) ? inCopy : value);
					}
				}
			}
			foreach (Object obj in map.Values)
			{
				if (obj is Component component)
				{
					Host.Call(component, "Awake");
				}
			}
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.SetParent(parent);
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				map[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType()), false);
			}
			foreach (Transform child in original.transform)
			{
				Copy(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		public static T[] FindObjectsOfType<T>()
		{
			// Gives at most one T per GameObject, unlike Unity, which returns every loaded T.
			return Host.objects.Select(obj => obj.GetComponent<T>()).Where(c => c != null).ToArray();
		}

		public static void Destroy(Object obj)
		{
			Host.destroyQueue.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool prefab;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T(), !prefab);
		}

		internal Component Attach(Component component, bool awake)
		{
			component.gameObject = this;
			components.Add(component);
			if (awake)
			{
				Host.Call(component, "Awake");
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found && !component.destroyed)
				{
					return found;
				}
			}
			return default(T);
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(obj => obj.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(obj => obj.tag == tag).ToArray();
		}

		internal bool Send(string methodName, object value)
		{
			bool received = false;
			foreach (Component component in components.ToList())
			{
				received |= Host.Call(component, methodName, value);
			}
			return received;
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!Send(methodName, value))
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			if (!Broadcast(methodName) && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
			}
		}

		bool Broadcast(string methodName)
		{
			bool received = Send(methodName, null);
			foreach (Transform child in transform)
			{
				received |= child.gameObject.Broadcast(methodName);
			}
			return received;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it calls no OnEnable or OnDisable, unlike Unity's enabled
		/// property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Any yielded value other than WaitForEndOfFrame waits one frame. Unity also waits out
		/// WaitForSeconds and runs a yielded IEnumerator as a nested coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Step(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add((this, methodName, Time.time + time));
		}
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1.0f, 1.0f, 1.0f);
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		/// <summary>
		/// Adds only the parent's position and ignores its rotation and scale, unlike Unity.
		/// </summary>
		public Vector3 position
		{
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}

		public Transform parent
		{
			get { return parentTransform; }
		}

		public void SetParent(Transform parent)
		{
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = parent;
			parent?.children.Add(this);
			position = world;
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}
}
