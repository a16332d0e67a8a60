// A plain stand-in for the Daikon Forge GUI classes that the scripts use: it draws and animates
// nothing.
using UnityEngine;

public class dfControl : MonoBehaviour { }
public class dfLabel : dfControl { public string Text; }
public class dfMouseEventArgs { }
public class dfTween : MonoBehaviour
{
	public bool IsPlaying;
	public void Play() { IsPlaying = true; }
}
public class dfTweenVector3 : dfTween { }
public class dfTweenGroup : dfTween { }
