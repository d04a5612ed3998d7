/*
 * Draws one ingredient cell of the synthesis dialog. Updata shows either an item with its
 * owned-versus-needed text or a currency amount coloured by whether the singleton Role can pay it.
 * It then fits the icon into 80 by 80.
 */
using SprotoType;
using Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class UITipsItemSynthesisItemScreen : SubScreenBase
{
    private UITipsItemSynthesisItemCtrl m_Ctrl;

    private Role role = Singleton<Role>.Instance;

    public UITipsItemSynthesisItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITipsItemSynthesisItemCtrl;
    }

    public void Updata(ItemBookInfo info)
    {
        UICommonItemScreen ItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
        ItemScreen.Init();
        if(info.itemId > 0)
        {
            ItemScreen.UpdateItemById(info.itemId, info.itemNum);
            m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum(info.itemId, info.itemNum);
        }
        else
        {
            ItemScreen.UpdateItemByType((activityrequirecurrencyEnumA)info.currencyType, info.currencyValue);
            // Green when Currency returns true and red otherwise. For example, a stone balance of
            // 50 against a cost of 80 wraps 80 in the red tag.
            m_Ctrl.txtNum.text = string.Format("{0}{1}</color>", Currency(info.currencyType, info.currencyValue) ? "<color=#2bff00>" : "<color=#d20607>", info.currencyValue);

        }
        UITool.SetImageSize(ItemScreen.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(80, 80));

    }


    /// <summary>
    /// Returns false only when one of the four listed balances is below cost; any other currency
    /// type counts as affordable.
    /// </summary>
    private bool Currency(ItemBookInfoEnumA _type, int cost)
    {
        switch(_type)
        {
            case ItemBookInfoEnumA.stone:
                if(role.roleAttr.stone < cost)
                {
                    return false;
                }
                break;
            case ItemBookInfoEnumA.denar:
                if(role.roleAttr.denar < cost)
                {
                    return false;
                }
                break;
            case ItemBookInfoEnumA.gold:
                if(role.roleAttr.gold < cost)
                {
                    return false;
                }
                break;
            case ItemBookInfoEnumA.lockdenar:
                if(role.roleAttr.lockDenar < cost)
                {
                    return false;
                }
                break;
        }
        return true;
    }
}
