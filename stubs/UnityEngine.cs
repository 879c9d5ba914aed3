// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: only the members that the
// game's scripts and the host in example/ call. Engine.Frame is the engine's frame, which the host
// drives: Awake and Start of new behaviours, Update, then the coroutines whose wait is over.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {

		public static implicit operator bool(Object exists)
		{
			return exists is not null;
		}
	}

	public class Behaviour : Object {

		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public MonoBehaviour()
		{
			SceneManager.GetActiveScene().behaviours.Add(this);
		}

		// Runs the routine up to its first yield at once, as Unity does.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				SceneManager.GetActiveScene().coroutines.Add(routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Engine {

		public static void Frame(float seconds)
		{
			Scene scene = SceneManager.GetActiveScene();
			MonoBehaviour[] fresh = scene.behaviours.Where(b => !b.started).ToArray();
			foreach (MonoBehaviour b in fresh)
				Call(b, "Awake");
			foreach (MonoBehaviour b in fresh) {
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in scene.behaviours.ToArray())
				Call(b, "Update");
			foreach (IEnumerator routine in scene.coroutines.ToArray()) {
				if (SceneManager.GetActiveScene() != scene)
					break;
				if (routine.Current is WaitForSeconds wait && (wait.left -= seconds * Time.timeScale) > 0)
					continue;
				if (!routine.MoveNext())
					scene.coroutines.Remove(routine);
			}
			Input.down = KeyCode.None;
		}

		static void Call(MonoBehaviour behaviour, string name)
		{
			behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}

	public class GameObject : Object {

		public string name;
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform(this);
			SceneManager.GetActiveScene().objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return SceneManager.GetActiveScene().objects.Find(o => o.activeSelf && o.name == name);
		}
	}

	public class Transform : Object {

		public readonly GameObject gameObject;
		readonly List<Transform> children = new List<Transform>();

		internal Transform(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public Transform Find(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}

		public void SetParent(Transform parent)
		{
			parent.children.Add(this);
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"RGBA({r:F2}, {g:F2}, {b:F2}, {a:F2})");
		}
	}

	public static class Time {

		public static float timeScale = 1f;
	}

	public static class Application {

		public static int targetFrameRate;
		public static event Action quitting;

		public static void Quit()
		{
			quitting?.Invoke();
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("URL: " + url);
		}
	}

	public static class AudioListener {

		public static float volume = 1f;
	}

	// Kept in PlayerPrefs.txt in the working directory, a key, a tab and its value on each line.
	public static class PlayerPrefs {

		const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> prefs = File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return prefs.GetValueOrDefault(key, "");
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
			Save();
		}

		public static void DeleteKey(string key)
		{
			prefs.Remove(key);
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(FileName, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public class Texture : Object {

		public byte[] bytes = new byte[0];
	}

	public class Texture2D : Texture {
	}

	// Downloads its URL (file:// or http://) when made, so the wait on it is over at the next frame.
	// An empty or failing URL gives an empty texture, as in Unity.
	public class WWW {

		static readonly HttpClient http = new HttpClient();
		public readonly Texture2D texture = new Texture2D();

		public WWW(string url)
		{
			try {
				Uri uri = new Uri(url);
				texture.bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : http.GetByteArrayAsync(uri).Result;
			} catch (Exception) {
			}
		}
	}

	// Counts game time: the frame's length times Time.timeScale.
	public class WaitForSeconds {

		internal float left;

		public WaitForSeconds(float seconds)
		{
			left = seconds;
		}
	}

	public class AsyncOperation {
	}

	public enum KeyCode { None, Escape }

	public static class Input {

		// The key held down in this frame; the host sets it, the frame's end lifts it.
		public static KeyCode down;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == down;
		}
	}
}
