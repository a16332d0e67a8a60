/*
 * Main runs the game's scripts through one session on the engine stubs and prints the state each
 * step leaves behind. The steps are the character screen, a map button, the game scene, the pause,
 * the effects, the first wave and the fade back to the menu. Arguments set RamboState fields and
 * inputs before any screen is built. Scenes builds each screen and Frame stands in for one engine
 * frame; nothing here calls lifecycle methods, so each one is sent by name.
 */
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		string button = "0", text = "100";
		foreach (string word in args)
		{
			// Splitting on both '=' and ',' lets "mouse=640,360" give three parts; a word with no
			// '=' throws IndexOutOfRangeException at pair[1].
			string[] pair = word.Split('=', ',');
			// A public RamboState field takes the value, and a bool is true only for "1"; a word
			// that matches nothing else becomes the floating text.
			FieldInfo field = typeof(RamboState).GetField(pair[0]);
			if (field != null)
				field.SetValue(null, field.FieldType == typeof(bool) ? (object)(pair[1] == "1") : int.Parse(pair[1]));
			else if (pair[0] == "mouse")
				Input.mousePosition = new Vector3(float.Parse(pair[1]), float.Parse(pair[2]), 0);
			else if (pair[0] == "button")
				button = pair[1];
			else
				text = pair[1];
		}

		ChooseCharacterScripts screen = Scenes.CharacterScreen();
		screen.gameObject.SendMessage("OnEnable");
		Console.WriteLine("appear playing " + screen.appear.IsPlaying + ", fly playing " + screen.fly.IsPlaying);
		for (int i = 0; i < 2; i++)
		{
			Frame(screen);
			Console.WriteLine("Money " + GameObject.Find("Money").GetComponent<dfLabel>().Text + ", panel at " + screen.panelRotation.transform.rotation.eulerAngles.z);
		}
		screen.IABOnClick();
		Console.WriteLine("IAB_dola playing " + GameObject.Find("IAB_dola").GetComponent<dfTweenVector3>().IsPlaying);
		screen.ChooseCharacterOnClick();

		// The clicked control's name carries the button number; the tests show that a name that is
		// not a number throws FormatException.
		Scenes.MapScreen().OnClick(new GameObject(button).AddComponent<dfControl>(), new dfMouseEventArgs());
		Console.WriteLine("button " + button + ": level " + RamboState.level);

		Control control = Scenes.GameScene();
		Light light = GameObject.Find("Directional light").GetComponent<Light>();
		control.gameObject.SendMessage("Start");
		Console.WriteLine("spawned " + (GameObject.Find("quai0(Clone)") ?? GameObject.Find("quailv" + RamboState.level + "(Clone)")).name);
		for (int i = 1; i <= 5; i++)
			if (GameObject.Find("map" + i) != null)
				Console.WriteLine("kept map" + i + ", " + RenderSettings.skybox.name + ", light " + light.intensity + ", flare on " + light.GetComponent<LensFlare>().enabled);
		Frame(control);
		Console.WriteLine("Cube turned to " + control.transform.rotation.eulerAngles);

		RamboState.check_vip = true;
		int frames = 0;
		// Frames of 0.25 s run until check_vip is cleared; the tests close the window after more
		// than one second, so this takes five frames.
		for (; RamboState.check_vip; frames++)
			Frame(control, 0.25f);
		Console.WriteLine("VIP window closed after " + frames + " frames of 0.25 s");

		GameObject saveMe = new GameObject("SaveMe");
		// The first Escape comes while an object named SaveMe exists, which the tests show blocks
		// pausing. The next two pause and resume, leaving timeScale at 1 so the later loops still
		// advance time.
		for (int i = 0; i < 3; i++)
		{
			Input.keysDown.Add(KeyCode.Escape);
			Frame(control);
			Console.WriteLine("Escape with SaveMe " + (saveMe != null) + ": paused " + (RamboState.Game_state == RamboState.GAME_PAUSE) + ", timeScale " + Time.timeScale);
			UnityEngine.Object.Destroy(saveMe);
		}

		foreach (string sound in "play_reload play_headshot play_tho playchuotchet play_nhanvatchet play_thongbao play_nhacthang play_baove play_nhacthua play_click playtiengsung".Split(' '))
			control.gameObject.SendMessage(sound);

		control.creat_effvip(new Vector3(0, 1, 5));
		Console.WriteLine("VIP effect " + (GameObject.Find("eff_vip(Clone)") != null));
		CameraControl camera = GameObject.Find("Main Camera").GetComponent<CameraControl>();
		while (camera.check_rung)
			Frame(camera, 0.1f);
		Console.WriteLine("camera back at " + camera.transform.position);

		control.creat_text(new Vector3(0, 1, 5), text);
		GameObject number = GameObject.Find("text111(Clone)");
		Console.WriteLine("text " + number.GetComponent<TextMesh>().text + " at " + number.transform.position);

		GameObject[] waves = GameObject.Find("Waves").GetComponent<CallEnemy>().waves;
		GoiQuai wave = waves[0].GetComponent<GoiQuai>();
		wave.gameObject.SendMessage("Start");
		for (int i = 0; i < 2; i++)
		{
			Frame(wave);
			Console.WriteLine("fakes on " + wave.enemies_gia[0].activeSelf + ", wave 2 on " + waves[1].activeSelf + ", check_next " + RamboState.check_next);
			foreach (GameObject enemy in wave.enemies)
				UnityEngine.Object.Destroy(enemy);
		}

		// Loading a level destroys every object not kept, the game scene included. The back
		// button's AutoFade is kept, and the loop stops once it destroys itself after fading in.
		Application.LoadLevel("ChooseCharacter");
		Scenes.CharacterScreen().BackButtonOnClick();
		for (AutoFade fade = GameObject.Find("AutoFade").GetComponent<AutoFade>(); fade.gameObject != null; )
		{
			Frame(fade, 0.2f);
			fade.gameObject.SendMessage("OnGUI");
			Console.WriteLine("fade alpha " + GUI.color.a);
		}
	}

	/// <summary>
	/// Sets the frame's length and sends Update, then clears keysDown so a pressed key counts for
	/// one frame only; held keys stay.
	/// </summary>
	public static void Frame(Component script, float seconds = 0.02f)
	{
		Time.unscaledDeltaTime = seconds;
		script.gameObject.SendMessage("Update");
		Input.keysDown.Clear();
	}
}
