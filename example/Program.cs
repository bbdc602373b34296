// The start: builds the scene as a scene file would, runs the frame loop and prints what a player sees.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
	/// <summary>
	/// Makes a new GameObject, which joins the stub's scene list, and attaches a T that takes the
	/// same name as its object.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	static GameObject[] Stars() => Enumerable.Range(0, 3).Select(i => new GameObject("Star")).ToArray();

	/// <summary>
	/// Image and Button sit on the button's own object so its GetComponent calls find them; the
	/// text lives on a separate object.
	/// </summary>
	public static LevelButton MakeButton(int levelNumber)
	{
		var b = Add<LevelButton>("Level" + levelNumber);
		b.gameObject.AddComponent<Image>();
		b.gameObject.AddComponent<Button>();
		b.levelNumber = levelNumber;
		b.textLevelNumber = Add<Text>("Text");
		b.spriteButtonOpened = new Sprite();
		b.spriteButtonLocked = new Sprite();
		b.starsOpened = Stars();
		b.starsLocked = Stars();
		return b;
	}

	public static ParticleSystem MakeEmitter(int minSec, int maxSec)
	{
		var ps = Add<ParticleSystem>("Sparks");
		var e = ps.gameObject.AddComponent<REmitter>();
		e.minSec = minSec;
		e.maxSec = maxSec;
		return ps;
	}

	/// <summary>
	/// Chain A to B to C sharing one GeneralController; C has no NextWp, and only A and C are
	/// marked Check.
	/// </summary>
	public static WPShow[] MakePath()
	{
		var gc = Add<GeneralController>("GeneralController");
		WPShow[] path = { Add<WPShow>("A"), Add<WPShow>("B"), Add<WPShow>("C") };
		foreach (var p in path)
		{
			p.GC = gc;
			p.gameObject.SetActive(p == path[0]);
		}
		path[0].NextWp = path[1].gameObject;
		path[1].NextWp = path[2].gameObject;
		path[0].Check = path[2].Check = true;
		return path;
	}

	/// <summary>
	/// The assignment yields the array, so the caller and init.go hold the same two objects.
	/// </summary>
	public static GameObject[] MakeInit() => Add<init>("init").go = new[] { new GameObject("Rock"), new GameObject("Tree") };

	// The engine's click reaches LoadLevel only while the Button is enabled.
	static void Click(LevelButton b)
	{
		if (b.GetComponent<Button>().enabled)
			b.LoadLevel();
	}

	static void Main()
	{
		LevelButton[] buttons = { MakeButton(1), MakeButton(2), MakeButton(3) };
		buttons[0].SetStars(3);
		buttons[1].SetStars(1);
		// -1 leaves the Button disabled, as the tests check, so the later Click on this button
		// loads nothing.
		buttons[2].SetStars(-1);
		foreach (var b in buttons)
			Console.WriteLine(b.name + ": text '" + b.textLevelNumber.text + "', stars " + b.starsOpened.Count(s => s.activeSelf));
		Click(buttons[1]);
		Console.WriteLine("loaded " + Application.loadedLevelName + ", levelCurrent " + PlayerPrefs.GetInt("levelCurrent"));
		Click(buttons[2]);
		Console.WriteLine("Level3 clicked: levelCurrent still " + PlayerPrefs.GetInt("levelCurrent"));

		var prefabs = MakeInit();
		var ps = MakeEmitter(1, 12);
		var path = MakePath();
		// Run calls Start only on objects that exist and are active now, so all are built first;
		// zero seconds runs only what is due.
		Engine.Run(0);
		foreach (var p in prefabs)
			Console.WriteLine(p.name + "(Clone) batched: " + GameObject.Find(p.name + "(Clone)").batched);
		// Each of the 60 characters is the emitter's state after one more second.
		Console.WriteLine("Particles: " + string.Concat(Enumerable.Range(0, 60).Select(i => { Engine.Run(1); return ps.isPlaying ? '#' : '.'; })));
		for (int i = 0; i < 2; i++)
		{
			path[i].Next();
			Console.WriteLine("Marker " + path.First(p => p.gameObject.activeSelf).name + ", PlayerCount " + path[i].GC.PlayerCount);
		}
	}
}
