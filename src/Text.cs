/*
 * setText puts the given string into its object's TextMesh.
 */
using UnityEngine;

public class Text : MonoBehaviour {
	public void setText (string number) {
		GetComponent<TextMesh>().text = number;
	}
}
