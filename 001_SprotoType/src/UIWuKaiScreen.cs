/*
 * A slide-out side panel that lists a head for each role whose login flag is true, sorted by rid.
 * OnLoadSuccessed takes the control and assigns its sprites. OnInit then computes the open and
 * closed panel positions, slides the panel open, wires the toggle button, sets up the reuse layout
 * and fills the role list. The layout calls OnUpdateHead for each cell; in message mode that
 * callback checks the role's message tips, flags the head and binds a red point named after the
 * role's rid to the cell.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIWuKaiCtrl : UICtrlBase
{
    public ReuseLayout roleHead;
    public Button btn;
    public Image img;
    public GameObject objPanle;
    public UIImgHuanPi huanPi;
}

public class UIWuKaiScreenParameter : ScreenParameter
{
    /// <summary>
    /// Only HeadType.message makes OnUpdateHead read roleMessageTips; any other value is passed
    /// straight to the head cell with no message flag.
    /// </summary>
    public HeadType headType;

    /// <summary>
    /// Keyed by role rid and read only in message mode.
    /// </summary>
    public Dictionary<long, SprotoType.Other_GetRoleMessageTip.response.roleMessageTipInfo> roleMessageTips;
    public UIWuKaiScreenParameter(HeadType _headType, Dictionary<long, SprotoType.Other_GetRoleMessageTip.response.roleMessageTipInfo> _roleMessageTips = null)
    {
        headType = _headType;
        roleMessageTips = _roleMessageTips;
    }
}

public class UIWuKaiScreen : ScreenBase
{
    private UIWuKaiCtrl m_Ctrl;
    private UIWuKaiScreenParameter m_Param;
    /// <summary>
    /// Current panel state; the button flips it through OpenClose.
    /// </summary>
    private bool open;
    /// <summary>
    /// newpos is the open target and pos the closed target, both local x positions with y and z at
    /// zero.
    /// </summary>
    private Vector3 newpos, pos;
    /// <summary>
    /// Filled by OnSwitchRoleGetInfo; a cell index from the layout is used directly as an index
    /// into this list.
    /// </summary>
    private List<Role> roles = new List<Role>();

    public UIWuKaiScreen(ScreenParameter parameter) : base("UIWuKai", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = this.ctrl as UIWuKaiCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Each of image slots 0 to 8 gets a fixed sprite, from either the uispr_uiwukai bundle or
        // the uispr_public bundle.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwukai"), "img_wukaibianjie");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwukai"), "img_tongzhiqi_xuanzhon2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwukai"), "img_tongzhiqi_xuanzhon2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tishi");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_kuang_lanse");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwukai"), "btn_wukaibianjie");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwukai"), "btn_wukaibianjie_jiantou");
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIWuKaiScreenParameter;

        Rect safeArea = Screen.safeArea;
        // Both targets are taken from the panel's position before any tween starts. Example: x
        // 100, safe-area x 80 and width 300 give an open x of 140 and a closed x of -200.
        newpos = new Vector3(m_Ctrl.objPanle.transform.localPosition.x + safeArea.x / 2, 0f, 0f);
        pos = new Vector3(m_Ctrl.objPanle.transform.localPosition.x - m_Ctrl.objPanle.GetComponent<RectTransform>().sizeDelta.x, 0f, 0f);

        // Runs before InitEvent, so the screen starts with the panel sliding open.
        OpenClose(true);
        InitEvent();
        InitScreen();
        // Comes after InitScreen, because Rebuild needs the cell type and the update callback
        // already set.
        OnSwitchRoleGetInfo();
    }

    private void InitEvent()
    {
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            OpenClose(!open);
        });
    }

    private void OpenClose(bool isOpen)
    {
        open = isOpen;
        if (open)
        {
            // The arrow image is mirrored by a scale of -1 on x while the panel is open; each move
            // lasts one second.
            m_Ctrl.img.transform.localScale = new Vector3(-1f, 1f, 1f);
            m_Ctrl.objPanle.transform.DOLocalMove(newpos, 1f);
        }
        else
        {
            m_Ctrl.img.transform.localScale = new Vector3(1f, 1f, 1f);
            m_Ctrl.objPanle.transform.DOLocalMove(pos, 1f);
        }
    }

    private void InitScreen()
    {
        m_Ctrl.roleHead.cellScreenBase = typeof(UIMessageHeadScreen);
        m_Ctrl.roleHead.onUpdateCell += OnUpdateHead;
        // The layout starts empty until the role list is built.
        m_Ctrl.roleHead.cellCount = 0;
    }

    private void OnSwitchRoleGetInfo()
    {
        roles.Clear();

        // Only entries with a true value add a role.
        foreach (var item in Role.hadLoginRid)
        {
            if (item.Value == true)
            {
                roles.Add(MultiDataMgr<Role>.GetEx(item.Key));
            }
        }
        // Ascending rid order, so the same roles always map to the same cell indices.
        roles.Sort((a, b) => { return a.roleAttr.rid.CompareTo(b.roleAttr.rid); });

        m_Ctrl.roleHead.cellCount = roles.Count;
        m_Ctrl.roleHead.Rebuild();
    }

    private void OnUpdateHead(SubScreenBase screenBase, int index)
    {
        UIMessageHeadScreen screen = screenBase as UIMessageHeadScreen;

        if (m_Param.headType != HeadType.message)
        {
            screen.Updata(roles[index], false, m_Param.headType);
            return;
        }

        var hasMessage = false;
        if (m_Param.roleMessageTips[roles[index].roleAttr.rid] != null)
        {
            var roleInfo = m_Param.roleMessageTips[roles[index].roleAttr.rid];

            // Any one of the five flags is enough to mark the head as having a message.
            if (roleInfo.havePVP)
                hasMessage = true;
            else if (roleInfo.haveTrade)
                hasMessage = true;
            else if (roleInfo.haveGuild)
                hasMessage = true;
            else if (roleInfo.haveTeam)
                hasMessage = true;
            else if (roleInfo.haveFriend)
                hasMessage = true;
        }
        screen.Updata(roles[index], hasMessage, HeadType.message);

        // A red point named "Message/<rid>" is re-pointed at this cell's marker if it exists, and
        // otherwise created under "Message" with the rid as its key.
        var name = "Message/" + roles[index].roleAttr.rid;
        var point = SingletonMono<RedPointManager>.Instance.GetRedPoint(name);
        if (point != null)
        {
            point.point = screen.m_Ctrl.point;
        }
        else
        {
            SingletonMono<RedPointManager>.Instance.CreateRedPoint("Message", roles[index].roleAttr.rid.ToString(), new RedPoint(screen.m_Ctrl.point));
        }
    }

}
