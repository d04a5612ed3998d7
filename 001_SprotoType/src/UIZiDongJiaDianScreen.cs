/*
 * Edits the order and amounts of the four automatic attribute-point entries and sends them to the
 * server. The entries come from the parameter, or from defaults, into listInfos sorted by sort.
 * Cell i of a four-cell reuse layout shows listInfos[i]. Rows report a click through
 * EventManager.OnSelectJD, which sets the selected entry. The up and down buttons swap that
 * entry's sort with its neighbour, re-sort the list and refill every row. OK copies each row's
 * entry into a type-keyed dictionary, sends it with the role's rid and closes. The event listener
 * added in InitEvent is removed in OnClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

//UIZiDongJiaDian

public class UIZiDongJiaDianCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public Button btnUp;
    public Button btnDown;
    public Button btnOK;
    public Button btnNo;
    public UIImgHuanPi huanPi;
}

/// <summary>
/// 自动加点参数
/// </summary>
public class UIZiDongJiaDianScreenParameter : ScreenParameter
{
    public Role role;
    /// <summary>
    /// Keyed by attribute type. Fewer or more than four entries makes InitScreen use defaults
    /// instead.
    /// </summary>
    public Dictionary<long, diyPointListInfo> diyPointListInfos;

    public UIZiDongJiaDianScreenParameter(Dictionary<long, diyPointListInfo> _diyPointListInfos, Role _role)
    {
        diyPointListInfos = _diyPointListInfos;
        role = _role;
    }
}

/// <summary>
/// UI界面——自动加点
/// </summary>
public class UIZiDongJiaDianScreen : ScreenBase
{
    private UIZiDongJiaDianCtrl m_Ctrl;
    private UIZiDongJiaDianScreenParameter m_Param;
    /// <summary>
    /// The entry selected through EventManager.OnSelectJD, or null before any row is clicked. It is
    /// the same object held in listInfos, so changing its sort also changes the list.
    /// </summary>
    private diyPointListInfo diyPoint;
    /// <summary>
    /// Entries in display order. Sort values are expected to be 1–4 and unique, and the move
    /// buttons depend on that.
    /// </summary>
    private List<diyPointListInfo> listInfos = new List<diyPointListInfo>();

    public UIZiDongJiaDianScreen(ScreenParameter parameter) : base("UIZiDongJiaDian", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIZiDongJiaDianCtrl;
        OnHuanPi();
    }
    #region 换皮
    /// <summary>
    /// Reskins the frame from the "uispr_uiwaigua" atlas bundle, setting images 0 to 13.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_bt_close");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_blue");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_blue");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_blue");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_arrow");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_arrow");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
    }


    #endregion
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIZiDongJiaDianScreenParameter;
        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// UI事件处理
    /// </summary>
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnSelectJD.AddEventListener(OnSelectJD);
        // Moving up uses the list's ascending order. The neighbour at sort index - 1 is reached
        // first and pushed down a place. Then the selected entry is raised and the loop stops.
        // Example: selected sort 3, the neighbour goes 2 → 3 and the selected entry goes 3 → 2.
        m_Ctrl.btnUp.onClick.AddListener(() =>
        {
            if (diyPoint != null && diyPoint.sort != 1)
            {
                var index = diyPoint.sort;
                foreach (var item in listInfos)
                {
                    if (item.sort == index - 1 && item.type != diyPoint.type)
                    {
                        item.sort++;
                    }
                    else if (item.sort == index && item.type == diyPoint.type)
                    {
                        item.sort--;
                        break;
                    }
                }
                // After the sort values change, the list has to be re-sorted so that cell i shows
                // sort i + 1.
                listInfos.Sort((x, y) => { return x.sort.CompareTo(y.sort); });
                Updata();
            }
        });
        // Moving down meets the selected entry first and lowers it a place. Its old lower
        // neighbour at sort index + 1 is then moved up and the loop stops. Example: selected sort
        // 2 goes to 3, and the entry at 3 goes to 2.
        m_Ctrl.btnDown.onClick.AddListener(() =>
        {
            if (diyPoint != null && diyPoint.sort != 4)
            {
                var index = diyPoint.sort;
                foreach (var item in listInfos)
                {
                    if (item.sort == index + 1 && item.type != diyPoint.type)
                    {
                        item.sort--;
                        break;
                    }
                    else if (item.sort == index && item.type == diyPoint.type)
                    {
                        item.sort++;
                    }
                }
                listInfos.Sort((x, y) => { return x.sort.CompareTo(y.sort); });
                Updata();
            }
        });
        m_Ctrl.btnOK.onClick.AddListener(() =>
        {
            Dictionary<long, diyPointListInfo> diyPointListInfos = new Dictionary<long, diyPointListInfo>();
            for (int i = 0; i < m_Ctrl.reuseLayout.subScreenList.Count; i++)
            {
                var item = m_Ctrl.reuseLayout.subScreenList[i] as UIZiDongJiaDianItemScreen;
                // Each row's entry is copied before sending, so the sent values do not share
                // objects with listInfos. Keying by type gives one entry per attribute.
                diyPointListInfo _diyPoint = new diyPointListInfo() { value = item.diyPoint.value, type = item.diyPoint.type, sort = item.diyPoint.sort };
                diyPointListInfos[item.diyPoint.type] = _diyPoint;
            }
            ClientSendProtocolMsg.SendAutoRolePointSet(diyPointListInfos, -1, null, m_Param.role.roleAttr.rid);
            CloseSelf();
        });
        m_Ctrl.btnNo.onClick.AddListener(() =>
        {
            CloseSelf();
        });
    }

    /// <summary>
    /// The override is empty, so clicking the mask does nothing here and does not close the screen.
    /// </summary>
    protected override void OnClickMask()
    {
    }
    private void InitScreen()
    {
        var diyPointListInfos = m_Param.diyPointListInfos;
        // The defaults cover the four attributes in fixed order, vitality, power, durable and
        // speed, with sort 1–4 and value 0.
        if (m_Param.diyPointListInfos == null || m_Param.diyPointListInfos.Count != 4)
        {
            diyPointListInfos = new Dictionary<long, diyPointListInfo>();
            diyPointListInfo _diyPoint = new diyPointListInfo() { value = 0, type = (long)DiyPointType.CYDPT_Vitality, sort = 1 };
            diyPointListInfos[(long)DiyPointType.CYDPT_Vitality] = _diyPoint;
            diyPointListInfo _diyPoint2 = new diyPointListInfo() { value = 0, type = (long)DiyPointType.CYDPT_Power, sort = 2 };
            diyPointListInfos[(long)DiyPointType.CYDPT_Power] = _diyPoint2;
            diyPointListInfo _diyPoint3 = new diyPointListInfo() { value = 0, type = (long)DiyPointType.CYDPT_Durable, sort = 3 };
            diyPointListInfos[(long)DiyPointType.CYDPT_Durable] = _diyPoint3;
            diyPointListInfo _diyPoint4 = new diyPointListInfo() { type = (long)DiyPointType.CYDPT_Speed, value = 0, sort = 4 };
            diyPointListInfos[(long)DiyPointType.CYDPT_Speed] = _diyPoint4;
        }
        // The entries added here are the same objects as in the parameter's dictionary, so later
        // edits also change that dictionary.
        listInfos.AddRange(diyPointListInfos.Values);
        //排序
        listInfos.Sort((x, y) => { return x.sort.CompareTo(y.sort); });
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIZiDongJiaDianItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 4;
    }

    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        var item = subScreen as UIZiDongJiaDianItemScreen;
        // The current selection is passed in so each row can work out its own highlight.
        item.Updata(listInfos[index], m_Param.role, diyPoint);
    }

    /// <summary>
    /// Refills all rows after a move. Row i gets listInfos[i], and the selected entry's highlight
    /// follows it to its new row.
    /// </summary>
    private void Updata()
    {
        for (int i = 0; i < m_Ctrl.reuseLayout.subScreenList.Count; i++)
        {
            var item = m_Ctrl.reuseLayout.subScreenList[i] as UIZiDongJiaDianItemScreen;
            item.Updata(listInfos[i], m_Param.role, diyPoint);
        }
    }
    private void OnSelectJD(diyPointListInfo _diyPoint)
    {
        diyPoint = _diyPoint;
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Removes the listener added in InitEvent. Without this, later broadcasts would still
        // reach this closed screen.
        EventManager.OnSelectJD.RemoveListener(OnSelectJD);
    }
}
