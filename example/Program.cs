using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game and reads commands, one a line, until the end of input or Application.Quit:
/// click, key NAME, press NAME, wait SECONDS. The state is printed after each.
/// </summary>
public static class Program {

	const float Frame = 1.0f / 60;

	public static void Main () {
		Scenes.Start();
		Console.WriteLine(State());
		string line;
		while(!Host.quit && (line = Console.ReadLine()) != null){
			Run(line);
			Console.WriteLine(State());
		}
	}

	public static void Run (string command) {
		string[] words = command.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		KeyCode key;
		float seconds;
		switch(words.Length == 0 ? "" : words[0]){
		case "click":
			Host.Frame(Frame, true, null);
			break;
		case "key" when Enum.TryParse(arg, out key):
			Host.Frame(Frame, false, key);
			break;
		case "press":
			// An NGUI button sends its message to the scene's active objects.
			foreach(GameObject o in Host.objects.FindAll(o => o.activeInHierarchy)){
				o.SendMessage(arg, null, SendMessageOptions.DontRequireReceiver);
			}
			Host.Frame(Frame, false, null);
			break;
		case "wait" when float.TryParse(arg, CultureInfo.InvariantCulture, out seconds):
			for(int i = (int)Math.Round(seconds / Frame); i > 0 && !Host.quit; i--){
				Host.Frame(Frame, false, null);
			}
			break;
		default:
			Console.WriteLine("commands: click, key NAME, press NAME, wait SECONDS");
			return;
		}
		// One more frame, so a scene loaded at the end of the last one has started and updated.
		Host.Frame(Frame, false, null);
	}

	/// <summary>
	/// The scene's name, then each active panel and plane, label, bar, fade, sound and animation.
	/// </summary>
	public static string State () {
		string text = "[" + Application.loadedLevelName + "]" + (Host.quit ? " quit" : "");
		foreach(GameObject o in Host.objects.FindAll(o => o.activeInHierarchy)){
			UILabel label = o.GetComponent<UILabel>();
			UISlider bar = o.GetComponent<UISlider>();
			UISprite sprite = o.GetComponent<UISprite>();
			AudioSource audio = o.GetComponent<AudioSource>();
			Animation animation = o.GetComponent<Animation>();
			if(o.name.StartsWith("UI_") || o.name.StartsWith("PLANE_")) text += "\n  " + o.name + " shown";
			if(label != null) text += "\n  " + o.name + ": " + (label.text ?? "").Replace("\n", "\\n");
			if(bar != null) text += "\n  " + o.name + ": " + bar.value.ToString("0.00", CultureInfo.InvariantCulture);
			if(sprite != null) text += "\n  " + o.name + " alpha " + sprite.color.a.ToString("0.00", CultureInfo.InvariantCulture);
			if(audio != null) text += "\n  " + o.name + (audio.mute ? " muted" : " sound on") + (audio.lastPlayed != null ? ", last played " + audio.lastPlayed.name : "");
			if(animation != null && animation.playing != null) text += "\n  " + o.name + " plays " + animation.playing;
		}
		return text;
	}
}
