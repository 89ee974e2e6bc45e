// The start: the host's part of the engine. Builds scene "main", runs frames so the game boots and
// shows its landing screen, then reads input lines (see README.md) and prints what changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Application.persistentDataPath = Path.GetFullPath("data");
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--channel": Scenes.channel = (ChannelType)Enum.Parse(typeof(ChannelType), args[i + 1]); break;
				case "--screen":
					string[] size = args[i + 1].Split('x');
					Screen.width = int.Parse(size[0]);
					Screen.height = int.Parse(size[1]);
					break;
				case "--data": Application.persistentDataPath = Path.GetFullPath(args[i + 1]); break;
			}
		}
		Directory.CreateDirectory(Application.persistentDataPath);
		Scenes.Register();
		shown = Snapshot();
		Engine.LoadScene("main");
		// The boot prints each frame's changes until the loader has removed itself.
		while (Engine.objects.Any(o => o.name == "UILoadGame") && Engine.frame < 3600)
		{
			Engine.Step();
			shown = PrintChanges(shown);
		}
		Frames(1);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "")
			{
				continue;
			}
			Console.WriteLine("> " + line);
			try
			{
				Command(line.Trim());
				Frames(3);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
			shown = PrintChanges(shown);
		}
	}

	static void Command(string line)
	{
		string[] words = line.Split(' ');
		string rest = line.Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "wait": Frames(float.Parse(rest)); return;
			case "look": Look(Find(rest).transform); return;
			case "gui": Engine.Press(rest); Engine.Step(); return;
			case "show": Show(rest); return;
			case "drag": Drag(Find(words[1]), Find(words[2])); return;
		}
		Engine.Tap(Find(words[0]), words[1], words.Length > 2 ? words[2] : null);
	}

	// Runs frames, printing each frame's changes, so what shows and hides within them is seen.
	static void Frames(float seconds)
	{
		for (int i = Mathf.RoundToInt(seconds * 60); i > 0 && !Engine.quit; i--)
		{
			Engine.Step();
			shown = PrintChanges(shown);
		}
	}

	static void Look(Transform t)
	{
		Console.WriteLine("  " + Engine.PathOf(t.gameObject) + " position " + t.localPosition + " rotation " + t.localRotation.eulerAngles + " scale " + t.localScale);
	}

	static GameObject Find(string name)
	{
		GameObject found = Engine.Find(name);
		if (found == null)
		{
			throw new ArgumentException("no active object " + name);
		}
		return found;
	}

	// Opens a panel that no line of the game opens, as the scene's own button would.
	static void Show(string name)
	{
		GameObject panel = Engine.objects.LastOrDefault(o => o.name == name);
		if (panel == null)
		{
			throw new ArgumentException("no object " + name);
		}
		if (panel.GetComponent<UIPanelAchieve>() != null || panel.GetComponent<UIPanelPartner>() != null || panel.GetComponent<Panel_Draw>() != null
			|| panel.GetComponent<UISelectLevel>() != null || panel.GetComponent<UICharts>() != null || panel.GetComponent<UIPanelSkill>() != null)
		{
			MainUI.instance.ShowPanel(panel);
		}
		else
		{
			panel.SetActive(true);
		}
	}

	// The engine's drag: press, move toward the other object, touch it if reached, release.
	public static void Drag(GameObject dragged, GameObject other)
	{
		Camera camera = MainUI.instance.uiCamera.camera;
		dragged.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
		Input.mousePosition = camera.WorldToScreenPoint(other.transform.position);
		Input.axes["Mouse X"] = other.transform.position.x >= dragged.transform.position.x ? 4 : -4;
		dragged.SendMessage("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver);
		Input.axes["Mouse X"] = 0;
		// The trigger fires only where the dragged object has reached the other's collider.
		if (other.collider != null && (dragged.transform.position - other.transform.position).magnitude < 0.5f)
		{
			dragged.SendMessage("OnTriggerEnter", other.collider, SendMessageOptions.DontRequireReceiver);
		}
		dragged.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
	}

	// What the screen shows: each object, "v" visible or "h" hidden, "1" or "0" its own active flag,
	// then its text or sprite.
	static Dictionary<GameObject, string> Snapshot()
	{
		Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
		foreach (GameObject o in Engine.objects)
		{
			tk2dTextMesh text = o.GetComponent<tk2dTextMesh>();
			tk2dSprite sprite = o.GetComponent<tk2dSprite>();
			shown[o] = (o.activeInHierarchy ? "v" : "h") + (o.activeSelf ? "1" : "0")
				+ (text != null ? ": \"" + text.text + "\"" : sprite != null && sprite.spriteName != null ? " [" + sprite.spriteName + "]" : "");
		}
		return shown;
	}

	// Prints the top of each subtree shown or hidden, objects switched on or off themselves, and
	// changed texts and sprites; a new scene prints its first two levels.
	static Dictionary<GameObject, string> PrintChanges(Dictionary<GameObject, string> before)
	{
		Dictionary<GameObject, string> now = Snapshot();
		foreach (var o in now)
		{
			string was;
			before.TryGetValue(o.Key, out was);
			bool visible = o.Value[0] == 'v', wasVisible = was != null && was[0] == 'v', toggled = was != null && was[1] != o.Value[1];
			string value = o.Value.Substring(2);
			GameObject parent = Parent(o.Key);
			if (visible && !wasVisible && (value != "" || toggled || parent == null || was == null && Parent(parent) == null))
			{
				Console.WriteLine("  + " + Engine.PathOf(o.Key) + value);
			}
			else if (!visible && wasVisible && (toggled || parent == null || now[parent][0] == 'v'))
			{
				Console.WriteLine("  - " + Engine.PathOf(o.Key));
			}
			else if (visible && wasVisible && was != o.Value)
			{
				Console.WriteLine("  " + Engine.PathOf(o.Key) + value);
			}
		}
		foreach (var o in before.Where(o => o.Value[0] == 'v' && !now.ContainsKey(o.Key) && (Parent(o.Key) is null || now.ContainsKey(Parent(o.Key)))))
		{
			Console.WriteLine("  - " + o.Key.name);
		}
		if (timeScale != Time.timeScale)
		{
			timeScale = Time.timeScale;
			Console.WriteLine("  time scale " + timeScale);
		}
		foreach (string label in Engine.labels.Except(guiShown))
		{
			Console.WriteLine("  gui: " + label);
		}
		guiShown = Engine.labels.ToList();
		return now;
	}

	static GameObject Parent(GameObject o)
	{
		return ReferenceEquals(o.transform.parent, null) ? null : o.transform.parent.gameObject;
	}

	static Dictionary<GameObject, string> shown;
	static List<string> guiShown = new List<string>();
	static float timeScale = 1;
}
