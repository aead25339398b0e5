// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Events): not the engine,
// only the members that the game's scripts call, plus the scene loader's and the player loop's part
// (Scene) that a host needs to drive them. What the engine would show or do is kept in plain fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class GameObject : Object {
		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			transform = Attach(new Transform());
		}

		public bool activeSelf => active;

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			var component = Attach((Component)Activator.CreateInstance(type));
			Call(component, "Awake", null);
			return component;
		}

		internal T Attach<T>(T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the method on each component that has it, private ones too.
		public void SendMessage(string methodName, object value = null) {
			foreach (var component in components.ToList()) {
				Call(component, methodName, value);
			}
		}

		internal static void Call(Component component, string methodName, object value) {
			var method = component.GetType().GetMethod(methodName, Members);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	// The engine's part that a host needs: loading a script as a scene would, and running frames.
	public static class Scene {
		public static float frameTime = 0.02f;

		// A new GameObject with the script, its required components and an AudioSource where the
		// script takes one, each unset inspector reference set to a fresh object, then Awake.
		public static T Add<T>() where T : MonoBehaviour, new() {
			var gameObject = new GameObject(typeof(T).Name);
			foreach (RequireComponent required in typeof(T).GetCustomAttributes(typeof(RequireComponent), true)) {
				gameObject.AddComponent(required.type);
			}
			var script = gameObject.Attach(new T());
			foreach (var field in typeof(T).GetFields(GameObject.Members)) {
				if (field.FieldType == typeof(AudioSource)) {
					gameObject.AddComponent<AudioSource>();
				} else if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && field.GetValue(script) == null) {
					field.SetValue(script, Fresh(field.FieldType, field.Name));
				}
			}
			GameObject.Call(script, "Awake", null);
			return script;
		}

		static object Fresh(Type type, string name) {
			if (type == typeof(string)) {
				return "";
			}
			if (type.IsArray) {
				return Array.CreateInstance(type.GetElementType(), 0);
			}
			if (type == typeof(GameObject)) {
				return new GameObject(name);
			}
			if (typeof(Component).IsAssignableFrom(type)) {
				return new GameObject(name).AddComponent(type);
			}
			var fresh = (Object)Activator.CreateInstance(type);
			fresh.name = name;
			return fresh;
		}

		// Runs the frames of so many seconds of real time, calling Update on the scripts' objects.
		public static void Play(float seconds, params Component[] scripts) {
			Time.unscaledDeltaTime = frameTime;
			for (int frame = (int)Math.Round(seconds / frameTime); frame > 0; frame--) {
				foreach (var script in scripts) {
					script.gameObject.SendMessage("Update");
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		// Runs the coroutine to its end, waiting on each yielded WWW until its request is done.
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) {
				(routine.Current as WWW)?.Wait();
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers) {
			eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public class Collider : Component {
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public readonly List<AudioClip> played = new List<AudioClip>();   // stand-in: the one-shot clips

		public void Play() {
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale) {
			played.Add(clip);
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float unscaledDeltaTime;

		public static float deltaTime => unscaledDeltaTime * timeScale;
	}

	public static class Application {
		public static int loadedLevel;
		public static string openedURL;   // stand-in: the address last opened
		public static bool quit;          // stand-in: quitting was asked
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game");

		public static void LoadLevel(int index) {
			loadedLevel = index;
		}

		public static void OpenURL(string url) {
			openedURL = url;
		}

		public static void Quit() {
			quit = true;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class WWWForm {
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) {
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	// An HTTP POST of the form's fields, url-encoded, through HttpClient (and so its DefaultProxy).
	public class WWW {
		readonly Task request;
		public string text;
		public string error;

		public WWW(string url, WWWForm form) {
			request = Task.Run(() => Post(url, form));
		}

		internal void Wait() {
			request.Wait();
		}

		void Post(string url, WWWForm form) {
			try {
				using var client = new HttpClient();
				using var answer = client.Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form.fields) });
				text = new StreamReader(answer.Content.ReadAsStream()).ReadToEnd();
				if (!answer.IsSuccessStatusCode) {
					error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
				}
			} catch (HttpRequestException e) {
				error = e.Message;
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent(Type type) {
			this.type = type;
		}
	}
}

namespace UnityEngine.Events {

	public class UnityEvent<T> {
		Action<T> listeners;

		public void AddListener(Action<T> call) {
			listeners += call;
		}

		public void RemoveListener(Action<T> call) {
			listeners -= call;
		}

		public void Invoke(T arg) {
			listeners?.Invoke(arg);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
	}

	public class Selectable : Behaviour {
		public static Selectable selected;   // stand-in: the field last selected
		public bool interactable = true;

		public void Select() {
			selected = this;
		}
	}

	public class Button : Selectable {
	}

	public class InputField : Selectable {
		public string text = "";
	}
}
