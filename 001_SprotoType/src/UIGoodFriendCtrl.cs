/*
 * Widget references for the friend window: close and blacklist buttons, an empty-state marker, the
 * embedded chat view and the friend list.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGoodFriendCtrl : UICtrlBase
{
    public Button btnClose;
    public Button btnBlacklist;
    public Transform goNoInfo;
    public UIGoodFriendChatCtrl chatCtrl;
    public ReuseLayout reuseLayout;
}
