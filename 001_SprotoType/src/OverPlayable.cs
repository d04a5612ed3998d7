/*
 * Timeline behaviour holding a guide id that OverPlayableAsset fills in; playing it runs only the
 * base handling.
 */
using UnityEngine.Playables;


public class OverPlayable : PlayableBehaviour
{
    /// <summary>
    ///  引导ID
    /// </summary>
    public int guideId;

    public override void OnBehaviourPlay(Playable playable, FrameData info)
    {
        base.OnBehaviourPlay(playable, info);
    }
}
