/*
 * Renders one entry of the bounty log. The requirement area works like the market row (item cells
 * or a single pet), followed by reward, margin and date texts. A state label and result text then
 * come from a record stage read from DataManager. type 1 uses GetMyUpRecordStage with stages 0 to
 * 6; any other value uses GetMyDoRecordStage with stages 0 to 4. Any other stage number leaves
 * both texts as they were, so a reused row keeps the previous entry's state.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using SprotoType;

public class UIXuanShangLogItemScreen : SubScreenBase
{
    private UIXuanShangLogItemCtrl m_Ctrl;
    private WtaskMarketInfo wtaskMarket;

    public UIXuanShangLogItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = this.ctrl as UIXuanShangLogItemCtrl;
    }

    public void Updata(WtaskMarketInfo _wtaskMarket, int type)
    {
        // Stored for onUpdateCell, which reads needList by cell index.
        wtaskMarket = _wtaskMarket;

        if (wtaskMarket.needList != null && wtaskMarket.needList.Count > 0)
        {
            // 需求为物品
            if (wtaskMarket.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Item)
            {
                m_Ctrl.objPet.SetActive(false);
                // The cell type and callback are set on each item-type Updata, not once in OnInit.
                m_Ctrl.reuseLayout.cellScreenBase = typeof(UIXuanShangLogItemItemScreen);
                m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
                m_Ctrl.reuseLayout.cellCount = wtaskMarket.needList.Count;
                m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
                m_Ctrl.reuseLayout.SetActiveEx(true);
            }
            // 需求为妖灵
            else if (wtaskMarket.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Pet)
            {
                m_Ctrl.reuseLayout.SetActiveEx(false);
                CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
                petScreen.Init();
                petScreen.UpdatePet(wtaskMarket.needList[0].id, 0, 0);
                m_Ctrl.objPet.SetActive(true);
                // Same text id 31007 as the market row, filled with the pet's trans and level.
                m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, wtaskMarket.needList[0].trans, wtaskMarket.needList[0].level);
            }
        }

        m_Ctrl.txtBC.text = StringUtil.CurrecyToString((ECurrecyType)wtaskMarket.rewardCurrency, wtaskMarket.taxReward);
        m_Ctrl.txtBZJ.text = StringUtil.CurrecyToString((ECurrecyType)wtaskMarket.MarginCurrecy, wtaskMarket.MarginValue);
        // ddDate is converted as a Unix time with all three flags passed as false.
        m_Ctrl.txtSJ.text = TimeUtil.ConvertUnixTimeToString(wtaskMarket.ddDate, false, false, false);

        // type comes from the log screen's tab: 1 for published records, otherwise the accepted
        // records.
        if (type == 1)
        {
            int state = DataManager.Instance.GetMyUpRecordStage(wtaskMarket);
            switch (state)
            {
                case 0:
                    m_Ctrl.txtZT.text = $"<color=#DDBA00>{LanguageUtil.GetLanguageMsgByID(40000000036)}</color>";
                    m_Ctrl.txtAll.text = LanguageUtil.GetLanguageMsgByID(40000000037);
                    break;
                case 1:
                    m_Ctrl.txtZT.text = $"<color=#0AF000>{LanguageUtil.GetLanguageMsgByID(40000000042)}</color>";
                    // Shows realPrice with a minus prefix, labelled with the reward-currency
                    // sprite.
                    m_Ctrl.txtAll.text = CurrecyToString((ECurrecyType)wtaskMarket.rewardCurrency, "-", wtaskMarket.realPrice.ToString());
                    break;
                case 2:
                    m_Ctrl.txtZT.text = $"<color=#FF0000>{LanguageUtil.GetLanguageMsgByID(40000000038)}</color>";
                    m_Ctrl.txtAll.text = LanguageUtil.GetLanguageMsgByID(40000000037);
                    break;
                case 3:
                    m_Ctrl.txtZT.text = $"<color=#FFFFFF>{LanguageUtil.GetLanguageMsgByID(71125)}</color>";
                    // A non-negative lastGetPrice gets a plus sign. A negative value already
                    // carries its own minus, so no prefix is added: 5 shows +5 and -5 shows -5.
                    if (wtaskMarket.lastGetPrice >= 0)
                    {
                        m_Ctrl.txtAll.text = CurrecyToString((ECurrecyType)wtaskMarket.rewardCurrency, "+", wtaskMarket.lastGetPrice.ToString());
                    }
                    else
                    {
                        m_Ctrl.txtAll.text = CurrecyToString((ECurrecyType)wtaskMarket.rewardCurrency, "", wtaskMarket.lastGetPrice.ToString());
                    }
                    break;
                case 4:
                    m_Ctrl.txtZT.text = $"<color=#FF0000>{LanguageUtil.GetLanguageMsgByID(40000000039)}</color>";
                    m_Ctrl.txtAll.text = LanguageUtil.GetLanguageMsgByID(40000000037);
                    break;
                case 5:
                    m_Ctrl.txtZT.text = $"<color=#00FCFF>{LanguageUtil.GetLanguageMsgByID(40000000040)}</color>";
                    m_Ctrl.txtAll.text = LanguageUtil.GetLanguageMsgByID(40000000037);
                    break;
                case 6:
                    m_Ctrl.txtZT.text = $"<color=#FFDA0B>{LanguageUtil.GetLanguageMsgByID(40000000041)}</color>";
                    m_Ctrl.txtAll.text = LanguageUtil.GetLanguageMsgByID(40000000037);
                    break;
            }
        }
        else
        {
            // Accepted-record stages; their texts differ from the published table for the same
            // numbers.
            int state = DataManager.Instance.GetMyDoRecordStage(wtaskMarket);
            switch (state)
            {
                case 0:
                    m_Ctrl.txtZT.text = $"<color=#FFDA0B>{LanguageUtil.GetLanguageMsgByID(40000000041)}</color>";
                    m_Ctrl.txtAll.text = LanguageUtil.GetLanguageMsgByID(40000000037);
                    break;
                case 1:
                    m_Ctrl.txtZT.text = $"<color=#0AF000>{LanguageUtil.GetLanguageMsgByID(40000000042)}</color>";
                    // Shows reward plus margin as a gain; reward 100 with margin 20 gives +120,
                    // labelled with the reward-currency sprite.
                    m_Ctrl.txtAll.text = CurrecyToString((ECurrecyType)wtaskMarket.rewardCurrency, "+", (wtaskMarket.taxReward + wtaskMarket.MarginValue).ToString());
                    break;
                case 2:
                    m_Ctrl.txtZT.text = $"<color=#FF0000>{LanguageUtil.GetLanguageMsgByID(40000000044)}</color>";
                    // Stages 2 and 4 both show the margin as a loss, using the margin currency's
                    // sprite.
                    m_Ctrl.txtAll.text = CurrecyToString((ECurrecyType)wtaskMarket.MarginCurrecy, "-", wtaskMarket.MarginValue.ToString());
                    break;
                case 3:
                    m_Ctrl.txtZT.text = $"<color=#FFFFFF>{LanguageUtil.GetLanguageMsgByID(71125)}</color>";
                    if (wtaskMarket.lastGetPrice >= 0)
                    {
                        m_Ctrl.txtAll.text = CurrecyToString((ECurrecyType)wtaskMarket.rewardCurrency, "+", wtaskMarket.lastGetPrice.ToString());
                    }
                    else
                    {
                        m_Ctrl.txtAll.text = CurrecyToString((ECurrecyType)wtaskMarket.rewardCurrency, "", wtaskMarket.lastGetPrice.ToString());
                    }
                    break;
                case 4:
                    m_Ctrl.txtZT.text = $"<color=#FF0000>{LanguageUtil.GetLanguageMsgByID(40000000043)}</color>";
                    m_Ctrl.txtAll.text = CurrecyToString((ECurrecyType)wtaskMarket.MarginCurrecy, "-", wtaskMarket.MarginValue.ToString());
                    break;
            }
        }
    }

    /// <summary>
    /// Called per cell with index from 0 to needList.Count - 1.
    /// </summary>
    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIXuanShangLogItemItemScreen).Updata(wtaskMarket.needList[index]);
    }

    /// <summary>
    /// Builds a TextMeshPro sprite tag for the currency, followed by the sign text and the amount.
    /// For example, Stone with "+" and "50" gives the stone sprite, then +50. A currency type not
    /// listed returns null.
    /// </summary>
    private string CurrecyToString(ECurrecyType type, string str, string amount)
    {
        switch (type)
        {
            case ECurrecyType.Stone:
                return $"<sprite name=stone>{str}{amount}";
            case ECurrecyType.Diamond:
                return $"<sprite name=denar>{str}{amount}";
            case ECurrecyType.Medal:
                return $"<sprite name=lockDenar>{str}{amount}";
            case ECurrecyType.OnLine:
                return $"<sprite name=gold>{str}{amount}";
            case ECurrecyType.Active:
                return $"<sprite name=active>{str}{amount}";
            case ECurrecyType.Score:
                return $"<sprite name=score>{str}{amount}";
        }
        return null;
    }
}
