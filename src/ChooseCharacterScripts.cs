/*
 * Runs a selection screen. Enabling it plays the appear and fly tweens. Every frame it spins
 * panelRotation by -4 degrees on Z, rewrites the Money label from RamboState.dola, and fades to
 * Menu while Escape is held. Buttons play the Click object's sound, then load ChooseMap or fade to
 * Menu.
 */
using UnityEngine;

public class ChooseCharacterScripts : MonoBehaviour {
    public GameObject panelRotation;
    public dfTweenVector3 fly;
    public dfTweenGroup appear;
	// Use this for initialization
	void Start () {
 	}

    void OnEnable()
    {
        appear.Play();
        fly.Play();
    }
    public void ChooseCharacterOnClick()
    {
        GameObject.Find("Click").GetComponent<SoundClick>().play();
        Application.LoadLevel("ChooseMap");
    }
    public void IABOnClick()
    {
        GameObject.Find("IAB_dola").GetComponent<dfTweenVector3>().Play();
        GameObject.Find("Click").GetComponent<SoundClick>().play();
    }
    public void BackButtonOnClick()
    {
        GameObject.Find("Click").GetComponent<SoundClick>().play();
        AutoFade.LoadLevel("Menu", 0.8F, 0.8F, Color.black);

    }
	// Update is called once per frame
	void Update () {
        GameObject.Find("Money").GetComponent<dfLabel>().Text = formatString(RamboState.dola);
        panelRotation.transform.Rotate(new Vector3(0, 0, -4));	
		if( Input.GetKey(KeyCode.Escape)){
			AutoFade.LoadLevel("Menu", 0.8F, 0.8F, Color.black);
		}
	}
	/// <summary>
	/// Walks the digits from the right, adding a comma after every third unless it is the last
	/// digit, then reverses the result: 1234567 builds "765,432,1" and returns "1,234,567".
	/// </summary>
	public string formatString(int numb)
	{
		string result=string.Empty;		
		string s=string.Empty+numb;		
		int count=0;		
		for(int i=s.Length-1;i>=0;i--)		
		{			
			count++;			
			if(count%3==0 && count!=s.Length)				
				result=result+s[i]+",";			
			else				
				result+=s[i];		
		}		
		string s2=string.Empty;		
		for(int i=result.Length-1;i>=0;i--)			
			s2+=result[i];		
		return s2;	
	}
}
