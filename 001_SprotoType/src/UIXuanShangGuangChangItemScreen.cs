/*
 * Renders one bounty-market entry. The first requirement's type decides the layout: either a
 * reusable list of item cells or a single pet with its level text. Reward, margin and finish-time
 * texts are filled in either case. OnInit wires the accept button to open UIJieShouWeiTuoScreen
 * with the entry last passed to Updata, and starts the item layout empty. The cell callback reads
 * marketInfo.needList, so Updata stores marketInfo before calling Rebuild.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using SprotoType;

public class UIXuanShangGuangChangItemScreen : SubScreenBase
{
    private UIXuanShangGuangChangItemCtrl m_Ctrl;
    /// <summary>
    /// Last entry given to Updata; both the accept button and the cell callback read it.
    /// </summary>
    private WtaskMarketInfo marketInfo;

    public UIXuanShangGuangChangItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = this.ctrl as UIXuanShangGuangChangItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        // The lambda reads marketInfo at click time, so the button follows the current entry even
        // after the row is reused.
        m_Ctrl.btn.onClick.AddListener(() => {
            GameUIManager.Instance.OpenUI<UIJieShouWeiTuoScreen>(new UIJieShouWeiTuoScreenParameter(marketInfo), true);
        });
        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIXuanShangGuangChangItemItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    public void Updata(WtaskMarketInfo _marketInfo)
    {
        marketInfo = _marketInfo;

        // Only needList[0].type picks the view. A null or empty list leaves both views as they
        // were, and only the texts below change.
        if(marketInfo.needList != null && marketInfo.needList.Count > 0)
        {
            // 需求为物品
            if(marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Item)
            {
                m_Ctrl.objPet.SetActive(false);
                // One cell per requirement; each cell shows its entry as an item through
                // onUpdateCell.
                m_Ctrl.reuseLayout.cellCount = marketInfo.needList.Count;
                m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
                m_Ctrl.reuseLayout.SetActiveEx(true);
            }
            // 需求为妖灵
            else if (marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Pet)
            {
                m_Ctrl.reuseLayout.SetActiveEx(false);
                CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
                petScreen.Init();
                petScreen.UpdatePet(marketInfo.needList[0].id, 0, 0);
                m_Ctrl.objPet.SetActive(true);
                // Text id 31007 is formatted with the required pet's trans and level values.
                m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(31007, marketInfo.needList[0].trans, marketInfo.needList[0].level);
            }
        }

        m_Ctrl.txtHuoBi.text = StringUtil.CurrecyToString((ECurrecyType)marketInfo.rewardCurrency, marketInfo.taxReward);
        m_Ctrl.txtbZj.text = StringUtil.CurrecyToString((ECurrecyType)marketInfo.MarginCurrecy, marketInfo.MarginValue);
        m_Ctrl.txtSj.text = StringUtil.SetTime(marketInfo.finishTime);
    }

    /// <summary>
    /// Called by the layout for each visible cell; index runs from 0 to needList.Count - 1.
    /// </summary>
    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIXuanShangGuangChangItemItemScreen).Updata(marketInfo.needList[index]);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

}
