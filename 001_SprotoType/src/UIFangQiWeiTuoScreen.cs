/*
 * Shows a WtaskMarketInfo's requirements and its MarginValue, and on the btnFQ click sends
 * SendGiveUpMarketWtask for that entry's uniqueIndex and closes. OnLoadSuccessed binds the control
 * and reskins it. OnInit reads that control, so it depends on OnLoadSuccessed having run; it then
 * hides the row template, wires the buttons and builds cloned rows under trans. The first
 * requirement's type picks item or pet mode for the whole list.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;

/// <summary>
/// 界面参数
/// </summary>
public class UIFangQiWeiTuoScreenParameter : ScreenParameter
{
    /// <summary>
    /// Read by InitScreen for the rows and margin text, and by the btnFQ click for uniqueIndex.
    /// </summary>
    public WtaskMarketInfo marketInfo;
    public UIFangQiWeiTuoScreenParameter(WtaskMarketInfo _marketInfo)
    {
        marketInfo = _marketInfo;
    }
}
public class UIFangQiWeiTuoScreen : ScreenBase
{
    private UIFangQiWeiTuoCtrl m_Ctrl;
    private UIFangQiWeiTuoScreenParameter m_Param;
    public UIFangQiWeiTuoScreen(ScreenParameter parameter) : base("UIFangQiWeiTuo", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIFangQiWeiTuoCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns fixed atlas sprites to huanPi.images by position, so the prefab needs at least nine
    /// entries in this order; each GetABName result names the bundle to load from.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_paihangbang_zhuangsh2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_beibao-wuping");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_paihangbang_zhuangsh2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_131");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIFangQiWeiTuoScreenParameter;
        // The template stays hidden; only the clones made in InitScreen are shown.
        m_Ctrl.tuoItemCtrl.SetActiveEx(false);
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // The request is sent and the screen closes at once, without waiting for a server
        // response.
        m_Ctrl.btnFQ.onClick.AddListener(delegate
        {
            ClientSendProtocolMsg.SendGiveUpMarketWtask(m_Param.marketInfo.uniqueIndex);
            CloseSelf();
        });
    }

    private void InitScreen()
    {
        // A null or empty needList builds no rows, but the margin text below is still set.
        if (m_Param.marketInfo.needList != null && m_Param.marketInfo.needList.Count > 0)
        {
            // Item mode makes one row per entry showing its id and num, so two entries give two
            // rows; the type of later entries is not checked.
            if (m_Param.marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Item)
            {
                foreach (var need in m_Param.marketInfo.needList)
                {
                    UIFangQiWeiTuoItemCtrl cellCtrl = GameObject.Instantiate(m_Ctrl.tuoItemCtrl, m_Ctrl.trans);
                    UIFangQiWeiTuoItemScreen cellScreen = new UIFangQiWeiTuoItemScreen(cellCtrl, null);
                    cellScreen.Init();
                    cellScreen.Updata(need.id, need.num);
                    cellCtrl.SetActiveEx(true);
                }
            }
            else if (m_Param.marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Pet)
            {
                // Pet mode builds a single row from the first entry's id, trans and level; any
                // further entries are not shown.
                UIFangQiWeiTuoItemCtrl cellCtrl = GameObject.Instantiate(m_Ctrl.tuoItemCtrl, m_Ctrl.trans);
                UIFangQiWeiTuoItemScreen cellScreen = new UIFangQiWeiTuoItemScreen(cellCtrl, null);
                cellScreen.Init();
                cellScreen.Updata(m_Param.marketInfo.needList[0].id, m_Param.marketInfo.needList[0].trans, m_Param.marketInfo.needList[0].level);
                cellCtrl.SetActiveEx(true);
            }
        }
        // Formats MarginValue in the MarginCurrecy currency; that value is narrowed to int before
        // the enum cast.
        m_Ctrl.txtBZJ.text = StringUtil.CurrecyToString((ECurrecyType)(int)m_Param.marketInfo.MarginCurrecy, m_Param.marketInfo.MarginValue, 24);
    }
}
