/*
 * Activates the enemies and extra objects at start, then each frame checks whether every enemy
 * entry is null; once so, it hides the extras, calls the parent's CallEnemy.SetNext and sets
 * RamboState.check_next true.
 */
using UnityEngine;

public class GoiQuai : MonoBehaviour 
{ 

	public GameObject[] enemies;
	public GameObject[] enemies_gia;
	
	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i < enemies.Length; i++)
		{
			enemies[i].SetActive(true);
		}

		if (enemies.Length > 0)
			GameObject.Find("Cube").GetComponent<Control>().play_tho();
		
		for (int i = 0; i < enemies_gia.Length; i++)
		{
			if (enemies_gia[i] != null)
				enemies_gia[i].SetActive(true);
		}
	}

	void Update()
	{
		int count = 0;
		for (int j = 0; j < enemies.Length; j++)
		{
			if (enemies[j] != null)
			{
				RamboState.check_next = false;
				break;
			}
			count ++;
		}

		// count reaches the length only when no live enemy broke the loop; an empty enemies array
		// passes on every frame.
		if (count == enemies.Length )
		{
			for (int i = 0; i < enemies_gia.Length; i++)
			{
				if (enemies_gia[i] != null)
					enemies_gia[i].SetActive(false);
			}

			transform.parent.transform.GetComponent<CallEnemy>().SetNext();
			RamboState.check_next = true;
		}
	}
}
