/*
 * Sets RamboState.level from a clicked button's numeric name plus 1, 11, 21 or 31 for state_map 1
 * to 4, so button "4" on map 2 gives 15. It caps the level at 33, then loads Shop.
 */
using UnityEngine;

public class ChooseControl : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
 		
	}
	
	// Update is called once per frame
	void Update () {
 		
	}
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(RamboState.state_map == 1){
			RamboState.level = int.Parse(control.name)+1;
		}if(RamboState.state_map == 2){
			RamboState.level = int.Parse(control.name)+11;
		}
		if(RamboState.state_map == 3){
			RamboState.level = int.Parse(control.name)+21;
		}if(RamboState.state_map == 4){
			RamboState.level = int.Parse(control.name)+31;
		}
		if(RamboState.level>33){
			RamboState.level =33;
		}
 		Application.LoadLevel("Shop");
	}
}
