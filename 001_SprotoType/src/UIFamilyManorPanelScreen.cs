/*
 * Shows the family manor list as a standalone screen. OnLoadSuccessed binds m_Ctrl and skins it.
 * OnInit registers for the manor info response, sets up the empty layout and only then sends the
 * request, so the handler exists before a reply arrives. Each response replaces manorList, sets
 * the cell count and rebuilds, and the layout calls OnUpdateFindItem to fill each
 * UIFamilyManorItemScreen cell. OnClose removes the registration.
 */
using SprotoType;
using System.Collections.Generic;
using System.Linq;

public class UIFamilyManorPanelScreen : ScreenBase
{
    UIFamilyManorPanelCtrl m_Ctrl;

    //莊園列表
    private Dictionary<long, NewGuildManorListInfo> manorList = new Dictionary<long, NewGuildManorListInfo>();



    public UIFamilyManorPanelScreen(ScreenParameter parameter) : base("UIFamilyManorPanel", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIFamilyManorPanelCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Nine fixed slots, and slots 6 to 8 share one frame sprite.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_yezishu");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "btn_t_56");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "btn_t_55");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_jiazhu_dipan");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_touxiang_dikuang2");
    }

    protected override void OnInit()
    {
        base.OnInit();
        EventManager.RegSprotoEvent<NewGuild_NewGuildManorInfo.response>(NewGuildManorInfo);
        RegisterScreenClose(m_Ctrl.btn);
        InitScreen();
        ClientSendProtocolMsg.SendNewGuildManorInfo();
    }

    #region 初始化
    /// <summary>
    /// 初始化
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFamilyManorItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateFindItem;
        // Starts at zero cells, so nothing is drawn until the server reply arrives.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Maps a cell index to a dictionary entry by enumeration position through ElementAt, which
    /// walks the dictionary on each call. The entry key also serves as the cell's role display key.
    /// </summary>
    private void OnUpdateFindItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIFamilyManorItemScreen).Updata(manorList.ElementAt(index).Value, manorList.ElementAt(index).Key);
    }
    #endregion

    #region 刷新
    private void NewGuildManorInfo(NewGuild_NewGuildManorInfo.response response)
    {
        if (response != null)
        {
            // Clears the dictionary being replaced, whether from the previous response or the
            // initial empty one, then takes the response's dictionary as it is.
            manorList.Clear();
            manorList = response.manorList;
            // The count is set before Rebuild so the layout sizes itself to the new list.
            m_Ctrl.reuseLayout.cellCount = manorList.Count;
            m_Ctrl.reuseLayout.Rebuild(true);
        }
    }
    #endregion

    protected override void OnClose()
    {
        base.OnClose();

        // Unregistering keeps a closed screen from handling later responses.
        EventManager.UnRegSprotoEvent<NewGuild_NewGuildManorInfo.response>(NewGuildManorInfo);
    }
}
