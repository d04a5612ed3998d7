/*
 * Timeline clip asset that creates an OverPlayable for the graph and copies its guideId into the
 * behaviour, so the id set on the clip reaches the runtime behaviour.
 */
using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.Playables;


public class OverPlayableAsset : PlayableAsset
{
    /// <summary>
    ///  引导ID
    /// </summary>
    public int guideId;

    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        var playable = ScriptPlayable<OverPlayable>.Create(graph);
        var behaviour = playable.GetBehaviour();
        behaviour.guideId = guideId;

        return playable;
    }
}
