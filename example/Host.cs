// The example start: does the part that Unity plays for the level-select screen. It builds the scene,
// calls Start, runs frames, and reads standard input a line at a time: a button's name presses it, and
// "lvN" saves level N as finished.
using System;
using System.Reflection;
using UnityEngine;

public static class Host
{
	const BindingFlags Declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

	/// <summary>
	/// The level-select scene: "Click" with an AudioSource, and the screen with its click clip, Loading
	/// and pnl2 hidden, Buttons, pnl1 and the locks l2 .. l25 shown.
	/// </summary>
	public static PracticeLevels Build()
	{
		Scene.Load();
		new GameObject("Click").AddComponent<AudioSource>();
		PracticeLevels screen = new GameObject("PracticeLevels").AddComponent<PracticeLevels>();
		screen.click = new AudioClip { name = "click" };
		foreach (FieldInfo field in typeof(PracticeLevels).GetFields(Declared))
			if (field.FieldType == typeof(GameObject))
				field.SetValue(screen, new GameObject(field.Name, field.Name != "Loading" && field.Name != "pnl2"));
		return screen;
	}

	static void Main()
	{
		PracticeLevels screen = Build();
		screen.gameObject.SendMessage("Start");
		for (string line; (line = Console.ReadLine()?.Trim()) != null; )
		{
			Console.WriteLine("> " + line);
			if (line.StartsWith("lv"))
				PlayerPrefs.SetInt(line, 1);
			else if (typeof(PracticeLevels).GetMethod(line, Declared) != null)
				screen.gameObject.SendMessage(line);
			else
				Console.WriteLine("no button " + line);
			// 5 s of frames, so that the 3 and 4 second delays pass.
			for (int frame = 0; frame < 10; frame++)
				Scene.Frame(0.5f);
		}
	}
}
