/*
 * Drives one task cell. Updata shows the cell's number and what the task needs: either a row of
 * required items cloned from a hidden template, or one pet with its required level and whether the
 * player's pets meet it. Clicking the cell toggles a tick. Each cell listens to OnFaBuXuanShang,
 * and when that event fires, a ticked cell sends an upload request for its task with the event's
 * three values, so one event can publish every ticked task. The listener is added in OnInit and
 * removed in OnDestroy.
 */
using System;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIFaBuXuanShangItemScreen : SubScreenBase
{
    private UIFaBuXuanShangItemCtrl m_Ctrl;
    private newWtTaskInfo newWt;
    /// <summary>
    /// Position key from the screen's filtered list, and the label shows it plus one.
    /// </summary>
    private long index;
    /// <summary>
    /// The tick is held by this cell; Updata clears it when the cell is rebound to another task.
    /// </summary>
    private bool isGou;

    public UIFaBuXuanShangItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFaBuXuanShangItemCtrl;
        // itemItemCtrl is only a template for cloning, so it stays hidden and each clone is
        // activated instead.
        m_Ctrl.imgGou.SetActiveEx(false);
        m_Ctrl.itemItemCtrl.SetActiveEx(false);

        // Removing first keeps a re-initialized cell from sending the upload twice for one event.
        EventManager.OnFaBuXuanShang.RemoveListener(OnFaBuXuanShang);
        EventManager.OnFaBuXuanShang.AddEventListener(OnFaBuXuanShang);

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            isGou = !isGou;
            m_Ctrl.imgGou.SetActiveEx(isGou);
        });
    }

    public void Updata(newWtTaskInfo _newWt, long _index)
    {
        // newWt is null on the first bind. Rebinding the same uniqueIndex, as after a layout
        // rebuild, keeps the tick.
        if (newWt == null || !Equals(newWt.uniqueIndex, _newWt.uniqueIndex))
        {
            isGou = false;
        }

        newWt = _newWt;
        index = _index;
        // Index 0 is shown as NumberToChinese(1), so cells are numbered from one upward.
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(40000000023L, StringUtil.NumberToChinese((int)index + 1));
        if (newWt.needList != null && newWt.needList.Count > 0)
        {
            // Only the first need entry's type chooses the display. With the item type every entry
            // becomes a slot, and with the pet type only entry zero is shown.
            if (newWt.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Item)
            {
                m_Ctrl.objPet.SetActive(false);
                // Cells are reused, so slots from the previous binding are removed before new ones
                // are cloned.
                m_Ctrl.trans.DelChildren();
                foreach (var id in newWt.needList)
                {
                    var itemItemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemItemCtrl, m_Ctrl.trans);
                    var itemScreen = new UIFaBuXuanShangItemItemScreen(itemItemCtrl);
                    itemScreen.Init();
                    itemScreen.Updata(id.id, id.num);
                    itemItemCtrl.SetActiveEx(true);
                }

                m_Ctrl.trans.SetActiveEx(true);
            }
            else if (newWt.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Pet)
            {
                m_Ctrl.trans.SetActiveEx(false);
                var _screen = new CommonPetScreen(m_Ctrl.petCtrl);
                _screen.Init();
                _screen.UpdatePet(newWt.needList[0].id, 0, 0, true);

                // SetPetLevel writes txtNum and its colour. The text is then replaced with a count
                // markup whose colour follows the returned result.
                if (!SetPetLevel(newWt.needList[0].id, newWt.needList[0].trans, newWt.needList[0].level))
                {
                    m_Ctrl.txtNum.text = $"<color=#ff0000>{0}</color>/{1}";
                }
                else
                {
                    m_Ctrl.txtNum.text = $"<color=#36ff00>{0}</color>/{1}";
                }

                m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007L, newWt.needList[0].trans,
                    newWt.needList[0].level);
                m_Ctrl.objPet.SetActive(true);
            }
        }

        m_Ctrl.imgGou.SetActiveEx(isGou);
    }

    /// <summary>
    /// Returns true at the first owned pet with the same petId, the same trans and at least the
    /// required level. For example, when trans 2 level 10 is needed, a pet at trans 2 level 12
    /// passes, but one at trans 3 level 20 does not. Sets txtNum green on a match and red
    /// otherwise.
    /// </summary>
    private bool SetPetLevel(long id, long trans, long level)
    {
        bool isOk = false;
        m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(31007L, trans, level);
        var role = Singleton<Role>.Instance;
        if (role.petInfos.Count > 0)
        {
            foreach (var pair in role.petInfos)
            {
                if (pair.Value.petId == id && pair.Value.trans == trans && pair.Value.level >= level)
                {
                    m_Ctrl.txtNum.color = Color.green;
                    isOk = true;
                    break;
                }
            }
        }

        if (!isOk)
        {
            m_Ctrl.txtNum.color = Color.red;
        }

        return isOk;
    }

    private void OnFaBuXuanShang(long realPrice, long rewardCurrency, long finishTime)
    {
        if (isGou)
        {
            // newWt is the task bound by the last Updata, and the three values are passed on from
            // the event unchanged.
            ClientSendProtocolMsg.SendUploadWtaskMarket(newWt.uniqueIndex, realPrice, rewardCurrency, finishTime);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnFaBuXuanShang.RemoveListener(OnFaBuXuanShang);
    }
}
