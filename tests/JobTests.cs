/*
 * xUnit tests run the game scripts against the engine stubs. The stubs' scene list, Input, Time
 * and GUI are static like RamboState, so the tests run one at a time. Each test gets a new
 * JobTests, which loads a level named Test to clear the previous scene, sends console output to
 * its own writer and resets held keys and timeScale. RamboState is not reset, so each test sets
 * the fields it reads. Played reads back the clips that AudioSource printed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A test a job, then the rules; each starts from a fresh scene.
public class JobTests
{
	StringWriter console = new StringWriter();

	public JobTests()
	{
		Application.LoadLevel("Test");
		Console.SetOut(console);
		Input.keysHeld.Clear();
		Time.timeScale = 1;
	}

	string Played()
	{
		// Takes the third word of each "name plays clip" line, so "Cube plays reload" gives
		// "reload"; when nothing played, the result is empty.
		return string.Join(" ", console.ToString().Split('\n').Where(line => line.Contains(" plays ")).Select(line => line.Split(' ')[2]));
	}

	static void Click(string button)
	{
		Scenes.MapScreen().OnClick(new GameObject(button).AddComponent<dfControl>(), new dfMouseEventArgs());
	}

	static GoiQuai FirstWave()
	{
		Scenes.GameScene();
		return GameObject.Find("Waves").GetComponent<CallEnemy>().waves[0].GetComponent<GoiQuai>();
	}

	[Fact]
	public void OpeningTheCharacterScreenPlaysItsTweens()
	{
		ChooseCharacterScripts screen = Scenes.CharacterScreen();
		screen.gameObject.SendMessage("OnEnable");
		Assert.True(screen.appear.IsPlaying && screen.fly.IsPlaying);
	}

	/// <summary>
	/// Two frames must leave the money with comma thousands separators, as in 1,234,567, and the
	/// panel at −8 degrees on z.
	/// </summary>
	[Theory]
	[InlineData(1234567, "1,234,567")]
	[InlineData(123456, "123,456")]
	[InlineData(12, "12")]
	public void UpdateShowsTheMoneyAndTurnsThePanel(int dola, string text)
	{
		RamboState.dola = dola;
		ChooseCharacterScripts screen = Scenes.CharacterScreen();
		Frame(screen);
		Frame(screen);
		Assert.Equal(text, GameObject.Find("Money").GetComponent<dfLabel>().Text);
		Assert.Equal(-8, screen.panelRotation.transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void ChooseButtonClicksAndLoadsTheMap()
	{
		Scenes.CharacterScreen().ChooseCharacterOnClick();
		Assert.Equal("click", Played());
		Assert.Equal("ChooseMap", Application.loadedLevelName);
	}

	[Fact]
	public void IabButtonPlaysItsTweenAndClicks()
	{
		Scenes.CharacterScreen().IABOnClick();
		Assert.True(GameObject.Find("IAB_dola").GetComponent<dfTweenVector3>().IsPlaying);
		Assert.Equal("click", Played());
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void BackOrEscapeFadesToTheMenu(bool escape)
	{
		ChooseCharacterScripts screen = Scenes.CharacterScreen();
		// On this screen Escape is held, not pressed.
		if (escape)
		{
			Input.keysHeld.Add(KeyCode.Escape);
			Frame(screen);
		}
		else
			screen.BackButtonOnClick();
		AutoFade fade = GameObject.Find("AutoFade").GetComponent<AutoFade>();
		// A 0.4 s frame lifts alpha to 0.5, so the fade out lasts 0.8 s and the level is still
		// Test. The next 0.4 s reaches 1 and loads Menu, and 0.8 s fades back to 0, after which
		// the destroyed object compares equal to null.
		Frame(fade, 0.4f);
		fade.gameObject.SendMessage("OnGUI");
		Assert.Equal(new Color(0, 0, 0, 0.5f), GUI.color);
		Assert.Equal("Test", Application.loadedLevelName);
		Frame(fade, 0.4f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Frame(fade, 0.8f);
		Assert.True(fade.gameObject == null);
	}

	/// <summary>
	/// On maps 1 to 3, button 5 gives levels ten apart: 6, 16 and 26. On map 4, buttons 1 and 9
	/// give 32 and 33.
	/// </summary>
	[Theory]
	[InlineData(1, "5", 6)]
	[InlineData(2, "5", 16)]
	[InlineData(3, "5", 26)]
	[InlineData(4, "1", 32)]
	[InlineData(4, "9", 33)]
	public void LevelButtonSetsTheLevelAndLoadsTheShop(int map, string button, int level)
	{
		RamboState.state_map = map;
		Click(button);
		Assert.Equal(level, RamboState.level);
		Assert.Equal("Shop", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButtonWithoutANumberThrows()
	{
		RamboState.state_map = 1;
		Assert.Throws<FormatException>(() => Click("Back"));
	}

	/// <summary>
	/// Each row takes a level from one band of ten, from 5 to 45, and must keep only that band's
	/// map, skybox and light settings. check_huongdan 0 spawns quai0 in place of the level's clone.
	/// </summary>
	[Theory]
	[InlineData(5, 1, 1, 0.6f, true)]
	[InlineData(15, 1, 2, 0.3f, false)]
	[InlineData(25, 0, 3, 0.5f, true)]
	[InlineData(35, 1, 4, 0.9f, false)]
	[InlineData(45, 1, 5, 0.2f, false)]
	public void StartSetsUpTheLevelsBand(int level, int huongdan, int map, float intensity, bool flare)
	{
		RamboState.level = level;
		RamboState.check_huongdan = huongdan;
		Scenes.GameScene().gameObject.SendMessage("Start");
		GameObject light = GameObject.Find("Directional light");
		Assert.NotNull(GameObject.Find(huongdan == 1 ? "quailv" + level + "(Clone)" : "quai0(Clone)"));
		for (int i = 1; i <= 5; i++)
			Assert.Equal(i == map, GameObject.Find("map" + i) != null);
		Assert.Equal("skybox" + map, RenderSettings.skybox.name);
		Assert.Equal(intensity, light.GetComponent<Light>().intensity);
		Assert.Equal(flare, light.GetComponent<LensFlare>().enabled);
	}

	[Theory]
	[InlineData("", true)]
	[InlineData("SaveMe", false)]
	[InlineData("BuyBullet", false)]
	[InlineData("check_iab", false)]
	public void EscapePausesUnlessBlocked(string blocker, bool paused)
	{
		Control control = Scenes.GameScene();
		// The empty name still creates an object, one that blocks nothing. The second Escape must
		// leave play running with timeScale 1 either way.
		new GameObject(blocker);
		RamboState.check_iab = blocker == "check_iab";
		RamboState.Game_state = RamboState.GAME_PLAY;
		Input.keysDown.Add(KeyCode.Escape);
		Frame(control);
		Assert.Equal(paused ? RamboState.GAME_PAUSE : RamboState.GAME_PLAY, RamboState.Game_state);
		Assert.Equal(paused ? 0 : 1, Time.timeScale);
		Input.keysDown.Add(KeyCode.Escape);
		Frame(control);
		Assert.Equal(RamboState.GAME_PLAY, RamboState.Game_state);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void VipWindowClosesAfterMoreThanASecondOfGameTime()
	{
		Control control = Scenes.GameScene();
		RamboState.check_vip = true;
		// The window counts scaled time: 5 s at timeScale 0 adds nothing, 1 s keeps it open, and
		// 0.1 s more closes it.
		Time.timeScale = 0;
		Frame(control, 5);
		Assert.True(RamboState.check_vip);
		Time.timeScale = 1;
		Frame(control, 1);
		Assert.True(RamboState.check_vip);
		Frame(control, 0.1f);
		Assert.False(RamboState.check_vip);
	}

	[Fact]
	public void GunTurnsTowardThePointer()
	{
		Control control = Scenes.GameScene();
		// The top-right corner lies right of and above the screen's centre. A positive y and a
		// negative x are the turn right and tilt up that the stub's LookAt gives for such a point.
		Input.mousePosition = new Vector3(Screen.width, Screen.height, 0);
		Frame(control);
		Assert.True(control.transform.rotation.eulerAngles.y > 0 && control.transform.rotation.eulerAngles.x < 0);
	}

	[Fact]
	public void SoundMethodsPlayTheirClips()
	{
		Control control = Scenes.GameScene();
		foreach (string method in "play_reload play_headshot play_tho playchuotchet play_nhanvatchet play_thongbao play_nhacthang play_baove play_nhacthua play_click".Split(' '))
			control.gameObject.SendMessage(method);
		// play_thongbao plays the clip field named achievement; Scenes names each clip after its
		// field.
		Assert.Equal("reload headshot tho chuotchet nhanvatchet achievement nhacthang baove nhacthua click", Played());
	}

	/// <summary>
	/// Weapon 30 plays nothing, so Played is empty.
	/// </summary>
	[Theory]
	[InlineData(0, "tiengsungluc1")]
	[InlineData(6, "tiengsungshotgun2")]
	[InlineData(7, "sung31")]
	[InlineData(11, "sungtia")]
	[InlineData(12, "sungtia1")]
	[InlineData(18, "sung43")]
	[InlineData(19, "glock18")]
	[InlineData(25, "tiengsungkip3")]
	[InlineData(29, "tiengbazoka")]
	[InlineData(30, "")]
	public void GunshotPlaysTheWeaponGroupsClip(int weapon, string clip)
	{
		RamboState.state_sung = weapon;
		Scenes.GameScene().playtiengsung();
		Assert.Equal(clip, Played());
	}

	/// <summary>
	/// Only quality 4 spawns the effect, 0.3 below the hit point. The "set" clip plays and the
	/// camera shakes either way, moving after 0.1 s and back home after 1 s.
	/// </summary>
	[Theory]
	[InlineData(4, true)]
	[InlineData(1, false)]
	public void VipHitSpawnsTheEffectAtQuality4AndShakesTheCamera(int qualitys, bool spawned)
	{
		RamboState.qualitys = qualitys;
		Scenes.GameScene().creat_effvip(new Vector3(1, 2, 3));
		GameObject effect = GameObject.Find("eff_vip(Clone)");
		Assert.Equal(spawned, effect != null);
		if (spawned)
			Assert.Equal(new Vector3(1, 1.7f, 3), effect.transform.position);
		Assert.Equal("set", Played());
		CameraControl camera = GameObject.Find("Main Camera").GetComponent<CameraControl>();
		Vector3 home = camera.transform.position;
		Frame(camera, 0.1f);
		Assert.NotEqual(home, camera.transform.position);
		Frame(camera, 1);
		Assert.Equal(home, camera.transform.position);
	}

	[Fact]
	public void FloatingNumberShowsAboveThePoint()
	{
		Scenes.GameScene().creat_text(new Vector3(1, 2, 3), "100");
		GameObject number = GameObject.Find("text111(Clone)");
		Assert.Equal("100", number.GetComponent<TextMesh>().text);
		// The number appears 1.5 above the point passed.
		Assert.Equal(new Vector3(1, 3.5f, 3), number.transform.position);
	}

	[Fact]
	public void WaveStartBringsItsEnemiesOn()
	{
		GoiQuai wave = FirstWave();
		wave.gameObject.SendMessage("Start");
		Assert.True(wave.enemies[1].activeSelf && wave.enemies_gia[0].activeSelf);
		Assert.Equal("tho", Played());
	}

	/// <summary>
	/// While one real enemy lives, a frame must clear check_next even when it was set. Once all are
	/// destroyed it is set, the fakes and the wave go off, and the next wave comes on.
	/// </summary>
	[Fact]
	public void WaveIsClearedOnceAllItsEnemiesAreDestroyed()
	{
		GoiQuai wave = FirstWave();
		wave.gameObject.SendMessage("Start");
		UnityEngine.Object.Destroy(wave.enemies[0]);
		RamboState.check_next = true;
		Frame(wave);
		Assert.False(RamboState.check_next);
		UnityEngine.Object.Destroy(wave.enemies[1]);
		Frame(wave);
		Assert.True(RamboState.check_next);
		Assert.False(wave.enemies_gia[0].activeSelf || wave.gameObject.activeSelf);
		Assert.True(wave.transform.parent.GetComponent<CallEnemy>().waves[1].activeSelf);
	}

	/// <summary>
	/// With no real enemies, Start plays no sound and the first frame already marks the wave
	/// cleared.
	/// </summary>
	[Fact]
	public void WaveWithNoRealEnemiesIsSilentAndClearedAtOnce()
	{
		GoiQuai wave = FirstWave();
		wave.enemies = new GameObject[0];
		RamboState.check_next = false;
		wave.gameObject.SendMessage("Start");
		Assert.Equal("", Played());
		Frame(wave);
		Assert.True(RamboState.check_next);
	}
}
