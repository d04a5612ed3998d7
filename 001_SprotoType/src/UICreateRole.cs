/*
 * Declares the controls of a role creation screen, a sub-screen for one selectable head icon, and
 * RoleEditData, which holds a role's chosen look, name and attribute values together with fixed
 * limits. The head sub-screen loads its sprite from an id in UpdateItem. A click marks that head
 * as selected and broadcasts the sub-screen itself through EventManager.OnSelectCreateRoleHead.
 * SetSelect lets other code set or clear the mark.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Framework;
using Sproto;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class UICreateRoleCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public Button btnRoll;
    public TMP_InputField inputField;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtAttr;
    public TextMeshProUGUI txtBase;
    public TextMeshProUGUI txtStyle;
    public List<UIRoleAttrCtrl> uIRoleAttrCtrls;
    public List<UIRoleBaseAttrCtrl> uIRoleBaseAttrCtrls;
    public Transform rolePos;
    public Button btnCreate;
    public RawImage raw;
    public UIImgHuanPi huanPi;
}

public class UICreateRoleHeadCtrl: UISubCtrlBase
{
    
    public Image imgHead;
    public Image imgSelected;
    public Button btn;
}

public class UICreateRoleHeadScreen : SubScreenBase
{
    private UICreateRoleHeadCtrl m_Ctrl;
    
    public long id;
    
    public UICreateRoleHeadScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) : base(_ctrl,parameter)
    {
        // Unlike the full screens, this sub-screen casts its control in the constructor, so m_Ctrl
        // is ready before OnInit.
        m_Ctrl = ctrl as UICreateRoleHeadCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Every head starts unselected until clicked or set through SetSelect.
        m_Ctrl.imgSelected.SetActiveEx(false);
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        // The click only marks this head; it does not unmark the others itself.
        m_Ctrl.imgSelected.SetActiveEx(true);
        EventManager.OnSelectCreateRoleHead.BroadcastMessage(this);
    }
    public void SetSelect(bool isSelect)
    {
        m_Ctrl.imgSelected.SetActiveEx(isSelect);
    }
    /// <summary>
    /// Stores the id, which the broadcast listener can read, and loads the matching head sprite.
    /// </summary>
    public void UpdateItem(long _id)
    {
        id = _id;
        m_Ctrl.imgHead.sprite = UITool.GetHeadSprite(id);
    }
}

public class RoleEditData
{
    public int color;
    public int imageId;
    public int headId;
    public string name;
    
    public int earth;//土
    public int fire;//火
    public int wind;//风
    public int water;//水

    public int vitality;//活力
    public int strength;//力量
    public int stamina;//体力
    public int speed;//速度

    /// <summary>
    /// Fixed limits for color, element and base attribute values.
    /// </summary>
    public const int MaxColorValue = 4;
    public const float MaxEleAttr = 100;
    public const int MaxBaseAttr = 100;
    
    public const int MaxCanEleValue = 100;

    public const int MaxCanBaseValue = 20;
}
