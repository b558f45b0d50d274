// Stand-in for the Unity engine: only the members the scripts call, doing their work plainly.
// There is no scene, renderer or frame loop; the caller plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// Nothing is unloaded here, so every object already survives.
		public static void DontDestroyOnLoad(Object target) {
		}
	}

	public enum SendMessageOptions {
		RequireReceiver,
		DontRequireReceiver
	}

	public class GameObject : Object {
		public string name;
		bool active = true;
		List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name) {
			this.name = name;
		}

		// No parents here: the object's own flag.
		public bool activeInHierarchy { get { return active; } }

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			component.Receive("Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : MonoBehaviour {
			foreach(MonoBehaviour component in components) {
				if(component is T) {
					return (T)component;
				}
			}
			return null;
		}

		public void SetActive(bool value) {
			bool wasActive = active;
			active = value;
			if(wasActive && !value) {
				SendMessage("OnDisable", null, SendMessageOptions.DontRequireReceiver);
			}
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach(MonoBehaviour component in components.ToArray()) {
				received |= component.Receive(methodName, value);
			}
			if(!received && options == SendMessageOptions.RequireReceiver) {
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject { get; internal set; }

		// Calls the method of that name, public or not, with the value where it takes one.
		internal bool Receive(string methodName, object value) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null) {
				return false;
			}
			method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			return true;
		}
	}

	public class TextAsset : Object {
		public readonly string text;

		public TextAsset(string text) {
			this.text = text;
		}
	}

	public class Texture : Object {
	}

	public class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class Time {
		// Scripts read it only inside FixedUpdate, where it is the engine's fixed step.
		public static float deltaTime { get { return 0.02f; } }
	}

	public class Application {
		// No device here: prints the address it would open.
		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class Resources {
		// The file under Resources/ beside the program whose path without extension is path.
		public static Object Load(string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if(Directory.Exists(folder)) {
				foreach(string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*")) {
					return new TextAsset(File.ReadAllText(file));
				}
			}
			return null;
		}
	}
}
