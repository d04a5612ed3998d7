/*
 * Carries one friend entry from the friend list response to the screen opened with it; the
 * constructor only stores the reference.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIFriendInfoScreenParameter : ScreenParameter
{
    public NewEmail_GetNewEmailFriendList.response.friendInfo friendInfo;
    public UIFriendInfoScreenParameter(NewEmail_GetNewEmailFriendList.response.friendInfo _friendInfo)
    {
        friendInfo = _friendInfo;
    }
}
