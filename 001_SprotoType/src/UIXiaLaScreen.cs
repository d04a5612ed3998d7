/*
 * Dropdown popup that shows one of ten preset lists, chosen by the parameter's down flag and
 * xiaLaType. After load, it skins sixteen huanPi images. OnInit moves the matching scroll rect to
 * the anchor transform and shows only that rect. InitScreen then fills it with one cloned row per
 * string in itemContents. Rows are kept in three lists by row-screen type so OnClose can destroy
 * them. If no pairing matches, every rect is hidden and no rows are made.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class UIXiaLaScreen : ScreenBase
{
    private UIXiaLaCtrl m_Ctrl;
    private UIXiaLaParam m_Param;

    /// <summary>
    /// Rows of the plain item type, from ChangDu1 and ChangDu2 in both directions and from ChangDu3
    /// downward.
    /// </summary>
    List<CommonDropDownNewItemScreen> itemList = new List<CommonDropDownNewItemScreen>();
    /// <summary>
    /// Rows of the LT item type, from Yanse and Yanse2 in both directions.
    /// </summary>
    List<CommonDropDownNewLTItemScreen> itemList2 = new List<CommonDropDownNewLTItemScreen>();
    /// <summary>
    /// Rows of the Duo item type, made only by the downward DuoKuang1 list.
    /// </summary>
    List<CommonDropDownNewDuoItemScreen> itemList3 = new List<CommonDropDownNewDuoItemScreen>();
    public UIXiaLaScreen(ScreenParameter parameter) : base("UIXiaLa", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Every later step reads m_Ctrl, so the loaded ctrl must be a UIXiaLaCtrl.
        m_Ctrl = ctrl as UIXiaLaCtrl;
        OnHuanPi();
    }
    void OnHuanPi()
    {
        // Slots 4, 5, 8 and 9 get wg_huise, and the other twelve of the sixteen slots get
        // wg_wirte, all from the same atlas bundle; images needs at least sixteen entries.
        m_Ctrl.huanPi.images[0].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[1].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[2].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[3].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[4].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_huise");
        m_Ctrl.huanPi.images[5].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_huise");

        m_Ctrl.huanPi.images[6].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[7].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[8].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_huise");
        m_Ctrl.huanPi.images[9].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_huise");

        m_Ctrl.huanPi.images[10].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[11].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[12].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[13].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[14].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");

        m_Ctrl.huanPi.images[15].image.sprite
     = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
    }
    protected override void OnInit()
    {
        base.OnInit();
        // Whenever a branch below matches, m_Param.trans supplies the world position that the
        // chosen list moves to.
        m_Param = param as UIXiaLaParam;

        // Each of ten direction/type pairs owns one scroll rect, numbered in the order tested
        // here. For example, down false with Yanse moves only scrollRect3. ChangDu3 and DuoKuang1
        // have only downward lists, so an upward request for them moves nothing.
        if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu1)
        {
            m_Ctrl.scrollRect.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == false && m_Param.xiaLaType == XiaLaType.ChangDu1)
        {
            m_Ctrl.scrollRect1.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.Yanse)
        {
            m_Ctrl.scrollRect2.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == false && m_Param.xiaLaType == XiaLaType.Yanse)
        {
            m_Ctrl.scrollRect3.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu2)
        {
            m_Ctrl.scrollRect4.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == false && m_Param.xiaLaType == XiaLaType.Yanse2)
        {
            m_Ctrl.scrollRect5.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == false && m_Param.xiaLaType == XiaLaType.ChangDu2)
        {
            m_Ctrl.scrollRect6.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu3)
        {
            m_Ctrl.scrollRect7.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.Yanse2)
        {
            m_Ctrl.scrollRect8.transform.position = m_Param.trans.position;
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.DuoKuang1)
        {
            m_Ctrl.scrollRect9.transform.position = m_Param.trans.position;
        }

        // Every rect gets an explicit state, and each condition mirrors one branch above. So
        // exactly one rect is active for a matching pair and none otherwise, whatever the prefab's
        // starting state.
        m_Ctrl.scrollRect.SetActiveEx(m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu1);
        m_Ctrl.scrollRect1.SetActiveEx(m_Param.down == false && m_Param.xiaLaType == XiaLaType.ChangDu1);
        m_Ctrl.scrollRect2.SetActiveEx(m_Param.down == true && m_Param.xiaLaType == XiaLaType.Yanse);
        m_Ctrl.scrollRect3.SetActiveEx(m_Param.down == false && m_Param.xiaLaType == XiaLaType.Yanse);
        m_Ctrl.scrollRect4.SetActiveEx(m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu2);
        m_Ctrl.scrollRect5.SetActiveEx(m_Param.down == false && m_Param.xiaLaType == XiaLaType.Yanse2);
        m_Ctrl.scrollRect6.SetActiveEx(m_Param.down == false && m_Param.xiaLaType == XiaLaType.ChangDu2);
        m_Ctrl.scrollRect7.SetActiveEx(m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu3);
        m_Ctrl.scrollRect8.SetActiveEx(m_Param.down == true && m_Param.xiaLaType == XiaLaType.Yanse2);
        m_Ctrl.scrollRect9.SetActiveEx(m_Param.down == true && m_Param.xiaLaType == XiaLaType.DuoKuang1);

        // Rows are created after placement and visibility, inside the one list that is now shown.
        InitScreen();
    }

    private void InitScreen()
    {
        // Same ten-way choice as OnInit, each branch calling its own CreateItem variant once per
        // string. An empty itemContents leaves the shown list with no rows.
        if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu1)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == false && m_Param.xiaLaType == XiaLaType.ChangDu1)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem1(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.Yanse)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem2(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == false && m_Param.xiaLaType == XiaLaType.Yanse)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem3(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu2)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem4(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == false && m_Param.xiaLaType == XiaLaType.Yanse2)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem5(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == false && m_Param.xiaLaType == XiaLaType.ChangDu2)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem6(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.ChangDu3)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem7(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.Yanse2)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem8(m_Param.itemContents[i], i);
            }
        }
        else if (m_Param.down == true && m_Param.xiaLaType == XiaLaType.DuoKuang1)
        {
            for (int i = 0; i < m_Param.itemContents.Count; i++)
            {
                CreateItem9(m_Param.itemContents[i], i);
            }
        }
    }

    /// <summary>
    /// Downward ChangDu1 list. It clones the row template into the matching content parent and
    /// activates it. It then wraps it in a row screen with a null second argument, calls Init and
    /// then UpdateItem, and stores it for OnClose.
    /// </summary>
    void CreateItem(string str, int index)
    {
        var playerCollectionItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.content);
        // Instantiate copies the template's active state, so the clone is activated explicitly
        // whatever state the template is in.
        playerCollectionItemCtrl.SetActiveEx(true);

        var item = new CommonDropDownNewItemScreen(playerCollectionItemCtrl, null);
        item.Init();
        // Every row gets the same sign and show values; only the text and its index within
        // itemContents differ.
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList.Add(item);
    }
    /// <summary>
    /// Upward ChangDu1 list: clones itemCtrl1 into content1 and, like the downward list, stores the
    /// row in itemList.
    /// </summary>
    void CreateItem1(string str, int index)
    {
        var playerCollectionItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl1, m_Ctrl.content1);
        playerCollectionItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewItemScreen(playerCollectionItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList.Add(item);
    }
    /// <summary>
    /// Downward Yanse list: clones itemCtrl2 into content2 as an LT row, tracked in itemList2.
    /// </summary>
    void CreateItem2(string str, int index)
    {
        var commonDropDownNewLTItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl2, m_Ctrl.content2);
        commonDropDownNewLTItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewLTItemScreen(commonDropDownNewLTItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList2.Add(item);
    }
    /// <summary>
    /// Upward Yanse list: clones itemCtrl3 into content3 as an LT row, tracked in itemList2.
    /// </summary>
    void CreateItem3(string str, int index)
    {
        var commonDropDownNewLTItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl3, m_Ctrl.content3);
        commonDropDownNewLTItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewLTItemScreen(commonDropDownNewLTItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList2.Add(item);
    }
    /// <summary>
    /// Downward ChangDu2 list: clones itemCtrl4 into content4 as a plain row, sharing itemList with
    /// the ChangDu1 lists.
    /// </summary>
    void CreateItem4(string str, int index)
    {
        var playerCollectionItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl4, m_Ctrl.content4);
        playerCollectionItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewItemScreen(playerCollectionItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList.Add(item);
    }
    /// <summary>
    /// Upward Yanse2 list: clones itemCtrl5 into content5 as an LT row in itemList2.
    /// </summary>
    void CreateItem5(string str, int index)
    {
        var commonDropDownNewLTItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl5, m_Ctrl.content5);
        commonDropDownNewLTItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewLTItemScreen(commonDropDownNewLTItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList2.Add(item);
    }
    /// <summary>
    /// Upward ChangDu2 list: clones itemCtrl6 into content6 as a plain row in itemList.
    /// </summary>
    void CreateItem6(string str, int index)
    {
        var playerCollectionItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl6, m_Ctrl.content6);
        playerCollectionItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewItemScreen(playerCollectionItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList.Add(item);
    }
    /// <summary>
    /// Downward ChangDu3 list: clones itemCtrl7 into content7 as a plain row in itemList.
    /// </summary>
    void CreateItem7(string str, int index)
    {
        var playerCollectionItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl7, m_Ctrl.content7);
        playerCollectionItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewItemScreen(playerCollectionItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList.Add(item);
    }
    /// <summary>
    /// Downward Yanse2 list: clones itemCtrl8 into content8 as an LT row in itemList2.
    /// </summary>
    void CreateItem8(string str, int index)
    {
        var commonDropDownNewLTItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl8, m_Ctrl.content8);
        commonDropDownNewLTItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewLTItemScreen(commonDropDownNewLTItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList2.Add(item);
    }
    /// <summary>
    /// Downward DuoKuang1 list: clones itemCtrl9 into content9 and is the only variant using the
    /// Duo row type and itemList3.
    /// </summary>
    void CreateItem9(string str, int index)
    {
        var commonDropDownNewDuoItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl9, m_Ctrl.content9);
        commonDropDownNewDuoItemCtrl.SetActiveEx(true);
        var item = new CommonDropDownNewDuoItemScreen(commonDropDownNewDuoItemCtrl, null);
        item.Init();
        item.UpdateItem(str, index, m_Param.sign, m_Param.show);
        itemList3.Add(item);
    }
    /// <summary>
    /// Calls Destroy on every tracked row screen after the base close. Only one InitScreen branch
    /// runs per initialisation, so at most one of the three lists holds rows.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        foreach (var item in itemList)
        {
            item.Destroy();
        }
        foreach (var item in itemList2)
        {
            item.Destroy();
        }
        foreach (var item in itemList3)
        {
            item.Destroy();
        }
    }
}
