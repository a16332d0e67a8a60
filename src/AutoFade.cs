using UnityEngine;

/// <summary>
/// Covers the screen in a colour, loads a level behind it, then uncovers the screen and removes itself.
/// </summary>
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
		autoFade.color.a = 0;
	}

	void Update () {
		if (!loaded) {
			color.a += Time.deltaTime / fadeOutTime;
			if (color.a >= 1) {
				color.a = 1;
				loaded = true;
				Application.LoadLevel(levelName);
			}
		} else {
			color.a -= Time.deltaTime / fadeInTime;
			if (color.a <= 0)
				Destroy(gameObject);
		}
	}

	void OnGUI () {
		GUI.color = color;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
