// The engine's part, played by a console program: it builds each scene from its script's fields,
// runs frames, and hands on the player's input, one command a line on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the engine stub from text commands: each command changes the scene or the input, runs one
/// or more frames, and returns a screen built from the scene script's placeholders.
/// </summary>
public static class Host
{
	/// <summary>
	/// One frame of game time at time scale 1. "wait" turns seconds into frames by rounding, so
	/// "wait 0.02" is round(1.2) = 1 frame and "wait 2" is 120 frames.
	/// </summary>
	const float FrameLength = 1f / 60;

	/// <summary>
	/// This order gives the build indices that Application.LoadLevel(int) and loadedLevel use, and
	/// "load" refuses any name missing from it.
	/// </summary>
	static readonly string[] Scenes = { "Loading", "MainMenu", "Guns", "Select-Gun", "Store-Inapp", "Level-Selection-Attacking",
		"Mission Selection", "Level-Selection-Challange", "Selct-Scen", "Scenes", "GamePlay1", "GamePlay2", "GamePlay3" };

	/// <summary>
	/// A scene without an entry here loads with no script, so its screen has only the scene line
	/// and an empty shown line.
	/// </summary>
	static readonly Dictionary<string, Action> Scripts = new Dictionary<string, Action>
	{
		["Guns"] = Build<Guns>,
		["Select-Gun"] = Build<GunSeletion>,
		["Level-Selection-Attacking"] = Build<LevelSelectionAttack>,
		["Mission Selection"] = Build<LevelSelectionAttack2>,
		["Level-Selection-Challange"] = Build<LevelSelectionChallange>,
		["GamePlay2"] = Build<Gamecontroller2>,
		["GamePlay3"] = Build<Gamecontroller3>,
	};

	/// <summary>Placeholders that a scene keeps hidden until a script shows them.</summary>
	static readonly HashSet<string> Hidden = new HashSet<string>(new[] { "cleared", "failed", "paused", "loading", "Instruction", "OkBtn",
		"Mines", "GunsPanel", "sucessfullbuy", "UnabletoBuyPanel", "BuyCoinPanel", "PleaseBuy", "Swaord", "Swaordpanel" }
		.Concat(Enumerable.Range(1, 20).SelectMany(n => new[] { "Text" + n, "lv" + n })));

	/// <summary>
	/// Set by Build and cleared on each load; Press, the health command and Screen all reach the
	/// current scene's script through it.
	/// </summary>
	static MonoBehaviour Script;
	static readonly List<(FieldInfo field, GameObject placeholder)> placeholders = new List<(FieldInfo, GameObject)>();

	static Host()
	{
		Engine.Scenes = Scenes;
		Engine.BuildScene = scene =>
		{
			Script = null;
			placeholders.Clear();
			// Every scene, scripted or not, gets an object named Click with an AudioSource, built
			// before the script.
			new GameObject("Click").AddComponent<AudioSource>();
			if (Scripts.TryGetValue(scene, out var build))
				build();
		};
	}

	public static void Main()
	{
		// Blank lines and lines starting with # are skipped. PlayerPrefs reach the file only once
		// input ends, so a run stopped early keeps none of its changes.
		for (string line; (line = Console.ReadLine()) != null;)
			if (line.Trim().Length > 0 && !line.StartsWith("#"))
				Console.WriteLine(Run(line));
		PlayerPrefs.Save();
	}

	/// <summary>Carries out one command and returns the screen, or a line saying what was wrong.</summary>
	public static string Run(string line)
	{
		// Splits at the first space only, so "kill Enemy 3" gives the command "kill" and the
		// argument "Enemy 3".
		var words = line.Trim().Split(' ', 2);
		var argument = words.Length > 1 ? words[1].Trim() : "";
		// Each error returns its one line before any frame runs; every command that succeeds ends
		// in a screen.
		switch (words[0])
		{
			case "load":
				if (!Scenes.Contains(argument))
					return "no scene " + argument;
				Engine.LoadScene(argument);
				// This frame lets the new scene's script run Awake, Start and Update before the
				// screen is read.
				Frame();
				break;
			case "click":
				if (!Press(argument))
					return "no button " + argument + " in " + Engine.SceneName;
				Frame();
				break;
			case "key":
				// Enum.TryParse also accepts numbers, so "7" parses but is not a defined key and
				// is refused, while "1" passes as Escape.
				if (!Enum.TryParse(argument, out KeyCode key) || !Enum.IsDefined(key))
					return "no key " + argument;
				Frame(key);
				break;
			case "wait":
				if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
					return "not a number of seconds: " + argument;
				for (var i = 0; i < Math.Round(seconds / FrameLength); i++)
					Frame();
				break;
			case "kill":
				var tagAndCount = argument.Split(' ');
				var count = 1;
				// The count defaults to 1, so "kill Enemy" deactivates one object and "kill Enemy
				// 3" up to three. More words, or a count that is not an integer, are refused.
				if (tagAndCount.Length > 2 || tagAndCount.Length == 2 && !int.TryParse(tagAndCount[1], out count))
					return "kill takes a tag and a count: " + argument;
				// Only objects active in the hierarchy are found, so a deactivated one is never
				// taken twice. A count above the number found just takes them all.
				foreach (var victim in GameObject.FindGameObjectsWithTag(tagAndCount[0]).Take(count))
					victim.SetActive(false);
				Frame();
				break;
			case "health":
				// Only a public field named healthbar that holds an Image counts; any other scene
				// answers with the error.
				var healthbar = Script?.GetType().GetField("healthbar")?.GetValue(Script) as Image;
				if (healthbar == null)
					return "no healthbar in " + Engine.SceneName;
				if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var fill))
					return "not a fill: " + argument;
				// The stub clamps the fill to 0..1, so "health 2" gives 1.
				healthbar.fillAmount = fill;
				Frame();
				break;
			default:
				return "unknown command " + words[0];
		}
		return Screen();
	}

	/// <summary>A press of the button wired to that public method of the scene's script.</summary>
	public static bool Press(string method)
	{
		// DeclaredOnly and the empty parameter list keep inherited methods such as StartCoroutine,
		// and any method with parameters, from being pressed.
		var handler = Script?.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
		handler?.Invoke(Script, null);
		return handler != null;
	}

	/// <summary>One frame; where it ended in a load, the new scene has its first frame too.</summary>
	static void Frame(KeyCode? key = null)
	{
		// If the new scene's first frame itself requests another load, that scene is built but has
		// run no frame when the screen is read.
		if (Engine.Frame(FrameLength, key))
			Engine.Frame(FrameLength);
	}

	static string Screen()
	{
		var shown = placeholders.Where(p => p.placeholder.activeInHierarchy).ToList();
		var lines = new List<string>
		{
			"scene " + Engine.SceneName + " (time scale " + Number(Time.timeScale) + ")",
			"shown: " + string.Join(" ", shown.Select(p => p.field.Name)),
		};
		foreach (var (field, _) in shown)
		{
			var value = field.GetValue(Script);
			if (value is Text text && text.enabled)
				lines.Add(field.Name + " = \"" + text.text + "\"");
			if (value is Image image && image.enabled)
				lines.Add(field.Name + " = " + Number(image.fillAmount));
		}
		return string.Join(Environment.NewLine, lines);
	}

	/// <summary>
	/// Up to four decimals with trailing zeros dropped: 0.0035 prints as "0.0035", 1 as "1" and
	/// 0.00004 as "0".
	/// </summary>
	static string Number(float value) => value.ToString("0.####", CultureInfo.InvariantCulture);

	/// <summary>Builds a scene as the engine does from its scene file, here from the script's own fields.</summary>
	static void Build<T>() where T : MonoBehaviour, new()
	{
		Script = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// The clip is named after its field, so playing it with PlayOneShot logs that field's
			// name.
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(Script, new AudioClip { name = field.Name });
			// Other public fields, AudioClip ones included, get no placeholder and never appear on
			// the screen.
			if (!new[] { typeof(GameObject), typeof(Text), typeof(Image), typeof(RadarSystem) }.Contains(field.FieldType))
				continue;
			var placeholder = new GameObject(field.Name);
			// A field whose name is in Hidden starts inactive, and so does everything parented to
			// it.
			placeholder.SetActive(!Hidden.Contains(field.Name));
			field.SetValue(Script, field.FieldType == typeof(Text) ? placeholder.AddComponent<Text>()
				: field.FieldType == typeof(Image) ? placeholder.AddComponent<Image>()
				: field.FieldType == typeof(RadarSystem) ? placeholder.AddComponent<RadarSystem>()
				: placeholder);
			placeholders.Add((field, placeholder));
		}
		if (Script is LevelSelectionChallange challenge)
			challenge.Fill.fillAmount = 0; // the scene lays its loading bar out empty
		if (!(Script is Gamecontroller2 || Script is Gamecontroller3))
			return;
		// First throws when the script has no field of that name, so both gameplay controllers
		// need every field named below.
		GameObject Placeholder(string name) => placeholders.First(p => p.field.Name == name).placeholder;
		foreach (var weapon in new[] { "M4", "ShootGun", "M5", "Ak47", "Sniper" })
			Placeholder(weapon).AddComponent<WeaponBehavior>();
		Placeholder("MainCam").AddComponent<AudioListener>();
		Placeholder("playerTag").tag = "Player";
		// Each of lv1 to lv20 gets three Enemy children, and in GamePlay3 two Friend children as
		// well. While a level placeholder is hidden its children are inactive in the hierarchy, so
		// "kill" and tag searches only reach the shown level.
		for (var n = 1; n <= 20; n++)
			foreach (var tag in Script is Gamecontroller3 ? new[] { "Enemy", "Enemy", "Enemy", "Friend", "Friend" } : new[] { "Enemy", "Enemy", "Enemy" })
				new GameObject(tag) { tag = tag }.transform.parent = Placeholder("lv" + n).transform;
	}
}
