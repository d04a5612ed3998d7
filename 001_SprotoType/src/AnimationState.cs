/// <summary>
/// Names the four states an animation can be in: none, playing, paused, stopped.
/// </summary>
public enum AnimationState 
{
	None,
	Playing,
	Pause,
	Stop
}
