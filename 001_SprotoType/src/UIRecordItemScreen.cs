/*
 * Renders one trade record row: the traded good as either a pet or an item, the price with its
 * currency, and the time followed by a buy or sell label. The currency sub-screen is created once
 * in OnInit and reused by every Updata call, while pet and item screens are rebuilt per call.
 * UIRecordScreen passes the record, its type and its good flag into Updata.
 */
using UnityEngine;
public class UIRecordItemScreen : SubScreenBase
{
    private UIRecordItemCtrl m_Ctrl;
    private UISetCurrecyScreen currecyScreen;

    public UIRecordItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
    : base(_ctrl, parameter)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRecordItemCtrl;

        // The null check keeps a repeated init from creating a second currency sub-screen.
        if (currecyScreen == null)
        {
            currecyScreen = agy.CreateSubScreen<UISetCurrecyScreen>(m_Ctrl.setCurrecy);
        }
    }

    public void Updata(SprotoType.newshopRecordInfo newshopRecordInfo,int type,int good)
    {
        // Type 2 shows goodId as a pet and hides the item and role preview; any other type shows
        // it as an item.
        if (type == 2)
        {
            CommonPetScreen screen = new CommonPetScreen(m_Ctrl.petCtrl);
            screen.UpdatePet(newshopRecordInfo.goodId);
            m_Ctrl.itemCtrl.SetActiveEx(false);
            m_Ctrl.petCtrl.SetActiveEx(true);
            m_Ctrl.raw.SetActiveEx(false);
        }
        else
        {
            UICommonItemScreen screen = new UICommonItemScreen(m_Ctrl.itemCtrl);
            // goodNum is cast to int for the item screen's count.
            screen.UpdateItemById(newshopRecordInfo.goodId, (int)newshopRecordInfo.goodNum);
            m_Ctrl.itemCtrl.SetActiveEx(true);
            m_Ctrl.petCtrl.SetActiveEx(false);

            Data.ItemDefine itemConfig = Common.m_Configs.GetItemByID(newshopRecordInfo.goodId);
            // An item whose only script is CommonRole gets a role preview. arg[0] holds the skin's
            // image id.
            if (itemConfig.scripts.Count == 1 && itemConfig.scripts[0] == ItemScript.CommonRole)
            {
                m_Ctrl.raw.SetActiveEx(true);
                Role role = Role.Instance;
                // arg[0] must be numeric text; long.Parse throws on anything else.
                long rolerawImageId = long.Parse(itemConfig.arg[0]);

                // The preview keyed by the control's name is hidden first, so a reused cell drops
                // its previous role before the new one is drawn.
                SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
                SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(m_Ctrl.name, m_Ctrl.raw, role.roleAttr.rawImageId,
                        rolerawImageId, 1, 3, role.roleAttr.useAruaId, 0, role.roleAttr.lightEffectId, true, 1.3f, EUnityLayer.NewUiRole);
            }
            else
            {
                m_Ctrl.raw.SetActiveEx(false);
            }
        }

        // The numeric currency field is cast to ECurrecyType and the price is shown as plain text.
        currecyScreen.SetCurrecy((ECurrecyType)newshopRecordInfo.currency, newshopRecordInfo.price.ToString());

        // UIRecordScreen passes 1 for the buy tab and 2 for sell; 1 appends one language text in
        // white after the time, any other value a different one.
        if (good == 1)
        {
            m_Ctrl.txtData.text = string.Format("{0}<color=#ffffff>{1}</color>", TimeUtil.ConvertUnixTimeToString(newshopRecordInfo.time, false, false, false), LanguageUtil.GetLanguageMsgByID(20000000302L));

        }
        else
        {
            m_Ctrl.txtData.text = string.Format("{0}<color=#ffffff>{1}</color>", TimeUtil.ConvertUnixTimeToString(newshopRecordInfo.time, false, false, false), LanguageUtil.GetLanguageMsgByID(71290));
        }
    }
}
