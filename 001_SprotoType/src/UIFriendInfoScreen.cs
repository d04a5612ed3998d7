/*
 * Shows a friend's icon and name, then fills a scrolling list with the role entries the server
 * returns for that friend's uid. OnLoadSuccessed casts the controller and swaps the skin sprites.
 * OnInit then reads the parameter, registers the close button and the response handler, and sets
 * up the list with no cells before sending the request. m_Ctrl is assigned only in
 * OnLoadSuccessed, so InitEvent and InitScreen need it to have run first. When the reply arrives,
 * friendInfos is replaced and the list is rebuilt; onUpdate reads from that list by cell index.
 * OnClose removes the response handler.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIFriendInfoScreen : ScreenBase
{
    UIFriendInfoCtrl m_Ctrl;
    UIFriendInfoScreenParameter m_Param;
    /// <summary>
    /// Backing list for the cells; each response replaces its whole contents, so a cell index
    /// always refers to the latest reply.
    /// </summary>
    List<NewEmail_GetRoleInfoListByUid.response.friendInfo> friendInfos = new List<NewEmail_GetRoleInfoListByUid.response.friendInfo>();

    public UIFriendInfoScreen(ScreenParameter parameter) : base(UIConst.UIFriendInfo, parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (UIFriendInfoCtrl)ctrl;
        // Each index in huanPi.images gets a fixed sprite, so the order here must match the order
        // of images on the controller.
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_3");

        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_friend), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_friend), "renwutu");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_friend), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_friend), "img-guanzhan-dikuang");

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = (UIFriendInfoScreenParameter)param;
        InitEvent();
        InitScreen();
        // The request goes out only after InitEvent has registered OnGetRoleInfoListByUid, so a
        // fast reply still finds its handler.
        ClientSendProtocolMsg.SendGetRoleInfoListByUid(m_Param.friendInfo.uid);
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewEmail_GetRoleInfoListByUid.response>(OnGetRoleInfoListByUid);
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFriendInfoItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdate;
        // The list starts with zero cells and stays empty until a response sets the count.
        m_Ctrl.reuseLayout.cellCount = 0;
        m_Ctrl.imgIcon.sprite = UITool.GetMail((int)m_Param.friendInfo.headId);
        m_Ctrl.txtName.text = m_Param.friendInfo.name;
    }

    void onUpdate(SubScreenBase subScreen, int index)
    {
        var uiSub = (UIFriendInfoItemScreen)subScreen;
        uiSub.Updata(friendInfos[index]);
    }

    void OnGetRoleInfoListByUid(NewEmail_GetRoleInfoListByUid.response response)
    {
        friendInfos.Clear();
        // Entries come from the response dictionary's Values, so the list order follows that
        // dictionary's enumeration order.
        friendInfos.AddRange(response.roleList.Values);
        // The cell count is set from the refilled list before Rebuild, so every index handed to
        // onUpdate is within friendInfos.
        m_Ctrl.reuseLayout.cellCount = friendInfos.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // This undoes the registration from InitEvent, so a reply that arrives later no longer
        // reaches this closed screen.
        EventManager.UnRegSprotoEvent<NewEmail_GetRoleInfoListByUid.response>(OnGetRoleInfoListByUid);
    }
}
