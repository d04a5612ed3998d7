/*
 * Scene references for one chat-history row: a left and a right ChatCtrl set, each with head,
 * level, name and content fields, plus each side's root object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

[Serializable]
public class ChatCtrl
{
    public UICommonHeadCtrl imgHead;
    public TextMeshProUGUI txtLv;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtContent;
    public GameObject fuJIan;
    public Button btnLook;
    public TextMeshProUGUI txtData;
    public TextMeshProUGUI txtEvent;
    public UnityEngine.UI.Image OnShow;
}

public class UIChatDetailsItemCtrl : UISubCtrlBase
{
    public GameObject leftGo;
    public GameObject rightGo;

    public ChatCtrl leftCtrl;
    public ChatCtrl rightCtrl;

}
