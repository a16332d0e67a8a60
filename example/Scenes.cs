/*
 * Each method adds one screen's objects to the stub's global scene list and returns the screen's
 * main script. The objects stay until a level load destroys them. GameScene also tags the camera
 * MainCamera, hangs the two waves under Waves and leaves only the first one on.
 */
using System;
using System.Reflection;
using UnityEngine;

// Builds each scene's objects under the names the scripts look up and fills the scripts' public fields;
// art and prefabs are blank objects named after their field.
public static class Scenes
{
	public static ChooseCharacterScripts CharacterScreen()
	{
		GameObject click = new GameObject("Click");
		click.AddComponent<AudioSource>();
		click.AddComponent<SoundClick>().click = new AudioClip { name = "click" };
		new GameObject("Money").AddComponent<dfLabel>();
		new GameObject("IAB_dola").AddComponent<dfTweenVector3>();
		ChooseCharacterScripts screen = new GameObject("ChooseCharacter").AddComponent<ChooseCharacterScripts>();
		screen.panelRotation = new GameObject("panelRotation");
		screen.appear = new GameObject("appear").AddComponent<dfTweenGroup>();
		screen.fly = new GameObject("fly").AddComponent<dfTweenVector3>();
		return screen;
	}

	public static ChooseControl MapScreen()
	{
		return new GameObject("ChooseMap").AddComponent<ChooseControl>();
	}

	public static Control GameScene()
	{
		GameObject light = new GameObject("Directional light");
		light.AddComponent<Light>();
		light.AddComponent<LensFlare>().enabled = false;
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 1, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraControl>();
		GameObject cube = new GameObject("Cube");
		cube.AddComponent<AudioSource>();
		Control control = cube.AddComponent<Control>();
		// DeclaredOnly limits this to Control's own fields. Arrays are skipped and quailvs is
		// filled below. A type other than GameObject is made by its parameterless constructor and
		// named as well, so clip names print.
		foreach (FieldInfo field in typeof(Control).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(GameObject[]))
				continue;
			UnityEngine.Object asset = field.FieldType == typeof(GameObject) ? new GameObject(field.Name) : (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
			asset.name = field.Name;
			field.SetValue(control, asset);
		}
		// Instantiate copies components, so clones of text111 carry these two.
		control.text111.AddComponent<TextMesh>();
		control.text111.AddComponent<Text>();
		// quailvs[i] holds the prefab for level i + 1, covering levels 1 to 50.
		control.quailvs = new GameObject[50];
		for (int i = 0; i < 50; i++)
			control.quailvs[i] = new GameObject("quailv" + (i + 1));

		CallEnemy callEnemy = new GameObject("Waves").AddComponent<CallEnemy>();
		callEnemy.waves = new GameObject[2];
		for (int w = 0; w < 2; w++)
		{
			GameObject wave = new GameObject("wave" + (w + 1));
			// Tests reach the CallEnemy through this parent link.
			wave.transform.parent = callEnemy.transform;
			GoiQuai goiQuai = wave.AddComponent<GoiQuai>();
			goiQuai.enemies = new GameObject[] { Off("enemy"), Off("enemy") };
			goiQuai.enemies_gia = new GameObject[] { Off("fake") };
			wave.SetActive(w == 0);
			callEnemy.waves[w] = wave;
		}
		return control;
	}

	static GameObject Off(string name)
	{
		GameObject o = new GameObject(name);
		o.SetActive(false);
		return o;
	}
}
