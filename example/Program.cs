// The start: plays the engine's part. It builds the objects that the menu and car scenes would hold,
// runs one frame, then turns each typed line into input frames and prints what the game shows.
using System;
using UnityEngine;

public static class Game
{
	public static readonly string[] buttons = { "Play", "Setting", "Rate", "More", "Sound" };
	public static ButtonTouch menu;
	public static Sound_Btn_Script sound;
	public static CarControleScript car;

	public static void Main(string[] args)
	{
		Build(args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.Android);
		Console.WriteLine("best time " + menu.bestTime.text);
		for (string line; !Application.quit && (line = Console.ReadLine()) != null; )
		{
			Play(line);
			Console.WriteLine($"braked={car.braked} settings={Menu_GUI.isAboutPress} SoundOn={PlayerPrefs.GetString("SoundOn")} image={sound.guiTexture.texture.name}");
		}
		if (!Application.quit) Application.Quit();
	}

	// Each button is 100x50 in a row from (0,0); Back lies at (0,100) and Brake at (100,100).
	public static void Build(RuntimePlatform platform = RuntimePlatform.Android)
	{
		Application.platform = platform;
		Engine.objects.Clear();
		var label = new GameObject("BestTime").AddComponent<UILabel>();
		for (int i = 0; i < buttons.Length; i++)
		{
			var button = new GameObject(buttons[i]);
			button.AddComponent<GUITexture>().pixelInset = new Rect(i * 100, 0, 100, 50);
			button.AddComponent<AudioSource>();
			var textures = new[] { new Texture2D { name = buttons[i] + "_on" }, new Texture2D { name = buttons[i] + "_off" } };
			var click = new AudioClip { name = "click" };
			if (buttons[i] == "Sound")
			{
				sound = button.AddComponent<Sound_Btn_Script>();
				sound.buttonTex = textures;
				sound.btnSound = click;
				continue;
			}
			var touch = button.AddComponent<ButtonTouch>();
			touch.buttonTex = textures;
			touch.btnSound = click;
			touch.bestTime = label;
			if (i == 0) menu = touch;
		}
		new GameObject("Menu_GUI").AddComponent<Menu_GUI>().backButton = new Rect(0, 100, 100, 50);
		var root = new GameObject("Car");
		car = root.AddComponent<CarControleScript>();
		root.AddComponent<CarControleNitro>();
		var controls = new GameObject("Controls");
		controls.transform.parent = root.transform;
		controls.AddComponent<TochScript>().buttonBrake = new Rect(100, 100, 100, 50);
		Engine.Frame();
	}

	// "touch X Y" or "click X Y": pressed, then released there (a touch also reaches GUI buttons as
	// a mouse click); "key Y" or "key Escape": held for one frame; "save": the sensitivity is saved.
	public static void Play(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words[0] == "save") { menu.saveValue(); return; }
		if (words[0] == "key") { Input.key = Enum.Parse<KeyCode>(words[1]); Engine.Frame(); Input.key = null; return; }
		Input.mousePosition = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
		foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
		{
			Input.mouseDown = phase == TouchPhase.Began;
			Input.mouseUp = !Input.mouseDown;
			Input.touches = words[0] == "touch" ? new[] { new Touch { phase = phase, position = Input.mousePosition } } : new Touch[0];
			Engine.Frame();
		}
		Input.mouseUp = false;
		Input.touches = new Touch[0];
	}
}
