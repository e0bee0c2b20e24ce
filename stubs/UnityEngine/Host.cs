// Stand-in for the Unity player's own part (Unity is not on this machine and is not rebuilt): it
// holds the running scene and runs frames the way the engine calls scripts. Its public members
// are for the host program and the tests only; the game's scripts never call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static event Action onReset;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static int loadScene = -1;
		static List<(MonoBehaviour owner, IEnumerator routine)> nextFrame = new List<(MonoBehaviour, IEnumerator)>();
		static List<(MonoBehaviour owner, IEnumerator routine)> endOfFrame = new List<(MonoBehaviour, IEnumerator)>();
		static Collider2D pressed;

		// Empties the engine; the save and persistentDataPath go in folder.
		public static void Reset(string folder)
		{
			objects.Clear();
			destroyQueue.Clear();
			invokes.Clear();
			nextFrame.Clear();
			endOfFrame.Clear();
			scenes.Clear();
			loadScene = -1;
			pressed = null;
			Time.time = 0.0f;
			Input.button = Input.previous = false;
			AndroidJavaClass.lastCall.Clear();
			Application.persistentDataPath = Path.Combine(folder, "persistent");
			Directory.CreateDirectory(folder);
			PlayerPrefs.Load(Path.Combine(folder, "PlayerPrefs.txt"));
			onReset?.Invoke();
		}

		// Takes obj and its children out of the scene: they are only copied by Instantiate.
		public static GameObject Prefab(GameObject obj)
		{
			obj.prefab = true;
			objects.Remove(obj);
			foreach (Transform child in obj.transform)
			{
				Prefab(child.gameObject);
			}
			return obj;
		}

		// The pointer at screen point (x, y), pressed or not, for the next frames.
		public static void Pointer(float x, float y, bool down)
		{
			Input.mousePosition = new Vector3(x, y, 0.0f);
			Input.button = down;
		}

		public static void Pause(bool pause)
		{
			Scripts().ForEach(script => Call(script, "OnApplicationPause", pause));
		}

		public static void Quit()
		{
			Scripts().ForEach(script => Call(script, "OnApplicationQuit"));
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			MouseEvents();
			Scripts().Where(s => s.started).ToList().ForEach(script => Call(script, "Update"));
			foreach (var invoke in invokes.Where(i => i.time <= Time.time).ToList())
			{
				invokes.Remove(invoke);
				if (invoke.owner)
				{
					Call(invoke.owner, invoke.method);
				}
			}
			Resume(ref nextFrame);
			Resume(ref endOfFrame);
			Input.previous = Input.button;
			var queue = destroyQueue;
			destroyQueue = new List<Object>();
			queue.ForEach(Kill);
			if (loadScene >= 0)
			{
				objects.ToList().ForEach(Kill);
				Debug.Log("[Scene] " + loadScene + " loaded");
				int index = loadScene;
				loadScene = -1;
				scenes[index]();
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(obj => obj.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
		}

		// The nearest enabled collider under the pointer gets OnMouseOver every frame, OnMouseDown on
		// a press, and OnMouseUpAsButton on a release over the collider that the press was on.
		static void MouseEvents()
		{
			Collider2D hit = null;
			if (Camera.main)
			{
				Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				foreach (Collider2D collider in Physics2D.OverlapPointAll(new Vector2(point.x, point.y)))
				{
					if (!hit || collider.transform.position.z <= hit.transform.position.z)
					{
						hit = collider;
					}
				}
			}
			if (hit)
			{
				hit.gameObject.Send("OnMouseOver", null);
			}
			if (Input.GetMouseButtonDown(0))
			{
				pressed = hit;
				if (hit)
				{
					hit.gameObject.Send("OnMouseDown", null);
				}
			}
			if (!Input.button && Input.previous)
			{
				if (hit && hit == pressed)
				{
					hit.gameObject.Send("OnMouseUpAsButton", null);
				}
				pressed = null;
			}
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				(routine.Current is WaitForEndOfFrame ? endOfFrame : nextFrame).Add((owner, routine));
			}
		}

		static void Resume(ref List<(MonoBehaviour owner, IEnumerator routine)> list)
		{
			var waiting = list;
			list = new List<(MonoBehaviour, IEnumerator)>();
			foreach (var coroutine in waiting.Where(c => c.owner))
			{
				Step(coroutine.owner, coroutine.routine);
			}
		}

		static void Kill(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
			}
			if (obj is GameObject gameObject)
			{
				objects.Remove(gameObject);
				gameObject.components.ForEach(c => c.destroyed = true);
				foreach (Transform child in gameObject.transform)
				{
					Kill(child.gameObject);
				}
				gameObject.transform.SetParent(null);
			}
		}

		// A message reaches public and private methods; a parameter left out takes its default.
		internal static bool Call(Component target, string methodName, object value = null)
		{
			MethodInfo method = target is MonoBehaviour ? target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) : null;
			if (method == null)
			{
				return false;
			}
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Select(p => value ?? (p.HasDefaultValue ? p.DefaultValue : null)).ToArray();
			method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}
