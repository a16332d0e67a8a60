/*
 * LoadLevel builds the object and keeps it through loads. Update raises alpha by deltaTime /
 * fadeOutTime, loads the level once at 1, then lowers it by deltaTime / fadeInTime to 0. OnGUI
 * covers the screen in the current colour.
 */
using UnityEngine;

// Fades the screen to a colour, loads a level, fades back and removes itself.
public class AutoFade : MonoBehaviour {
	private string levelName;
	private float fadeOutTime;
	private float fadeInTime;
	private Color color;
	private bool loaded;

	public static void LoadLevel (string levelName, float fadeOutTime, float fadeInTime, Color color) {
		GameObject fade = new GameObject("AutoFade");
		DontDestroyOnLoad(fade);
		AutoFade autoFade = fade.AddComponent<AutoFade>();
		autoFade.levelName = levelName;
		autoFade.fadeOutTime = fadeOutTime;
		autoFade.fadeInTime = fadeInTime;
		autoFade.color = color;
		// Alpha starts at 0 whatever colour is passed.
		autoFade.color.a = 0;
	}

	void Update () {
		color.a += loaded ? -Time.deltaTime / fadeInTime : Time.deltaTime / fadeOutTime;
		if (!loaded && color.a >= 1) {
			loaded = true;
			Application.LoadLevel(levelName);
		} else if (loaded && color.a <= 0) {
			Destroy(gameObject);
		}
	}

	void OnGUI () {
		GUI.color = color;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
