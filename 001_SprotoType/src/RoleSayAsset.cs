/*
 * Timeline support for role speech. A track bound to a RoleNormalEvent holds RoleSayAsset clips,
 * and each clip creates a RoleSayPlayable carrying the clip's text. While the clip plays, the
 * behaviour shows that text once as a chat tip on the bound role.
 */
using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.Playables;

/// <summary>
/// 角色TimeLine对话展示自定义Track
/// </summary>
[TrackClipType(typeof(RoleSayAsset))]
[TrackBindingType(typeof(RoleNormalEvent))]
public class RolePlayableTrack : PlayableTrack
{
    
}

public class RoleSayAsset : PlayableAsset
{
    [Header("对话内容")]
    public string content;


    public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
    {
        var playable = ScriptPlayable<RoleSayPlayable>.Create(graph);
        var behaviour = playable.GetBehaviour();
        behaviour.content = content;

        return playable;
    }
}

public class RoleSayPlayable : PlayableBehaviour
{
    public string content;
    /// <summary>
    /// Set after the first display, so later frames of the same playable do not show the tip again.
    /// </summary>
    private bool isShow;

    public override void ProcessFrame(Playable playable, FrameData info, object playerData)
    {
        // playerData is the track binding; frames with no RoleNormalEvent bound show nothing and
        // leave isShow false.
        var roleEvent = playerData as RoleNormalEvent;

        if (roleEvent != null && !isShow)
        {

            ChatMsgInfo msgInfo = new ChatMsgInfo();
            msgInfo.msg = content; 
            roleEvent.ShowChatTip(msgInfo); 
            isShow = true;
        }
    }
}
