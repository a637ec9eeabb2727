// Stand-in for the Unity engine: objects, components and the frame loop, only as far as the scripts in
// src/ and the host (example/, tests/) use them. It runs the scripts the way Unity does: Awake, Start,
// Update and OnGUI found by name, coroutines stepped once a frame, scenes built by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static Object Instantiate(Object original)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name);
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			var map = new Dictionary<object, object> { [source] = copy, [source.transform] = copy.transform };
			// Only the object and its own components are copied, so the copy has no parent and no
			// children. Unity copies the whole hierarchy.
			foreach (var c in source.components.Where(c => c != source.transform))
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.components.Add(clone);
				map[c] = clone;
			}
			// Fields that pointed at the original now point at the copy.
			foreach (var c in copy.components)
				foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(c) is object value && map.TryGetValue(value, out var moved)) f.SetValue(c, moved);
			Application.Wake();
			return (Object)map[original];
		}

		// Unity defers Destroy to the end of the frame; here both remove the object and its children at once.
		public static void Destroy(Object obj) { DestroyImmediate(obj); }

		public static void DestroyImmediate(Object obj)
		{
			// A component passed here fails this cast. In Unity, destroying a component removes
			// just that component.
			var target = (GameObject)obj;
			foreach (var g in GameObject.all.Where(g => g.IsIn(target)).ToList())
			{
				g.destroyed = true;
				GameObject.all.Remove(g);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept, destroyed;
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			all.Add(this);
		}

		internal bool IsIn(GameObject root) { return this == root || (transform.parent != null && transform.parent.gameObject.IsIn(root)); }
		internal bool Kept { get { return kept || (transform.parent != null && transform.parent.gameObject.Kept); } }
		public bool activeInHierarchy { get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Application.Wake();
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public void SetActive(bool value)
		{
			activeSelf = value;
			Application.Wake();
		}

		public void SendMessage(string methodName)
		{
			// A method that no component has is skipped in silence. Unity's SendMessage logs an
			// error when it finds no receiver.
			foreach (var c in components.ToList()) c.Call(methodName);
		}

		public static GameObject Find(string name) { return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindWithTag(string tag) { return all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }

		internal bool Runs { get { return awoken && gameObject.activeInHierarchy && (!(this is Behaviour b) || b.enabled); } }

		internal void Call(string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			// Each later step waits one frame whatever the routine yields. Unity honours yields
			// such as WaitForSeconds.
			if (routine.MoveNext()) Application.routines.Add((this, routine));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		// Moves along the world axes: the objects that move here are never rotated.
		public void Translate(Vector3 translation) { position = position + translation; }
	}

	public class AsyncOperation
	{
		public bool isDone;
	}

	public static class Application
	{
		/// <summary>What each scene holds, by name, whatever its case; the host fills it.</summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();

		public static void LoadLevel(string name)
		{
			foreach (var g in GameObject.all.Where(g => !g.Kept).ToList()) Object.DestroyImmediate(g);
			scenes[name]();
		}

		public static AsyncOperation LoadLevelAdditiveAsync(string name)
		{
			// Builds the scene at once and returns it as done, where Unity finishes loading over
			// later frames.
			scenes[name]();
			return new AsyncOperation { isDone = true };
		}

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); }

		internal static void Wake()
		{
			foreach (var c in GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(c => !c.awoken).ToList())
			{
				c.awoken = true;
				c.Call("Awake");
			}
		}

		/// <summary>Runs one frame of 1/60 s: Start and Update, then OnGUI, then the coroutines.</summary>
		public static void RunFrame()
		{
			var components = GameObject.all.SelectMany(g => g.components).ToList();
			var running = routines.ToList();
			Time.time += Time.deltaTime;
			foreach (var c in components.Where(c => c.Runs))
			{
				if (!c.started)
				{
					c.started = true;
					c.Call("Start");
				}
				if (c.Runs) c.Call("Update");
			}
			foreach (var c in components.Where(c => c.Runs)) c.Call("OnGUI");
			foreach (var r in running)
				if (r.owner.gameObject.destroyed || !r.routine.MoveNext()) routines.Remove(r);
			Input.keysDown.Clear();
		}
	}

	public static class Time
	{
		public static float timeScale = 1.0f;
		public static float time;
		/// <summary>
		/// A fixed 1/60 s scaled by timeScale. Unity measures the real frame time.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60.0f; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
	}

	public static class Resources
	{
		/// <summary>Every object, inactive ones and prefabs too.</summary>
		public static T[] FindObjectsOfTypeAll<T>() { return GameObject.all.OfType<T>().ToArray(); }
	}
}
