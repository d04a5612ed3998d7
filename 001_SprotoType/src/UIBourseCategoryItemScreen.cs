/*
 * Fills one cell of the category list from a config ID and a type. The cell shows either an item
 * icon or a pet head, each with its name. Clicking the cell broadcasts that ID, cast to int, over
 * OnClickBourseCategoryItem. Items whose only script is CommonRole also render a role model into
 * the raw image, keyed by the control's name. That model is hidden again when the cell is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
using SprotoType;
using Data;

public class UIBourseCategoryItemCtrl : UISubCtrlBase
{
    public Button btn;
    public CommonPetCtrl petCtrl;
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI _name;
    public RawImage raw;
}

public class UIBourseCategoryItemScreen : SubScreenBase
{
    private UIBourseCategoryItemCtrl m_Ctrl;

    public UIBourseCategoryItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
     : base(_ctrl, parameter)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseCategoryItemCtrl;
    }

    /// <summary>
    /// list is the config ID of the entry. type picks the lookup: Item reads the item table, and
    /// every other value reads the monster table.
    /// </summary>
    public void Updata(long list,int index,int type)
    {
        if (type == (int)ENewShopType.Item)
        {
            ItemDefine item= Common.m_Configs.GetItemByID(list);
            if (item != null)
            {
                UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
                itemScreen.UpdateItem(UITool.GetItemSprite(item.imageId));
                m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(item.ID);
                GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, true);
                GameObjectEx.SetActiveEx(m_Ctrl.petCtrl, false);
                // Only an item with exactly one script, where that script is CommonRole, shows a
                // model. Its arg[0] must parse as a long, since long.Parse throws otherwise, and
                // the parsed value is passed as the model ID.
                if (item.scripts.Count == 1 && item.scripts[0] == ItemScript.CommonRole)
                {
                    GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
                    Role role= Role.Instance;
                    long Id = long.Parse(item.arg[0]);
                    // Hiding first under the same key removes a model left from an earlier Updata
                    // of this reused cell before the new one is shown.
                    SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
                    SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(
                    m_Ctrl.name, m_Ctrl.raw, role.roleAttr.rawImageId, Id, 1L,
                     3L, role.roleAttr.useAruaId,
                     0, role.roleAttr.lightEffectId, true, 1.3f);
                }
                else
                {
                    GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
                }
            }
        }
        else
        {
            MonsterDefine monster= Common.m_Configs.GetMonsterByID(list);
            if (monster != null)
            {
                CommonPetScreen monsterScreen = new CommonPetScreen(m_Ctrl.petCtrl);
                monsterScreen.PetHeadImage(monster.imageId);
                m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monster.ID);
                GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, false);
                GameObjectEx.SetActiveEx(m_Ctrl.petCtrl, true);
            }
            // The raw image is hidden in the pet branch whether or not the monster is found.
            GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
        }

        // Clearing listeners first keeps a single click handler, because Updata runs again each
        // time the layout reuses the cell. The lambda captures list, so the broadcast carries this
        // call's ID.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnClickBourseCategoryItem.BroadcastMessage((int)list);
        });
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
    }
}
