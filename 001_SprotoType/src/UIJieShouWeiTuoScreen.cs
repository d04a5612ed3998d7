/*
 * Shows a market task offer that the player can accept. After loading, it swaps nine background
 * sprites. On init, it lists the required items or a single pet, fills the reward, time and margin
 * texts, and wires the close and accept buttons. Accepting calls DataManager.GetCurrency with the
 * margin currency and amount; if that returns true, it sends the market-info request with the
 * offer's unique index and closes, and otherwise it shows a tip. OnLoadSuccessed sets m_Ctrl,
 * which OnInit and everything after it rely on, so loading must finish before init.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UIJieShouWeiTuoScreen : ScreenBase {
    UIJieShouWeiTuoCtrl m_Ctrl;
    UIJieShouWeiTuoScreenParameter m_Param;
    public UIJieShouWeiTuoScreen(ScreenParameter parameter) : base("UIJieShouWeiTuo", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIJieShouWeiTuoCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Each slot in huanPi.images gets a fixed sprite, by index, from a named atlas bundle, so the
    /// prefab must hold at least nine image entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
          UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
            UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
           UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
          UIAtlasManager.Instance.GetABName("uispr_reward "), "img_paihangbang_zhuangsh2");

        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
        UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");

        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
        UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
        UIAtlasManager.Instance.GetABName("uispr_reward "), "img_beibao-wuping");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
        UIAtlasManager.Instance.GetABName("uispr_reward "), "img_paihangbang_zhuangsh2");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
        UIAtlasManager.Instance.GetABName("uispr_public"), "btn_131_1");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIJieShouWeiTuoScreenParameter;
        // The template entry stays hidden so that only the clones made in InitScreen appear, each
        // one switched on after it is filled.
        m_Ctrl.tuoItemCtrl.SetActiveEx(false);
        InitEvent();
        InitScreen();
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnJS.onClick.AddListener(()=> {
            // The margin type is stored as a number and cast through int to ECurrecyType before
            // the check.
            if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)(int)m_Param.marketInfo.MarginCurrecy, m_Param.marketInfo.MarginValue))
            {
                ClientSendProtocolMsg.SendGetWtaskMarketInfo(m_Param.marketInfo.uniqueIndex);
                CloseSelf();
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
            }
        } );
    }

    void InitScreen()
    {
        // The type of the first need decides the layout. An item need clones one entry per list
        // element, while a pet need clones a single entry from element zero only. A null or empty
        // list shows no entries.
        if (m_Param.marketInfo.needList != null && m_Param.marketInfo.needList.Count > 0)
        {
            if (m_Param.marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Item)
            {
                foreach (SprotoType.newWtTaskInfothingInfo item in m_Param.marketInfo.needList)
                {
                    UIJieShouWeiTuoItemCtrl itemCtrl = MonoBehaviour.Instantiate(m_Ctrl.tuoItemCtrl, m_Ctrl.trans);
                    UIJieShouWeiTuoItemScreen itemScreen = new UIJieShouWeiTuoItemScreen(itemCtrl, null);
                    itemScreen.Init();
                    itemScreen.Updata(item.id, item.num);
                    itemCtrl.SetActiveEx(true);
                }

            }else if(m_Param.marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Pet)
            {
                UIJieShouWeiTuoItemCtrl itemCtrl = MonoBehaviour.Instantiate(m_Ctrl.tuoItemCtrl, m_Ctrl.trans);
                UIJieShouWeiTuoItemScreen itemScreen = new UIJieShouWeiTuoItemScreen(itemCtrl,null);
                itemScreen.Init();
                itemScreen.Updata(m_Param.marketInfo.needList[0].id, m_Param.marketInfo.needList[0].trans, m_Param.marketInfo.needList[0].level);
                itemCtrl.SetActiveEx(true);

            }
        }

        // The reward pairs rewardCurrency with taxReward, and the margin pairs MarginCurrecy with
        // MarginValue, each cast to ECurrecyType for formatting.
        m_Ctrl.txtBC.text = StringUtil.CurrecyToString((ECurrecyType)(int)m_Param.marketInfo.rewardCurrency, m_Param.marketInfo.taxReward);
        m_Ctrl.txtSJ.text = StringUtil.SetTime(m_Param.marketInfo.finishTime);
        m_Ctrl.txtBZJ.text = StringUtil.CurrecyToString((ECurrecyType)(int)m_Param.marketInfo.MarginCurrecy, m_Param.marketInfo.MarginValue);
    }
}
