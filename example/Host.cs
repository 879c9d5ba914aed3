// The host's part, which Unity and the scene files play in the game: it builds each scene, passes
// UI presses, the activity's messages and the back key from standard input, runs the engine's
// frames and prints what changed on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Host {

	public static readonly string[] Scenes = { "menu", "level1", "level2", "level3", "level4", "level5", "birthday",
		"mazecraft", "level1_2", "level2_2", "level3_2", "level4_2", "level5_2", "random" };
	static readonly FieldInfo[] Fields = typeof(GUIController).GetFields(BindingFlags.Public | BindingFlags.Instance);

	public GUIController gui;
	public GameObject video;
	Scene built;
	readonly Dictionary<string, string> shown = new Dictionary<string, string>();

	public static void Main()
	{
		bool quit = false;
		Application.quitting += () => quit = true;
		Host host = new Host();
		host.Print();
		for (string line; !quit && (line = Console.ReadLine()) != null; ) {
			host.Command(line);
			if (!quit) {
				host.Frames(60);
				host.Print();
			}
		}
	}

	public Host()
	{
		SceneManager.scenes = Scenes;
		SceneManager.LoadSceneAsync(0);
		Frames(60);
	}

	/// <summary>
	/// Runs frames of 1/60 s, building the scene anew whenever another is loaded.
	/// </summary>
	public void Frames(int count)
	{
		for (int n = 0; n < count; n++) {
			if (SceneManager.GetActiveScene() != built) {
				if (gui != null)
					Print();
				Build();
			}
			Engine.Frame(1f / 60);
		}
	}

	/// <summary>
	/// Fills each public field of a new GUIController with a new object, as the scene file would.
	/// </summary>
	void Build()
	{
		built = SceneManager.GetActiveScene();
		bool menu = built.buildIndex == 0;
		if (gui == null) {
			new GoogleAnalytics();
			new bannerHandler();
		}
		gui = new GUIController();
		string[] active = menu ? new[] { "Panel_Start", "Button_UnMute" } : new[] { "OnScreen_GUI" };
		foreach (FieldInfo f in Fields) {
			object value = f.FieldType == typeof(GameObject) ? new GameObject(f.Name) : Activator.CreateInstance(f.FieldType);
			(value as GameObject)?.SetActive(active.Contains(f.Name));
			f.SetValue(gui, value);
		}
		video = null;
		if (menu) {
			new returnButton();
		} else {
			GameObject canvas = new GameObject("Canvas");
			video = new GameObject("Video_Btn");
			video.transform.SetParent(canvas.transform);
			video.SetActive(false);
		}
	}

	/// <summary>
	/// NAME [ARG] calls that public method of GUIController, "click FIELD" that button's onClick,
	/// "back" holds the back key down for a frame.
	/// </summary>
	public void Command(string line)
	{
		string[] words = line.Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : null;
		MethodInfo method = typeof(GUIController).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if (words[0] == "back") {
			Input.down = KeyCode.Escape;
		} else if (words[0] == "click") {
			((Button)typeof(GUIController).GetField(arg).GetValue(gui)).onClick.Invoke();
		} else if (words[0].StartsWith("JieSuo_")) {
			Console.WriteLine(words[0] + ": refused, the billing stand-in never answers paid");
		} else if (method == null) {
			Console.WriteLine("unknown command: " + words[0]);
		} else {
			method.Invoke(gui, method.GetParameters().Select(p => p.ParameterType == typeof(int) ? (object)int.Parse(arg) : arg).ToArray());
		}
	}

	/// <summary>
	/// Prints each part of the screen whose state changed since the last print.
	/// </summary>
	public void Print()
	{
		Dictionary<string, string> state = new Dictionary<string, string> { ["scene"] = built.name };
		foreach (FieldInfo f in Fields)
			state[f.Name] = Describe(f.GetValue(gui));
		if (video != null)
			state["Video_Btn"] = Describe(video);
		foreach (KeyValuePair<string, string> part in state) {
			if (part.Value != null && shown.GetValueOrDefault(part.Key) != part.Value)
				Console.WriteLine(part.Key + ": " + (shown[part.Key] = part.Value));
		}
	}

	static string Describe(object value)
	{
		switch (value) {
		case GameObject obj:
			return obj.activeSelf ? "on" : "off";
		case Behaviour component:
			return component.enabled ? "enabled" : "disabled";
		case Text label:
			return label.text;
		case Image image:
			return image.color.ToString();
		case RawImage raw:
			return raw.texture == null ? "no texture" : raw.texture.bytes.Length + " bytes";
		}
		return null;
	}
}
