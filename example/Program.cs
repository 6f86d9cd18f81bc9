// The host: loads MainMenu, then runs one command a line from standard input (see the README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
if (args.Length > 0)
	PlayerPrefs.Load(args[0]);
Application.LoadLevel("MainMenu");
Application.RunFrame();
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
	try
	{
		Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), line.Trim());
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + line + ": " + e.Message);
	}
}
Application.Quit();

static void Run(string[] words, string line)
{
	if (words.Length == 0)
		return;
	switch (words[0])
	{
	case "wait":
		for (int i = (int)Math.Round(Number(words[1]) / Time.fixedDeltaTime); i > 0; i--)
			Application.RunFrame();
		break;
	case "key":
		Input.PressKey(Enum.Parse<KeyCode>(words[1]));
		Application.RunFrame();
		break;
	case "turn":
		Active(words[1]).transform.Rotate(new Vector3(0, Number(words[2]), 0));
		break;
	case "move":
		Active(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
		break;
	case "show":
		GameObject[] all = Resources.FindObjectsOfTypeAll<GameObject>();
		if (words.Length == 1)
			foreach (GameObject g in all.Where(g => g.activeInHierarchy))
				Console.WriteLine(Show(g));
		else
			Console.WriteLine(Show(all.FirstOrDefault(g => g.name == line.Substring(4).Trim()) ?? throw new Exception("no such object")));
		break;
	default:
		if (words.Length > 3)
			throw new Exception("unknown command");
		// A tap on a button, or an animation event: the method is sent, then one frame runs.
		Active(words[0]).SendMessage(words.Length > 1 ? words[1] : throw new Exception("unknown command"), words.Length > 2 ? words[2] : null);
		Application.RunFrame();
		break;
	}
}

static float Number(string word)
{
	return float.Parse(word, CultureInfo.InvariantCulture);
}

static GameObject Active(string name)
{
	return GameObject.Find(name) ?? throw new Exception("no active object " + name);
}

// One line: name, active or not, tag, place, where it faces when turned, and the text, sprite,
// animation and audio it has.
static string Show(GameObject g)
{
	string s = g.name + ": " + (g.activeInHierarchy ? "active" : "inactive") + ", tag " + g.tag + ", at " + g.transform.position;
	if (g.transform.forward.ToString() != "(0, 0, 1)")
		s += ", facing " + g.transform.forward;
	Text text = g.GetComponent<Text>();
	TextMesh mesh = g.GetComponent<TextMesh>();
	Image image = g.GetComponent<Image>();
	if (text != null || mesh != null)
		s += ", text \"" + (text != null ? text.text : mesh.text) + "\"";
	if (image != null && image.sprite != null)
		s += ", sprite " + image.sprite.name;
	if (g.animation != null && g.animation.playing != null)
		s += ", animation " + g.animation.playing;
	if (g.audio != null)
		s += ", audio " + (!g.audio.isPlaying ? "stopped" : AudioListener.pause ? "paused" : "playing");
	return s;
}
