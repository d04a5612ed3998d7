/*
 * Shows one requirement of a stage: an item to hand in or a pet to own. UpdateItem copies the
 * entry's fields, then shows either the item view or the pet view, hiding the other, and binds the
 * visible button to open item tips or the pet panel for that id. SetNum colours the
 * owned-versus-needed count and SetPetLevel checks the role's pets for a match; both set
 * hasEnough.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;
using Data;

public class UIMeiRiRenWuLeftItemScreen : SubScreenBase
{
    UIMeiRiRenWuLeftItemCtrl m_Ctrl;

    /// <summary>
    /// Copied from the entry on each update; the click handlers read itemId at click time, so they
    /// follow the latest entry shown.
    /// </summary>
    long itemId, needNum, trans, level, type;
    /// <summary>
    /// Set by SetNum and SetPetLevel when the requirement is met.
    /// </summary>
    bool hasEnough;

    public UIMeiRiRenWuLeftItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeiRiRenWuLeftItemCtrl;
    }

    /// <summary>
    /// 更新信息
    /// </summary>
    public void UpdateItem(newWtTaskInfothingInfo newWtTask, bool isDone)
    {
        itemId = newWtTask.id;
        needNum = newWtTask.num;
        trans = newWtTask.trans;
        level = newWtTask.level;
        type = newWtTask.type;
        // Any other type leaves the cell as it was, and so does an id with no config entry.
        if (type == (long)EWtaskMarketDonateType.EWTMDonate_Item)
        {
            ItemDefine cfg = Common.m_Configs.GetItemByID(itemId);
            if (cfg != null)
            {
                m_Ctrl.petCtrl.SetActiveEx(false);
                m_Ctrl.btnPet.SetActiveEx(false);
                // A new UICommonItemScreen wraps the shared item control on every update rather
                // than being kept between updates.
                UICommonItemScreen item = new UICommonItemScreen(m_Ctrl.itemCtrl);
                item.Init();
                item.UpdateItemById(itemId);
                SetNum();
                m_Ctrl.itemCtrl.SetActiveEx(true);
                // Cleared first because cells are reused and each update would otherwise add one
                // more handler.
                m_Ctrl.btnItem.onClick.RemoveAllListeners();
                m_Ctrl.btnItem.onClick.AddListener(() =>
                {
                    GameUIManager.Instance.OpenUI<UITipsItemSynthesisScreen>(new UITipsItemSynthesisScreenParameter((int)itemId, true, null));
                });
                m_Ctrl.btnItem.SetActiveEx(true);
                // A finished stage hides the tap button.
                m_Ctrl.btnItem.SetActiveEx(!isDone);
            }
        }
        else if (type == (long)EWtaskMarketDonateType.EWTMDonate_Pet)
        {
            // Pet requirements are judged against the role's owned pets rather than bag counts;
            // see SetPetLevel.
            MonsterDefine cfg = Common.m_Configs.GetMonsterByID(itemId);
            if (cfg != null)
            {
                m_Ctrl.itemCtrl.SetActiveEx(false);
                m_Ctrl.btnItem.SetActiveEx(false);
                CommonPetScreen item = new CommonPetScreen(m_Ctrl.petCtrl);
                item.Init();
                item.UpdatePet(itemId, 0, 0, true);
                SetPetLevel();
                m_Ctrl.petCtrl.SetActiveEx(true);
                m_Ctrl.btnPet.onClick.RemoveAllListeners();
                m_Ctrl.btnPet.onClick.AddListener(() =>
                {
                    GameUIManager.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Manual, (int)itemId));
                });
                m_Ctrl.btnPet.SetActiveEx(true);
                // As with items, the pet button ends up visible only while the stage is not done.
                m_Ctrl.btnPet.SetActiveEx(!isDone);
            }
        }
    }

    /// <summary>
    /// 物品数量
    /// </summary>
    private void SetNum()
    {
        // Resets the colour because SetPetLevel tints the same text red or green, and a reused
        // cell may have shown a pet before.
        m_Ctrl.txtNum.color = Color.white;
        int ownedCount =  Singleton<ItemLogic>.Instance.GetItemCount(itemId);
        // Short counts are red-tagged: owning 3 of 5 shows 3/5 with the 3 in red; owning 5 or more
        // shows it in green.
        if (ownedCount < needNum)
        {
            m_Ctrl.txtNum.text = string.Format("<color=#ff0000>{0}</color>/{1}", ownedCount, needNum);
            hasEnough = false;
        }
        else
        {
            m_Ctrl.txtNum.text = string.Format("<color=#36ff00>{0}</color>/{1}", ownedCount, needNum);
            hasEnough = true;
        }
    }
    /// <summary>
    /// 精灵境界
    /// </summary>
    private void SetPetLevel()
    {
        // hasEnough becomes true only for a pet with the same petId, the same trans and at least the
        // required level.
        hasEnough = false;
        // The text comes from message 31007 filled with trans and level; only its colour reports
        // success.
        m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(31007, new object[] { trans, level });
        Role m_Role = Singleton<Role>.Instance;
        if(m_Role.petInfos.Count > 0)
        {
            foreach (var item in m_Role.petInfos)
            {
                if(item.Value.petId == itemId && item.Value.trans == trans && item.Value.level >= level)
                {
                    m_Ctrl.txtNum.color = Color.green;
                    hasEnough = true;
                    break;
                }
            }
        }
        if (!hasEnough)
        {
            // Red covers both having no pets and having no matching pet.
            m_Ctrl.txtNum.color = Color.red;
        }
    }
}
