/*
 * Pops up a menu of team actions for one player. The parameter carries the target's RoleAttr and a
 * position. After loading, the screen reskins its images, moves its root to that position, wires
 * the button handlers and shows only the buttons that fit the viewer and the target. Visibility
 * depends on whether the target is the viewer, on the viewer's own team status and on the target's
 * roleType. Each handler closes the menu and sends one team protocol message, except OnClickLook,
 * which opens the role info screen instead.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UITeamMenuCtrl : UICtrlBase
{
    public GameObject root;

    public Button btnLook;

    public Button btnRemove;

    public Button btnDiss;

    public Button btnLeave;

    public Button btnAfk;

    public Button btnReturn;

    public Button btnCall;

    public Button btnRequest;

    public Button btnTransfer;

    public Button btnGo;

    public UIImgHuanPi huanPi;
}

public class UITeamMenuScreenParam : ScreenParameter
{
    /// <summary>
    /// Role the menu acts on; its rid is compared with the player's own rid and sent with the kick,
    /// transfer and bus requests.
    /// </summary>
    public RoleAttr target;
    /// <summary>
    /// Assigned to the root transform's world position, which places the menu at this point.
    /// </summary>
    public Vector3 pos;
    public UITeamMenuScreenParam( RoleAttr role,Vector3 _pos)
    {
        target = role;
        pos = _pos;
    }
}
public class UITeamMenuScreen : ScreenBase
{
    UITeamMenuCtrl m_Ctrl;
    UITeamMenuScreenParam m_Param;

    public UITeamMenuScreen( ScreenParameter parameter) : base("UITeamMenu", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITeamMenuCtrl;
        m_Param = param as UITeamMenuScreenParam;
        OnHuanPi();
        m_Ctrl.root.transform.position = m_Param.pos;
        m_Ctrl.btnLook.onClick.AddListener(OnClickLook);
        m_Ctrl.btnRemove.onClick.AddListener(OnClickRemove);
        m_Ctrl.btnLeave.onClick.AddListener(OnClickLeave);
        m_Ctrl.btnDiss.onClick.AddListener(OnClickDiss);
        m_Ctrl.btnAfk.onClick.AddListener(OnClickAfk);
        m_Ctrl.btnReturn.onClick.AddListener(OnClickReture);
        m_Ctrl.btnTransfer.onClick.AddListener(OnClickTransfer);
        m_Ctrl.btnGo.onClick.AddListener(OnClickGo);
        // isSelf decides between actions on oneself, such as leave, return and dismiss, and
        // actions on another member, such as look, kick and transfer.
        bool isSelf = m_Param.target.rid == Singleton<Role>.Instance.roleAttr.rid;
        // Both flags come from the player's own teamStatus: LEADER and AFK.
        bool isLeader = Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.LEADER;
        bool isAfk = Singleton<Role>.Instance.roleAttr.teamStatus==(int)TeamStatus.AFK;
        // Look needs another player whose roleType is ROBOT_TYPE_USER; Remove and Transfer need
        // the viewer to lead and the target to be someone else.
        m_Ctrl.btnLook.SetActiveEx(!isSelf && m_Param.target.roleType==(int)RobotType.ROBOT_TYPE_USER);
        m_Ctrl.btnRemove.SetActiveEx(isLeader && !isSelf);
        // btnAfk and btnRequest are always hidden here.
        m_Ctrl.btnAfk.SetActiveEx(false);
        m_Ctrl.btnLeave.SetActiveEx(isSelf);
        m_Ctrl.btnRequest.SetActiveEx(false);
        m_Ctrl.btnTransfer.SetActiveEx(isLeader && !isSelf);
        m_Ctrl.btnCall.SetActiveEx(isLeader && !isSelf&&isAfk);
        // Return needs the viewer to be AFK and targeting itself, Dismiss needs the viewer to lead
        // and target itself, and Go depends only on the target's roleType being ROBOT_TYPE_BUS.
        m_Ctrl.btnReturn.SetActiveEx(isAfk & isSelf);
        m_Ctrl.btnDiss.SetActiveEx(isLeader & isSelf);
        m_Ctrl.btnGo.SetActiveEx(m_Param.target.roleType == (int)RobotType.ROBOT_TYPE_BUS);
    }
    /// <summary>
    /// 换皮
    /// </summary>
    void OnHuanPi()
    {
        // Sets the sprites of huanPi.images 0 to 10 from the uispr_uiteam bundle: index 0 gets
        // img_jiazaikuang and the other ten get btn_96, so images must hold at least 11 entries.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "img_jiazaikuang");

        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");

        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"), "btn_96");
    }


    void OnClickLook()
    {
        CloseSelf();
        // The role info screen receives the otherRoles entry for the target's rid rather than the
        // RoleAttr in the parameter, along with the same position.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIRoleInfoScreen>(new UIRoleInfoScreenParam(Role.Instance.otherRoles[m_Param.target.rid].roleAttr,m_Param.pos,false));
    }
    void OnClickRemove()
    {
        CloseSelf();
        ClientSendProtocolMsg.SendTeamKick(m_Param.target.rid);
    }

    void OnClickLeave()
    {
        CloseSelf();
        ClientSendProtocolMsg.SendTeamLeave();
    }

    void OnClickDiss()
    {
        CloseSelf();
        ClientSendProtocolMsg.SendTeamDismiss();
    }

    void OnClickAfk()
    {
        CloseSelf();
        // Sends the target's current teamStatus cast to TeamStatus.
        ClientSendProtocolMsg.SendTeamAfkTeam((TeamStatus)m_Param.target.teamStatus);
    }

    void OnClickReture()
    {
        CloseSelf();
        ClientSendProtocolMsg.SendReturnTeam();
    }

    void OnClickTransfer()
    {
        // Transfer and Go send their request before closing; the other handlers close first.
        ClientSendProtocolMsg.SendTeamTransferLeader(m_Param.target.rid);
        CloseSelf();
    }

    void OnClickGo()
    {
        ClientSendProtocolMsg.SendBusAirGo(m_Param.target.rid);
        CloseSelf();
    }
}
