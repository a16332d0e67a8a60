using UnityEngine;

public class CallEnemy : MonoBehaviour {
	// The waves in the order they come.
	public GameObject[] waves;

	// Turns the wave that is on off and the next one on.
	public void SetNext () {
		for (int i = 0; i < waves.Length; i++) {
			if (waves[i].activeSelf) {
				waves[i].SetActive(false);
				if (i + 1 < waves.Length)
					waves[i + 1].SetActive(true);
				return;
			}
		}
	}
}
