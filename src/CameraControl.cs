using UnityEngine;

// Shakes the camera around where it stood while check_rung is set, then puts it back and clears it.
public class CameraControl : MonoBehaviour {
	public bool check_rung;
	private Vector3 home;
	private float time_rung;

	void Update () {
		if (!check_rung)
			return;
		if (time_rung == 0)
			home = transform.position;
		time_rung += Time.deltaTime;
		if (time_rung > 0.3f) {
			transform.position = home;
			time_rung = 0;
			check_rung = false;
		} else if (time_rung > 0) {
			transform.position = home + new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0);
		}
	}
}
