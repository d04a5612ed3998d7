/*
 * Chat cell subclass exposing a left and a right GameObject, each with its own ChatCtrl.
 */
using UnityEngine;

public class ChatDetailsCell : ChatCell
{
    public GameObject leftGo;
    public GameObject rightGo;
    public ChatCtrl leftCtrl;
    public ChatCtrl rightCtrl;
}
