/*
 * Shows a role as a clickable thumbnail with a head icon and a name, and routes clicks to other
 * screens. UpdateScreen stores a RoleDetailInfo and a popup position, then InitScreen draws from
 * it. OnClick branches on roleType. For an NPC it opens the first MowangFuben dungeon whose
 * actionNpc matches the rid, otherwise the UI named in the NPC config, otherwise an NPC dialog.
 * Any other role type opens role info. A Role_GetRoleDetail response handler is registered in
 * OnInit and removed in OnDestroy, and opens role info at the stored position.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// role is created with the object, so it is never null on a new instance. roleNormalEvent may stay
/// null, and InitScreen checks for that before using it.
/// </summary>
public class RoleDetailInfo
{
    public Role role=new Role();
    public RoleNormalEvent roleNormalEvent;
}


public class UICommonThumbCtrl:UISubCtrlBase
{
    public Image imgIcon;
    public TMPro.TextMeshProUGUI txtName;
    public Button btn;
}

public class UICommonThumbScreen : SubScreenBase
{
    private UICommonThumbCtrl m_Ctrl;
    private RoleDetailInfo m_roleDetailInfo;
    /// <summary>
    /// Set by UpdateScreen and used only when a detail response opens role info. The OnClick path
    /// opens role info without it.
    /// </summary>
    private Vector3 uiPos;

    public UICommonThumbScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UICommonThumbCtrl;
        m_Ctrl.btn.onClick.AddListener(OnClick);
        MessageRoute.Reg(typeof(Role_GetRoleDetail.response),OtherRoleDetailResponse);
    }

    private void InitScreen()
    {
        // Players show the sprite for headId, while NPCs and monsters show the sprite for imageId.
        if (EnumTools.ValueConvertEnumType<RoleType>((int) m_roleDetailInfo.role.roleAttr.roleType) == RoleType.ROLE)
        {
            //玩家
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(m_roleDetailInfo.role.roleAttr.headId);
        }
        else
        {
            //npc 或者怪物
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(m_roleDetailInfo.role.roleAttr.imageId);
        }

        // Players get their name and return early, so the TMPConfig styling below applies only to
        // non-player roles. A non-player without roleNormalEvent keeps whatever name text was
        // already there, but is still restyled.
        if (EnumTools.ValueConvertEnumType<RoleType>((int) m_roleDetailInfo.role.roleAttr.roleType) == RoleType.ROLE)
        {
            m_Ctrl.txtName.text = m_roleDetailInfo.role.roleAttr.name.ToString();
            return;
        }else if (m_roleDetailInfo.roleNormalEvent != null)
        {
            m_Ctrl.txtName.text = m_roleDetailInfo.roleNormalEvent.getNpcName();
        }
        m_Ctrl.txtName.GetComponent<TMPConfig>().SetConfig(ETextColor.C16, ETextSize.S8, ETextOutLine.O12);
        m_Ctrl.txtName.GetComponent<TMPConfig>().NewApp();
    }

    /// <summary>
    /// UI界面的缩略头像
    /// </summary>
    /// <param name="roleDetailInfo">点击头像前数据</param>
    /// <param name="pos">点击后弹出框需要移动的位置</param>
    public void UpdateScreen(RoleDetailInfo roleDetailInfo,Vector3 pos)
    {
        m_roleDetailInfo = null;
        m_roleDetailInfo = roleDetailInfo;
        uiPos = pos;
        // InitScreen reads m_roleDetailInfo, so it must run after the assignment above.
        InitScreen();
    }
    
    /// <summary>
    /// Sets the icon and name directly and leaves m_roleDetailInfo unchanged, so a later click
    /// still acts on previously stored info.
    /// </summary>
    public void UpdateScreen(Sprite sprite,string name)
    {
        m_Ctrl.imgIcon.sprite = sprite;
        m_Ctrl.txtName.text = name;
    }
    
    private void OtherRoleDetailResponse(MessageRouteArg arg)
    {
        // Only the thumbnail showing the role in the response handles it.
        if (m_roleDetailInfo == null || m_roleDetailInfo.role.roleAttr == null || arg.roleInfo == null
            || m_roleDetailInfo.role.roleAttr.rid != arg.roleInfo.rid)
        {
            return;
        }
        // The replacement info carries only the response's roleAttr, so any roleNormalEvent from
        // the earlier call is dropped.
        m_roleDetailInfo = new RoleDetailInfo();
        m_roleDetailInfo.role.roleAttr = arg.roleInfo;
        SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleInfoScreen>(new UIRoleInfoScreenParam(arg.roleInfo, uiPos));
        
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Role_GetRoleDetail.response),OtherRoleDetailResponse);
    }
    
    
    private void OnClick()
    {
        // A click does nothing while roleAttr is null.
        if (m_roleDetailInfo.role.roleAttr != null)
        {
            if (m_roleDetailInfo.role.roleAttr.roleType == (int)RoleType.NPC)
            {
                //首先查看是否是关卡
                List<MowangFubenDefine> mowangFubenDefines = Common.m_Configs.MowangFuben;
                if (mowangFubenDefines != null && mowangFubenDefines.Count > 0)
                {
                    // The first dungeon whose actionNpc.npcId equals the rid wins, and the return
                    // skips the NPC config lookup.
                    foreach (var item in mowangFubenDefines)
                    {
                        if (m_roleDetailInfo.role.roleAttr.rid == item.actionNpc.npcId)
                        {
                            SingletonMono<GameUIManager>.Instance.OpenUI<UIFuBenScreen>(
                                new UIFuBenScreenParameter(item.ID));
                            return;
                        }
                    }
                }

                NpcDefine nd = Common.m_Configs.GetNpcByID(m_roleDetailInfo.role.roleAttr.rid, null);
                if (nd != null && !string.IsNullOrEmpty(nd.openUIName))
                {
                    // These two screens need the NPC ID as a parameter. Any other configured name
                    // is opened by name alone.
                    if (nd.openUIName == "UIDuiHuanScreen")
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIDuiHuanScreen>(new UIDuiHuanScreenParam(nd.ID));
                    }
                    else if (nd.openUIName == "UICaiLiaoHeChengScreen")
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UICaiLiaoHeChengScreen>(new UICaiLiaoHeChengScreenParameter(nd.ID));
                    }
                    else
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI(nd.openUIName);
                    }
                }
                else
                {
                    // Reached when the NPC has no config entry or an empty openUIName.
                    SingletonMono<GameUIManager>.Instance.OpenUI<UINPCDialogScreen>(
                        new UINPCDialogScreenParam(m_roleDetailInfo.role.roleAttr));
                }
            }
            else
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleInfoScreen>(
                    new UIRoleInfoScreenParam(m_roleDetailInfo.role.roleAttr));
            }
        }
    }
    
}
