/*
 * Fills one daily sign-in reward cell and handles its claim button. UpdateItem takes a 1-based day
 * index and compares it with the role's claimed count, times. Days up to times show as claimed,
 * day times + 1 is the next one to claim, and later days stay plain. OnClickBtn repeats these
 * checks before it sends the claim request.
 */
using SprotoType;
using Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class UISigninItemScreen : SubScreenBase
{
    private UISigninItemCtrl m_Ctrl;

    private int index;

    private Role role = Singleton<Role>.Instance;
    public UISigninItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISigninItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    public void UpdateItem(activityrequireInfo info, int _index)
    {
        // Stored for OnClickBtn, which sends this index in the claim request.
        index = _index;
        m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70264, index);
        UICommonItemScreen ItemScreen = new UICommonItemScreen(m_Ctrl.CommonItem);
        // A positive itemId means an item reward; otherwise the currency type and amount are
        // shown.
        if(info.itemId > 0)
        {
            ItemScreen.UpdateItemById(info.itemId, info.itemNum);
        }
        else
        {
            ItemScreen.UpdateItemByType(info.currencyType, info.currencyValue);
        }
        ItemScreen.m_Ctrl.imgIcon.SetNativeSize();
        m_Ctrl.imgReceive.SetActiveEx(role.roleAttr.everyDayReward.times >= index);
        m_Ctrl.imgMask.SetActiveEx(role.roleAttr.everyDayReward.times >= index);
        m_Ctrl.btn.SetActiveEx(role.roleAttr.everyDayReward.times < index);
        m_Ctrl.effect.SetActive(false);
        // Example: with times = 3, days 1 to 3 show the claimed mask, day 4 takes this branch, and
        // days 5 onward only show the button. If the stored day equals today's day of the month,
        // title 70551 shows without the effect; otherwise title 70263 shows and the effect is
        // turned on.
        if(role.roleAttr.everyDayReward.times + 1 == index)
        {
            int day = Timer.ConvertUnixTimeToDateTime(Role.serverTime).Day;
            if(role.roleAttr.everyDayReward.day == day)
            {
                m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70551);
            }
            else
            {
                m_Ctrl.txtTitle.text = LanguageUtil.GetLanguageMsgByID(70263);
                m_Ctrl.effect.SetActive(true);
            }
            m_Ctrl.txtTitle.GetComponent<TMPConfig>().textColor = ETextColor.C16;
            m_Ctrl.txtTitle.GetComponent<TMPConfig>().textSize = ETextSize.S3;
            m_Ctrl.txtTitle.GetComponent<TMPConfig>().outLine = ETextOutLine.O4;
        }
        else
        {
            m_Ctrl.txtTitle.GetComponent<TMPConfig>().textColor = ETextColor.C1;
            m_Ctrl.txtTitle.GetComponent<TMPConfig>().textSize = ETextSize.S3;
            m_Ctrl.txtTitle.GetComponent<TMPConfig>().outLine = ETextOutLine.None;
        }
        m_Ctrl.txtTitle.GetComponent<TMPConfig>().NewApp();

    }

    private void OnClickBtn()
    {
        // Compares the day of the month only, as UpdateItem does. A matching stored day gives tip
        // 30733, and any index other than times + 1 gives tip 31664; only when both checks pass is
        // the request sent.
        int day = Timer.ConvertUnixTimeToDateTime(Role.serverTime).Day;
        if(role.roleAttr.everyDayReward.day == day)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(30733), true);
            return;
        }
        if(role.roleAttr.everyDayReward.times + 1 != index)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31664), true);
            return;
        }
        ClientSendProtocolMsg.SendRoleEveryDayReward(index, 0);
    }
}
