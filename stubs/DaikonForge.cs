// A plain stand-in for the Daikon Forge GUI classes that the scripts use: it draws nothing and
// animates nothing; Play only marks a tween as playing.
using UnityEngine;

public class dfControl : MonoBehaviour { }
public class dfLabel : dfControl { public string Text; }
public class dfMouseEventArgs { }
public class dfTweenVector3 : MonoBehaviour
{
	public bool IsPlaying;
	public void Play() { IsPlaying = true; }
}
public class dfTweenGroup : MonoBehaviour
{
	public bool IsPlaying;
	public void Play() { IsPlaying = true; }
}
