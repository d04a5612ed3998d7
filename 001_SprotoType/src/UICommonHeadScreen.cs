/*
 * Draws a head portrait with an optional name and handles clicks on it. The parameter or a later
 * UpdateScreen call supplies the image: an id goes through UITool.GetHeadSprite, and a RoleAttr
 * goes through an NPC branch or the head id. Only UpdateScreen(RoleAttr) fills the roleAttr field
 * that OnClickHead checks first. Without it, a click on another player's rid sends a role-detail
 * request, whose response type is registered in OnInit and unregistered in OnDestroy.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用的单个头像界面脚本
/// </summary>
public class UICommonHeadCtrl : UISubCtrlBase
{
    public Image imgHead;
    public TextMeshProUGUI txtName;
    public Button btn;
    public bool isShowName;
}
/// <summary>
/// 通用的单个头像界面参数脚本
/// </summary>
public class UICommonHeadScreenParam : ScreenParameter
{
    public long id;
    public string name;
    
    public SprotoType.RoleAttr roleAttr;
    public long rid;
    /// <summary>
    /// Leaves roleAttr null, and leaves name null unless one is given.
    /// </summary>
    public UICommonHeadScreenParam(long _rid, long _id,string _name = null)
    {
        rid = _rid;
        id = _id;
        name = _name;
    }
    public UICommonHeadScreenParam(SprotoType.RoleAttr _roleAttr)
    {
        roleAttr = _roleAttr;
        rid = roleAttr.rid;
        id = roleAttr.headId;
        name = roleAttr.name;
    }

    public UICommonHeadScreenParam(SprotoType.RoleAttr _roleAttr,int _id)
    {
        roleAttr = _roleAttr;
        rid = roleAttr.rid;
        id = _id;
        name = roleAttr.name;
    }
}

public class UICommonHeadScreen : SubScreenBase
{
    private UICommonHeadCtrl m_Ctrl;
    private UICommonHeadScreenParam m_Param;
    private Vector3 pos;
    private SprotoType.RoleAttr roleAttr;
    public UICommonHeadScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UICommonHeadCtrl) ctrl;
        m_Param = (UICommonHeadScreenParam) param;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickHead);
        // txtName visibility comes only from the isShowName flag, whether or not a name is
        // supplied.
        m_Ctrl.txtName.SetActiveEx(m_Ctrl.isShowName);

        // The parameter defaults to null, so a screen built without one draws nothing until
        // UpdateScreen is called.
        if (m_Param != null)
        {
            UpdateScreen(m_Param.id, m_Param.name);
        }

        MessageRoute.Reg(typeof(SprotoType.Role_GetRoleDetail.response),new MessageRouteCallback(OtherRoleDetailResponse));
    }

    private void OtherRoleDetailResponse(MessageRouteArg arg)
    {
        
    }

    public void UpdateScreen(long _id, string _name = null)
    {
        m_Ctrl.imgHead.sprite = UITool.GetHeadSprite(_id);
        m_Ctrl.txtName.text = _name;
    }
    
    public void UpdateScreen(Sprite sprite, string name)
    {
        m_Ctrl.imgHead.sprite = sprite;
        m_Ctrl.txtName.text = name;
    }
    
    public void UpdateScreen(SprotoType.RoleAttr _roleAttr, Vector3 _pos = default(Vector3))
    {
        roleAttr = _roleAttr;
        pos = _pos;
        // NPCs take their sprite from imageId and their name from the NPC config looked up by rid;
        // other roles use headId and name.
        if (roleAttr.roleType == (long) RoleType.NPC)
        {
            Sprite sprite = SingletonTemplate<NpcAtlasManager>.Instance.GetNpcStaticSprite((int) roleAttr.imageId);
            Data.NpcDefine npc = Common.m_Configs.GetNpcByID(roleAttr.rid);
            UpdateScreen(sprite,SingletonTemplate<DataManager>.Instance.GetNpcNameById(npc.ID));
            return;
        }
        UpdateScreen(roleAttr.headId,roleAttr.name);
    }

    private void OnClickHead()
    {
        if (roleAttr != null)
        {
            if (roleAttr.roleType == (long) RoleType.NPC)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UINPCDialogScreen>(new UINPCDialogScreenParam(roleAttr));
                return;
            }

            
            // A click on the logged-in player's own head does nothing.
            if (roleAttr.rid != Role.curLoginRid)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleInfoScreen>(new UIRoleInfoScreenParam(roleAttr,pos,false));
                return;
            }
        }
        else if (m_Param != null && m_Param.rid != 0 && m_Param.rid != Role.curLoginRid)
        {
            // Reached only when no RoleAttr was set through UpdateScreen, and rid is non-zero and
            // differs from the logged-in rid.
            ClientSendProtocolMsg.SendGetRoleDetail(m_Param.rid);
        } 
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(SprotoType.Role_GetRoleDetail.response),new MessageRouteCallback(OtherRoleDetailResponse));
    }
}
