// The start: does Unity's part for the scripts in src/. It builds in code the objects that the
// scenes would hold (sprites are blank), runs their frames, and reads a player's taps and drags from
// standard input, one command a line.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build and Command share the static objects map and the engine's global object list, so Build
/// must run before any Command, and each Build starts the scene over.
/// </summary>
public class Game
{
	// The top-level objects, by name.
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	static void Main()
	{
		Build();
		string line;
		// Reads until end of input, where ReadLine gives null; blank lines reach Command and are
		// dropped there.
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>
	/// Only parentless objects enter objects, so children cannot be named in commands; a second
	/// top-level object with the same name replaces the first entry, though both stay in the scene.
	/// </summary>
	static GameObject Make(string name, GameObject parent)
	{
		GameObject obj = new GameObject(name);
		// Relies on Object's implicit bool, which is false for null.
		if (parent)
			obj.transform.parent = parent.transform;
		else
			objects[name] = obj;
		return obj;
	}

	// Gives obj one group child for each count, holding that many items.
	static void AddGroups(GameObject obj, int[] counts)
	{
		for (int i = 0; i < counts.Length; i++)
		{
			// Groups are named like "Puppy group 2" and their items "Puppy group 2 item 4", added
			// in order, so child indexes follow the counts' order.
			GameObject group = Make(obj.name + " group " + i, obj);
			for (int j = 0; j < counts[i]; j++)
				Make(group.name + " item " + j, group);
		}
	}

	static Sprite Blank(string name)
	{
		Sprite sprite = new Sprite();
		// The name is all a blank sprite carries, and it is what Show prints for a renderer.
		sprite.name = name;
		return sprite;
	}

	public static void Build()
	{
		// Drops every object and pending Invoke and zeroes the clock, but PlayerPrefs survives, so
		// values saved before a rebuild reach the new scripts' Start.
		Engine.Reset();
		objects.Clear();

		GameObject camera = Make("Camera", null);
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		// The coin counter is its own top-level object, so "show Coins" can print its text.
		camera.AddComponent<SelectLevel>().coins = Make("Coins", null).AddComponent<Text>();
		camera.AddComponent<Sounds>().aud = camera.AddComponent<AudioSource>();
		SelectSounds selectSounds = camera.AddComponent<SelectSounds>();
		selectSounds.SoundOn = Make("SoundOn", null);
		selectSounds.SoundOff = Make("SoundOff", null);
		selectSounds.MusicOn = Make("MusicOn", null);
		selectSounds.MusicOff = Make("MusicOff", null);
		Make("ADMOB", null).AddComponent<admobdemo>();

		for (int i = 1; i <= 4; i++)
		{
			GameObject princess = Make("Princess" + i, null);
			princess.AddComponent<Princess>().princess = i;
			// Each princess gets six groups holding 6, 6, 4, 5, 5 and 5 items.
			AddGroups(princess, new int[] { 6, 6, 4, 5, 5, 5 });
		}
		GameObject puppy = Make("Puppy", null);
		puppy.AddComponent<Puppy>();
		AddGroups(puppy, new int[] { 5, 5, 6 });

		for (int i = 1; i <= 3; i++)
		{
			GameObject hair = Make("Hair" + i, null);
			SelectHair selectHair = hair.AddComponent<SelectHair>();
			selectHair.itemID = i;
			// Only the first hair is marked default.
			selectHair.defaultITM = i == 1;
			Make(hair.name + " lock", hair);
		}
		GameObject unlockPoopy = Make("UnlockPoopy", null);
		Make("UnlockPoopy lock", unlockPoopy);
		unlockPoopy.AddComponent<UnlockPoopy>().Unlock = Make("Unlock", null);

		// The make-up stages: each tool clears its stage's items, then shows the next stage.
		string[] names = { "cos", "subcos", "spranceana", "brow", "machiaj", "gene" };
		// Only stage 3 differs: its items are named brow1 to brow5 but tagged spranceana2.
		string[] tags = { "cos", "subcos", "spranceana", "spranceana2", "machiaj", "gene" };
		// Items per stage; each stage list below also holds the tool first, so stage 1's list has
		// 10 entries.
		int[] counts = { 3, 9, 3, 5, 2, 1 };
		List<GameObject>[] stages = new List<GameObject>[6];
		MakeUpE1[] tools = new MakeUpE1[6];
		for (int k = 0; k < 6; k++)
		{
			GameObject tool = Make("Tool" + k, null);
			tool.transform.position = new Vector3(-5, -3, 0);
			Make(tool.name + " hint", tool);
			tools[k] = tool.AddComponent<MakeUpE1>();
			tools[k].etapa = k;
			// The renderer starts on the first face, so Show reports e.g. "sprite Tool1 face 0".
			tools[k].Faces = new Sprite[] { Blank(tool.name + " face 0"), Blank(tool.name + " face 1") };
			tool.AddComponent<SpriteRenderer>().sprite = tools[k].Faces[0];
			tool.AddComponent<CircleCollider2D>();
			stages[k] = new List<GameObject>();
			stages[k].Add(tool);
			for (int j = 1; j <= counts[k]; j++)
			{
				GameObject item = Make(names[k] + j, null);
				// Items sit in a row at x = j - 5, e.g. cos1 at (-4, 2, 0) and subcos9 at (4, 2,
				// 0).
				item.transform.position = new Vector3(j - 5, 2, 0);
				item.tag = tags[k];
				item.AddComponent<Used>();
				// Items are triggers and tools are not, so Drag's one-trigger test passes between
				// a tool and an item.
				item.AddComponent<CircleCollider2D>().isTrigger = true;
				stages[k].Add(item);
				// Each brow gets its own mover heading to x = j - 3, so brow5 goes to (2, 1, 0),
				// plus a hint child.
				if (k == 3)
				{
					item.AddComponent<MoveObjectByClick>().MoveTo = new Vector3(j - 3, 1, 0);
					Make(item.name + " hint", item);
				}
			}
		}
		// Only stage 0 starts shown; later stages stay hidden until the tool before them shows its
		// next list.
		for (int k = 0; k < 6; k++)
		{
			// The brows stay in place when their stage ends.
			tools[k].current = k == 3 ? new GameObject[] { stages[k][0] } : stages[k].ToArray();
			// The last stage's next is empty; any other stage's next is the whole following stage,
			// tool first.
			tools[k].next = k == 5 ? new GameObject[0] : stages[k + 1].ToArray();
			foreach (GameObject obj in stages[k])
				obj.SetActive(k == 0);
		}

		Make("Hint", null).AddComponent<ShowObject>().run = true;
		GameObject walker = Make("Walker", null);
		Make("Walker hint", walker);
		MoveObjectByClick walk = walker.AddComponent<MoveObjectByClick>();
		walk.run = true;
		// The walker starts at the origin and heads for (3, 0, 0).
		walk.MoveTo = new Vector3(3, 0, 0);

		// Runs Start on scripts of shown objects; scripts on hidden stages start in the first
		// frame after they are shown.
		Engine.Frame(0.1f);
	}

	public static void Command(string line)
	{
		// Runs of spaces count as one separator, so an all-space line gives no words.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Cleared before every command, so the closing "level" line reports only a LoadLevel made
		// by this command.
		Application.loadedLevelName = null;
		GameObject obj;
		int number;
		// A wrong word count or an unparsable number falls through to "unknown command"; a method
		// name no script has does nothing.
		if (words[0] == "tap" && words.Length == 3)
		{
			obj = Reach(words[1]);
			if (obj)
				obj.SendMessage(words[2]);
		}
		else if (words[0] == "drag" && words.Length == 3)
		{
			obj = Reach(words[1]);
			// The dragged object must be shown, but the target only needs to exist.
			GameObject target = Find(words[2]);
			if (obj && target)
				Drag(obj, target);
		}
		else if (words[0] == "frames" && words.Length == 2 && int.TryParse(words[1], out number))
		{
			// "frames 3" moves game time on by 0.3 s and fires any Invoke due by then.
			for (int i = 0; i < number; i++)
				Engine.Frame(0.1f);
		}
		else if (words[0] == "set" && words.Length == 3 && int.TryParse(words[2], out number))
			PlayerPrefs.SetInt(words[1], number);
		else if (words[0] == "get" && words.Length == 2)
			Console.WriteLine(PlayerPrefs.GetInt(words[1]));
		else if (words[0] == "show" && words.Length == 2)
		{
			obj = Find(words[1]);
			if (obj)
				Console.WriteLine(Show(obj));
		}
		else
			Console.WriteLine("unknown command: " + line);
		if (Application.loadedLevelName != null)
			Console.WriteLine("level " + Application.loadedLevelName);
	}

	static GameObject Find(string name)
	{
		GameObject obj;
		if (objects.TryGetValue(name, out obj))
			return obj;
		// Find reports the miss itself, so callers only test for null.
		Console.WriteLine("no object " + name);
		return null;
	}

	// The player can touch only what is shown.
	static GameObject Reach(string name)
	{
		GameObject obj = Find(name);
		if (obj && !obj.activeInHierarchy)
		{
			Console.WriteLine(name + " is hidden");
			return null;
		}
		return obj;
	}

	static void Drag(GameObject obj, GameObject target)
	{
		// With the camera at (0, 0, -10), Tool0 at (-5, -3, 0) maps to (-100, 0, 10); no OnMouseUp
		// is sent.
		Input.mousePosition = Camera.main.WorldToScreenPoint(obj.transform.position);
		obj.SendMessage("OnMouseDown");
		Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		obj.SendMessage("OnMouseDrag");
		// As 2D physics does, two shown colliders meet when one of them is a trigger.
		Collider2D collider = obj.GetComponent<Collider2D>();
		Collider2D other = target.GetComponent<Collider2D>();
		// Distance is not checked: naming a target counts as reaching it. Both must still be shown
		// after the mouse messages, which may hide one; each side gets the other's collider, the
		// dragged object first.
		if (collider && other && obj.activeInHierarchy && target.activeInHierarchy && (collider.isTrigger || other.isTrigger))
		{
			obj.SendMessage("OnTriggerEnter2D", other);
			target.SendMessage("OnTriggerEnter2D", collider);
		}
	}

	static string Show(GameObject obj)
	{
		// Two decimals a value, so the camera's line begins "Camera active 1 position (0.00, 0.00,
		// -10.00) scale (1.00, 1.00, 1.00)".
		string line = obj.name + " active " + (obj.activeSelf ? 1 : 0) + " position " + obj.transform.position + " scale " + obj.transform.localScale;
		Text text = obj.GetComponent<Text>();
		if (text)
			line += " text " + text.text;
		SpriteRenderer spriteRenderer = obj.GetComponent<SpriteRenderer>();
		if (spriteRenderer)
			line += " sprite " + spriteRenderer.sprite.name;
		AudioSource audio = obj.GetComponent<AudioSource>();
		if (audio)
			line += audio.isPlaying ? " audio playing" : " audio stopped";
		if (obj.transform.childCount > 0)
		{
			// One flag string for the object's children, then one per child with children, in
			// order; two groups of three items, the second's middle one hidden, give "children 11
			// 111 101".
			line += " children " + Flags(obj.transform);
			for (int i = 0; i < obj.transform.childCount; i++)
			{
				if (obj.transform.GetChild(i).childCount > 0)
					line += " " + Flags(obj.transform.GetChild(i));
			}
		}
		return line;
	}

	static string Flags(Transform parent)
	{
		// One character per child, "1" where the child's own flag is set, whatever its parents'
		// flags.
		string flags = "";
		for (int i = 0; i < parent.childCount; i++)
			flags += parent.GetChild(i).gameObject.activeSelf ? "1" : "0";
		return flags;
	}
}
