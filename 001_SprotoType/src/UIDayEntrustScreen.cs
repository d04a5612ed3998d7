/*
 * Shows the daily commission panel from the role's task count, task id list and task type. OnInit
 * fills the reward items and texts, registers events, then calls InitScreen with the role's stored
 * data. Each Role_RandTask reply calls InitScreen again with the server's values. InitScreen picks
 * the running or finished view against the configured maximum and lists the required items or pet.
 * When no task is held but some are done, it requests the next task itself. The join, exit and
 * accept buttons send IN, OUT and JOIN task requests.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Data;
using SprotoType;

public class UIDayEntrustScreen : SubScreenBase
{
    private UIDayEntrustCtrl m_Ctrl;
    /// <summary>
    /// Holds the pet id and level last reported by the pet click event. OnClickJoin requires the
    /// selected pet to match this id, and InitScreen resets the id to 0.
    /// </summary>
    private long petIndex = 0;
    private long petLevel = 0;
    private long indexId;
    private List<long> randTaskId;
    private long randTaskType;
    /// <summary>
    /// Stays false until the first InitScreen finishes, so the roll tips never show on the opening
    /// draw.
    /// </summary>
    private bool first;
    private Role role = Role.Instance;
    private bool isOk = true;
    private ActivityDefine activityData = Common.m_Configs.GetActivityByID(3);
    
    public UIDayEntrustScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIDayEntrustCtrl;

        // This image is a template that OnAcceptItem clones, so the template itself stays hidden.
        m_Ctrl.img.SetActiveEx(false);
        m_Ctrl.Content.cellScreenBase = typeof(UIActivityDayEntrustScreen);
        m_Ctrl.Content.onUpdateCell += this.OnUpdateCell;
        m_Ctrl.Content.cellCount = 0;

        var config = Common.m_Configs.GetActivityByID(3);

        // The start reward item is filled only when no task is held; the other item always shows
        // the same second reward entry.
        if (role.roleAttr.randTaskId.Count == 0)
        {
            UICommonItemScreen start = new UICommonItemScreen(m_Ctrl.award);
            start.Init();
            start.UpdateItemById(config.reward[1].extraItemId, config.reward[1].extraItemNum);
        }

        UICommonItemScreen end = new UICommonItemScreen(m_Ctrl.CommonItem);
        end.Init();
        end.UpdateItemById(config.reward[1].extraItemId, config.reward[1].extraItemNum);

        m_Ctrl.txtEnd.text = LanguageUtil.GetLanguageMsgByID(70889);

        // The third reward entry is shown as a currency amount.
        m_Ctrl.txtJianli.text = LanguageUtil.GetLanguageMsgByID(80071, StringUtil.CurrecyToString((ECurrecyType)config.reward[2].currencyType, config.reward[2].currencyValue));

        InitEvent();

        InitScreen(role.roleAttr.randTaskTimes, role.roleAttr.randTaskId, role.roleAttr.randTaskType, true);
    }

    private void InitEvent()
    {
        EventManager.OnClickPet.AddEventListener(this.OnClickPet);

        MessageRoute.Reg(typeof(Item_ItemInfo.request), this.ItemInfoResponse);

        EventManager.RegSprotoEvent<Role_RandTask.response>(this.OnRandTask);

        m_Ctrl.btnJoin.onClick.AddListener(OnClickJoin);

        m_Ctrl.btnExit.onClick.AddListener(OnClickExit);

        m_Ctrl.btnAccept.onClick.AddListener(OnClickAccept);
    }

    private void InitScreen(long _indexId, List<long> _randTaskId, long _randTaskType, bool isShow)
    {
        indexId = _indexId;
        randTaskId = _randTaskId;
        randTaskType = _randTaskType;

        // The exit button's visibility follows the UI config entry when one exists and keeps its
        // current state otherwise.
        var showInfo = Common.m_Configs.GetUiManagerByID("WTaskOneKeyBtn");
        if (showInfo != null)
            m_Ctrl.btnExit.SetActiveEx(showInfo.showFlg);

        petIndex = 0;

        // Tip 70744 needs a count other than -1 that is below the role's stored count, a visible
        // panel and an earlier draw.
        if (_indexId != -1 && _indexId < role.roleAttr.randTaskTimes && m_Ctrl.gameObject.activeSelf && first)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70744));
        }

        // A maxNum of 0 sends every non-negative count into the finished branch.
        int maxNum = this.RandTaskGetMaxNum();

        if (_indexId < maxNum)
        {
            // isShow is true only from OnInit, so server replies never reopen the start view.
            m_Ctrl.Start.SetActive(_randTaskId.Count == 0 && isShow);
            m_Ctrl.endTask.SetActive(false);
            m_Ctrl.haveTask.SetActive(true);
            m_Ctrl.Run.SetActive(_randTaskId.Count > 0);
            // Pads the count to two digits, so 3 of 10 reads 03/10 with the first part in red.
            var progress = string.Format("{0:00}", _indexId);
            m_Ctrl.txtProgress.text = string.Format("<color=#d20607>{0}</color>/{1}", progress, maxNum);

            // With tasks held, the list is built. With none held but at least one done, the next
            // task is requested without a click.
            if (_randTaskId.Count > 0)
                this.OnAcceptItem();

            else if (_indexId > 0)
                this.OnClickAccept();

            first = true;
        }
        else
        {
            m_Ctrl.Start.SetActive(false);
            m_Ctrl.btnJoin.SetActiveEx(false);
            m_Ctrl.btnExit.SetActiveEx(false);
            m_Ctrl.Run.SetActive(true);
            m_Ctrl.endTask.SetActive(true);
            m_Ctrl.haveTask.SetActive(false);
            m_Ctrl.txtEnd.text = "<color=#2bff00>" + LanguageUtil.GetLanguageMsgByID(70889);
            m_Ctrl.txtProgress.text = string.Format("<color=#2bff00>{0}</color>/{1}", role.roleAttr.randTaskTimes, maxNum);
            m_Ctrl.txtJianli.SetActiveEx(false);
            EventManager.OnWeiTuo.BroadcastMessage(new List<long>(), m_Ctrl.Content.transform);

            // Tip 70745 follows the same visible-panel and earlier-draw rule as tip 70744.
            if (m_Ctrl.gameObject.activeSelf && first)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70745));
            }
            first = true;
        }
    }

    private void OnUpdateCell(SubScreenBase screenBase, int index)
    {
        UIActivityDayEntrustScreen screen = screenBase as UIActivityDayEntrustScreen;
        // Cells past the end of the id list, and ids of 0 or less, are left untouched.
        if (randTaskId.Count > index)
        {
            long id = randTaskId[index];

            if (id > 0)
            {
                // For item tasks each id is an item. Otherwise ids come in pairs and only cell 0
                // is filled, from entries 0 and 1.
                if (randTaskType == (long)EDayEntrust.ITEM)
                {
                    screen.UpdateItem(id);
                }
                else
                {
                    if (index == 0)
                    {
                        screen.UpdatePet(id, randTaskId[index + 1], role);
                    }
                }
            }
        }
    }

    private void OnAcceptItem()
    {
        if (randTaskId.Count > 0)
        {
            if (randTaskType == (long)EDayEntrust.ITEM)
            {
                m_Ctrl.Content.cellCount = randTaskId.Count;
                EventManager.OnWeiTuo.BroadcastMessage(randTaskId, m_Ctrl.Content.transform);
                for (int i = 0; i < randTaskId.Count; i++)
                {
                    UnityEngine.Sprite sprites;
                    // Each item gets a cloned icon under trans, placed at the list's x and 10
                    // units lower per index: the third icon (i = 2) sits 20 units below.
                    Image img = GameObject.Instantiate<Image>(m_Ctrl.img, m_Ctrl.trans);
                    ItemDefine item = Common.m_Configs.GetItemByID(randTaskId[i]);
                    sprites = UITool.GetItemSprite(item.imageId);
                    img.sprite = sprites;
                    img.transform.position = new Vector3(m_Ctrl.Content.transform.position.x, m_Ctrl.Content.transform.position.y - i * 10, m_Ctrl.Content.transform.position.z);
                    EventManager.OnWeiTuoImg.BroadcastMessage(img);
                }
            }
            else
            {
                // Pet task ids are pairs, so 2 ids make one cell.
                m_Ctrl.Content.cellCount = randTaskId.Count / 2;
                EventManager.OnWeiTuo.BroadcastMessage(new List<long>(), m_Ctrl.Content.transform);
            }
        }
        else
        {
            m_Ctrl.Content.cellCount = 0;
            EventManager.OnWeiTuo.BroadcastMessage(new List<long>(), m_Ctrl.Content.transform);
        }
        m_Ctrl.Content.Rebuild(true, false, false);
    }

    private void OnClickJoin()
    {
        if (randTaskType == (long)EDayEntrust.ITEM)
        {
            isOk = true;
            // Join needs every cell to report hasEnough. An empty cell list passes.
            foreach (var screen in m_Ctrl.Content.subScreenList)
            {
                if (!(screen as UIActivityDayEntrustScreen).hasEnough)
                {
                    isOk = false;
                    break;
                }
            }
            if (isOk)
            {
                ClientSendProtocolMsg.SendRoleRandTask((long)ERandTask.IN, 0, 0);
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70583));
            }
        }
        else
        {
            // Only the pet from the last click event is offered as used. The callback sends IN
            // with the chosen slot only when the returned id matches that pet and the pet at that
            // slot meets the stored level. It shows tip 71102 when the level check fails and does
            // nothing for any other id.
            List<long> used = new List<long>();
            used.Add(petIndex);

            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam((petId, selectIndex, IsOpenDepot) =>
            {
                if (petId > 0 && petIndex == petId)
                {
                    PetInfo pet = role.petInfos[selectIndex];
                    if(pet != null && pet.level >= petLevel)
                    {
                        ClientSendProtocolMsg.SendRoleRandTask((long)ERandTask.IN, selectIndex, 0);
                    }
                    else
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71102));
                }
            }, used));
        }
    }

    private void OnClickExit()
    {
        // Leaving costs randTaskCost denar. The confirm dialog opens only when the role holds at
        // least that much, and OUT is sent only on OK.
        if (role.roleAttr.denar >= Common.m_Configs.GetConfig().randTaskCost)
        {
            string language = LanguageUtil.GetLanguageMsgByID(31939, Common.m_Configs.GetConfig().randTaskCost);

            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(language, (result) =>
            {
                if (result == EResult.OK)
                {
                    ClientSendProtocolMsg.SendRoleRandTask((long)ERandTask.OUT, 0, 0);
                }
            }));
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70584));
        }
    }

    private void OnClickAccept()
    {
        ClientSendProtocolMsg.SendRoleRandTask((long)ERandTask.JOIN, 0, 0);
    }

    private int RandTaskGetMaxNum()
    {
        // Returns the maxRoleNum of the first reward with a positive value, or 0: values [0, 10,
        // 5] give 10.
        if (activityData.reward.Count == 0)
            return 0;

        foreach (activityrequireInfo reward in activityData.reward)
        {
            if (reward.maxRoleNum > 0)
                return reward.maxRoleNum;
        }

        return 0;
    }

    private void OnClickPet(long _petId, long _petLevel)
    {
        petIndex = _petId;
        petLevel = _petLevel;
    }

    private void OnRandTask(Role_RandTask.response response)
    {
        // Keeps the reply's values as the screen state, then redraws with isShow false.
        indexId = (int)response.randTaskTimes;
        randTaskId = response.randTaskId;
        randTaskType = response.randTaskType;
        InitScreen(indexId, randTaskId, randTaskType, false);
    }

    private void ItemInfoResponse(MessageRouteArg arg)
    {
        // Any item info message rebuilds the cell list.
        m_Ctrl.Content.Rebuild(true, false, false);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Item_ItemInfo.request), this.ItemInfoResponse);
        EventManager.UnRegSprotoEvent<Role_RandTask.response>(this.OnRandTask);
        EventManager.OnClickPet.RemoveListener(this.OnClickPet);
    }
}
