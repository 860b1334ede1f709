// Plain stand-in for the Unity engine, not Unity itself: objects, components, behaviours and the
// small frame loop that the example host drives in place of the engine's own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// Not Unity API: the host builds scenes into Objects and runs frames.
	public static class Engine
	{
		public static List<GameObject> Objects = new List<GameObject>();
		public static List<string> Lines = new List<string>(), Labels = new List<string>();
		// Builds the named scene's objects; set by the host.
		public static Action<string> Build = scene => { };
		internal static List<(float due, Action run)> timers = new List<(float, Action)>();
		internal static string loading;
		internal const float Slack = 0.001f;

		// One line, with the scene's game time, for each thing a player would see change.
		public static void Say(string text)
		{
			string line = Time.time.ToString("0.00") + " " + text;
			Lines.Add(line);
			Console.WriteLine(line);
		}

		public static void Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			Each(b => !b.awake, b => { b.awake = true; b.Call("Awake", false); });
			Each(b => b.awake, b =>
			{
				if (!b.started) { b.started = true; b.Call("Start", false); }
				b.Call("Update", false);
			});
			foreach (var timer in timers.Where(t => t.due <= Time.time + Slack).OrderBy(t => t.due).ToList())
			{
				timers.Remove(timer);
				timer.run();
			}
			Labels.Clear();
			Each(b => b.awake, b => b.Call("OnGUI", false));
			Input.down = false;
			Time.time += Time.deltaTime;
			if (loading == null) return;
			Objects.Clear();
			timers.Clear();
			Time.time = 0;
			Say("level loaded: " + loading);
			string scene = loading;
			loading = null;
			Build(scene);
		}

		// Behaviours of active objects, as they stand when called.
		static void Each(Func<MonoBehaviour, bool> which, Action<MonoBehaviour> act)
		{
			foreach (MonoBehaviour b in Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(which).ToList())
				if (b.gameObject.activeSelf) act(b);
		}

		// A click for the next frame: the mouse button goes down at the centre of the object's
		// GUITexture; an object without one gets OnMouseDown.
		public static void Click(GameObject o)
		{
			if (o.guiTexture == null) { o.SendMessage("OnMouseDown"); return; }
			Rect r = o.guiTexture.GetScreenRect();
			Input.mousePosition = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
			Input.down = true;
		}
	}

	public class Object
	{
		public static Object Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.components = original.components.Select(c => c.CopyTo(copy)).ToList();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Say(copy.name + " spawned at " + position);
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find(string name)
		{
			return Engine.Objects.Find(o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf) Engine.Say(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= b.Call(methodName, false);
			if (!received) Engine.Say("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }

		internal Component CopyTo(GameObject o)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = o;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public static void print(object message)
		{
			Engine.Say(message.ToString());
		}

		public void Invoke(string methodName, float time)
		{
			After(time, () => Call(methodName, true));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			After(time, () => { Call(methodName, true); InvokeRepeating(methodName, repeatRate, repeatRate); });
		}

		// Runs to the first yield now, then on after each WaitForSeconds, or next frame.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				After(routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => StartCoroutine(routine));
		}

		void After(float time, Action run)
		{
			Engine.timers.Add((Time.time + time, run));
		}

		// Finds the method by name, private ones too; an error in it is reported and play goes on.
		internal bool Call(string methodName, bool report)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				if (report) Engine.Say("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return false;
			}
			try { m.Invoke(this, null); }
			catch (TargetInvocationException e) { Engine.Say(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
