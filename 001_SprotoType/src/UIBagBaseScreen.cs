/*
 * Runs the role panel inside the bag: name, level, 3D portrait, base-info sub-screen and equipment
 * slots. It also handles the function buttons of an item's detail view. OnInit subscribes to two
 * EventManager events and draws the panel, but drawing waits until SetRole supplies a role. Item
 * actions first check the role's status. Then they either send a protocol message straight away or
 * open a selection, count or confirm window whose callback sends it. OnDestroy removes both
 * listeners and hides the portrait, which is keyed by the ctrl's name.
 */
using System.Collections.Generic;
using Data;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using SprotoType;

public class UIBagBaseScreen : SubScreenBase
{
    private UIBagBaseCtrl m_Ctrl;
    /// <summary>
    /// Stays null until SetRole is called. Every item handler reads role.roleAttr, so events
    /// arriving before then find no role.
    /// </summary>
    private Role role;
    private UIRoleResult uiRoleResult;
    private UIRoleBaseInfoScreen roleBaseInfoScreen;

    /// <summary>
    /// Setup happens in OnInit, which the base class drives; the constructor only forwards its
    /// arguments.
    /// </summary>
    public UIBagBaseScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIBagBaseCtrl)ctrl;
        InitEvent();
        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the listeners added in InitEvent so this screen stops receiving events after it
        // is destroyed.
        EventManager.OnClickItemDetailsFunc.RemoveListener(OnClickItemDetailsFunc);
        EventManager.OnItemInfo.RemoveListener(OnItemInfo);
        // Hides the portrait shown by InitRoleShow, using the same ctrl-name key.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
    }

    private void InitEvent()
    {
        EventManager.OnClickItemDetailsFunc.AddEventListener(OnClickItemDetailsFunc);
        EventManager.OnItemInfo.AddEventListener(OnItemInfo);
    }

    /// <summary>
    /// Refreshes equipment and level only when the update is for the role shown here. Item events
    /// for other roles are ignored.
    /// </summary>
    private void OnItemInfo(long rid)
    {
        if(role.roleAttr.rid == rid)
        {
            InitEquip();
            m_Ctrl.txtLev.text = StringUtil.GetRoleLevel(role.roleAttr);
        }
    }

    /// <summary>
    /// Handles a function button from an item's detail view. funcId picks the action and itemIndex
    /// names the bag slot the action is sent for. Fixed ids are handled here: 1000, 1065, 1005 and
    /// 1006. 1029 and 1030 do nothing. Ids that Special recognises open their own windows. Any
    /// other id is looked up as an item script config, which decides whether a pet, item or
    /// dig-navigation window is needed or the item is used at once.
    /// </summary>
    private void OnClickItemDetailsFunc(long itemId, long funcId, long itemIndex, int itemNum)
    {
        // While the role's status equals OUT_BATTLE, every function is refused with message 6020
        // and nothing is sent.
        if(role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(6020));
            return;
        }
        if (funcId == 1000)  // 锁定物品
        {
            SprotoType.ItemInfo itemInfo = SingletonTemplate<NetDataManager>.Instance.GetItemInfo(itemId, itemIndex, NetDataManager.EItemForm.Bag, role.roleAttr.rid);
            // A locked item cannot be deleted. The player sees message 70697 and no confirm window
            // opens.
            if (itemInfo.itemLock)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70697));
                return;
            }

            SingletonMono<GameUIManager>.Instance.OpenUI<UIItemConfirmMsgBoxScreen>(new UIItemConfirmMsgBoxParam(itemId, itemNum,(result)=>
            {
                if (result == EResult.eOk)
                {
                    // Wraps the single slot in a list because the batch delete message takes a
                    // list of indexes.
                    List<long> itemIndexList = new List<long>();
                    itemIndexList.Add(itemIndex);
                    ClientSendProtocolMsg.SendBatchDelItem(itemIndexList, role.roleAttr.rid);
                }
            }));
        }
        else if (funcId == 1065)    // 分解
        {
            SprotoType.ItemInfo itemInfo = SingletonTemplate<NetDataManager>.Instance.GetItemInfo(itemId, itemIndex, NetDataManager.EItemForm.Bag, role.roleAttr.rid);
            SingletonMono<GameUIManager>.Instance.OpenUI<UITradingInputScreen>(new UITradingInputScreenParam(itemInfo, (int _num) =>
            {
                // A count of zero means the input was cancelled or empty, so nothing is sent.
                if (_num > 0)
                {
                    ClientSendProtocolMsg.SendItemBreak(itemIndex, _num, role.roleAttr.rid);
                }
            }));
        }
        else if (funcId == 1005)  // 穿装备
        {
            ClientSendProtocolMsg.SendItemEquipOn(itemIndex, role.roleAttr.rid);
        }
        else if (funcId == 1006)     // 脱装备
        {
            ClientSendProtocolMsg.SendItemEquipOff(itemIndex, role.roleAttr.rid);
        }
        else if (funcId != 1029 && funcId != 1030 && !Special(funcId, itemId, itemIndex, itemNum))
        {
            // funcId doubles as the item-script config id.
            Data.ItemScriptDefine itemScriptDefine =
                Common.m_Configs.GetItemScriptByID((int)funcId);
            SprotoType.ItemInfo itemInfo = SingletonTemplate<NetDataManager>.Instance.GetItemInfo(itemId, itemIndex, NetDataManager.EItemForm.Bag);

            if (itemScriptDefine != null)
            {
                // Flag checks run in order and the first match wins. A config marked both
                // selectPet and selectItem opens only the pet window.
                if (itemScriptDefine.selectPet || itemScriptDefine.selectPetNewWin.isOpen == true)//选择宠物面板
                {
                    OpenPet(funcId, itemIndex, itemNum);
                }
                else if (itemScriptDefine.selectItem)    //选择道具
                {
                    OpenItem(funcId, itemId, itemIndex, itemNum);
                }
                else if (itemScriptDefine.Navigate && itemInfo.digTreasure > 0)
                {
                    //只有控制的角色才能查看
                    if (role.roleAttr.rid == Role.curLoginRid)
                    {
                        // Sends the dig request before navigating, then closes the whole parent
                        // bag screen so the map is visible.
                        ClientSendProtocolMsg.SendRoleNomalHandle((long)RoleTriggle.DigReq);
                        Navigate(funcId, itemIndex, itemNum, itemInfo);
                        SingletonMono<GameUIManager>.Instance.CloseUI(m_Ctrl.parentScreen);
                    }
                }
                else
                {
                    // selectItemType 0 means no target is needed, so one item is used directly.
                    if (itemScriptDefine.selectItemType > 0)    //选中的道具需要界面
                    {
                        OpenItemWinByType(funcId, itemId, itemIndex, itemNum, itemScriptDefine.selectItemType);
                    }
                    else
                    {
                        ClientSendProtocolMsg.SendItemUse(itemIndex, 1, funcId, role.roleAttr.rid);
                    }
                }
            }
            else
            {
                // Ids without a script config are still sent as a plain single-use request.
                ClientSendProtocolMsg.SendItemUse(itemIndex, 1, funcId, role.roleAttr.rid);
            }
        }
    }

    private void InitScreen()
    {
        // Returns early until SetRole supplies a role; this happens when OnInit runs first.
        if (role == null) return;
        m_Ctrl.txtName.text = role.roleAttr.name;
        m_Ctrl.txtLev.text = StringUtil.GetRoleLevel(role.roleAttr);

        if (roleBaseInfoScreen == null)
        {
            // 若为空则是同帧生成的问题，重新生成
            roleBaseInfoScreen = ctrl.parentScreen.CreateSubScreen<UIRoleBaseInfoScreen>(m_Ctrl.roleBaseInfoCtrl);
        }
        // Pushes the role into the base-info sub-screen each time the panel is redrawn.
        roleBaseInfoScreen.SetRole(role);
        InitRoleShow();
        // Equipment is drawn last, after name, level and portrait.
        InitEquip();
    }

    private void InitEquip()
    {
        // Each slot i maps to storage position WEAPON + i. With WEAPON as w, slot 0 shows w and
        // slot 2 shows w + 2, so commonEquips must be ordered to match storage. A new
        // UICommonEquipScreen is built for each slot on every call.
        for (int i = 0; i < m_Ctrl.commonEquips.Count; i++)
        {
            UICommonEquipScreen uicommonEquipScreen = new UICommonEquipScreen(m_Ctrl.commonEquips[i], new UICommonEquipScreenParam(i + (int)ItemStorge.WEAPON, role));
            uicommonEquipScreen.Init();
        }
    }

    /// <summary>
    /// 人物立牌显示
    /// </summary>
    public void InitRoleShow()
    {
        // Hides any portrait already shown under this ctrl's name so repeated calls replace it.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
        uiRoleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(
            m_Ctrl.name, 
            m_Ctrl.rawImage, 
            role.roleAttr.imageId, 
            role.roleAttr.ridePetImage,
            1,
            3,
            role.roleAttr.useAruaId,
            0,
            role.roleAttr.lightEffectId,
            true,
            2f,
            EUnityLayer.NewUiRole,
            0,
            0,
            null,
            0);

        m_Ctrl.rawImage.SetActiveEx(true);
        // Expects the portrait's first child to carry a Button.
        Button button = m_Ctrl.rawImage.transform.GetChild(0).GetComponent<Button>();
        // Clears earlier handlers so repeated InitRoleShow calls do not stack click actions.
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(() =>
        {
            // Reads the uiRoleResult field when clicked, so it always acts on the latest portrait.
            uiRoleResult.m_UIRole.ClickRole(false);
        });
    }

    /// <summary>
    /// 打开选择宠物窗口
    /// </summary>
    /// <param name="funcId"></param>
    /// <param name="itemIndex"></param>
    private void OpenPet(long funcId, long itemIndex, int itemNum)
    {
        // The chosen pet's index is sent as the single extra string parameter. The item itself is
        // used once.
        SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam((petID, petIndex, b) =>
        {
            List<string> addMultipleParamList = new List<string> { petIndex.ToString()};
            ClientSendProtocolMsg.SendItemUse(itemIndex, 1, funcId, role.roleAttr.rid, addMultipleParamList);
        },0,0, ShowPetType.bag, _status: StatusType.noOperability, rid: role.roleAttr.rid));
    }

    private void OpenItemWinByType(long funcId, long itemId, long itemIndex, int itemNum, int type)
    {
        // Only type 1 opens a window; any other type does nothing.
        if (type == 1)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectItemMsgBoxScreen>(new UISelectItemMsgBoxScreenParameter(UISelectItemType.All, null, bagItemIndex =>
            {
                List<string> bagItemIndexList = new List<string> { bagItemIndex.ToString() };
                // Unlike the other paths, this sends itemNum as the use count.
                ClientSendProtocolMsg.SendItemUse(itemIndex, itemNum, funcId, role.roleAttr.rid, bagItemIndexList);
            }, role.roleAttr.rid));
        }
    }

    /// <summary>
    /// 打开道具界面
    /// </summary>
    /// <param name="funcId"></param>
    /// <param name="itemIndex"></param>
    private void OpenItem(long funcId, long itemId, long itemIndex, int itemNum)
    {
        // Skill book: the item's arg strings are parsed as long ids and passed to the selector as
        // its list. long.Parse throws on any non-numeric arg.
        if (funcId == 1067)    //技能书
        {
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemId);
            List<long> bookLists = new List<long>();
            foreach (var item in itemDefine.arg)
            {
                bookLists.Add(long.Parse(item));
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectItemMsgBoxScreen>(new UISelectItemMsgBoxScreenParameter(UISelectItemType.All, bookLists, bagItemIndex =>
            {
                // The selector returns only a bag index, so the bag is searched linearly for the
                // entry with that itemIndex. If none matches, nothing happens.
                Dictionary<long, ItemSet> dicItems = SingletonTemplate<DataManager>.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG);
                ItemInfo bagItem = null;
                foreach (KeyValuePair<long, ItemSet> valuePair in dicItems)
                {
                    if (valuePair.Value.itemInfo.itemIndex == bagItemIndex)
                    {
                        bagItem = valuePair.Value.itemInfo;
                        break;
                    }
                }
                if (bagItem != null && Common.m_Configs.GetItemByID(bagItem.itemId) != null)
                {
                    if (funcId == 1067)   //技能书
                    {
                        // Asks for confirmation (message 70835) before using the book on the
                        // chosen item.
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70835), ( eResult )=> {
                            if (eResult == EResult.eOk)
                            {
                                List<string> bagItemIndexList = new List<string> { bagItemIndex.ToString() };
                                ClientSendProtocolMsg.SendItemUse(itemIndex, 1, funcId, role.roleAttr.rid, bagItemIndexList);
                            }
                        }));
                    }
                    else     //洗髓丹
                    {
                        List<string> bagItemIndexList = new List<string> { bagItemIndex.ToString() };
                        ClientSendProtocolMsg.SendItemUse(itemIndex, 1, funcId, role.roleAttr.rid, bagItemIndexList);
                    }
                }
            }, role.roleAttr.rid));
        }
        else
        {
            // Every other select-item id opens an equipment-only selector.
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectItemMsgBoxScreen>(new UISelectItemMsgBoxScreenParameter(UISelectItemType.Equip, null, bagItemIndex =>
            {
                Dictionary<long, ItemSet> dicItems = SingletonTemplate<DataManager>.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG);
                ItemInfo bagItem = null;
                foreach (KeyValuePair<long, ItemSet> valuePair in dicItems)
                {
                    if (valuePair.Value.itemInfo.itemIndex == bagItemIndex)
                    {
                        bagItem = valuePair.Value.itemInfo;
                        break;
                    }
                }
                if (bagItem != null)
                {
                    Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(bagItem.itemId);
                    if (itemDefine != null)
                    {
                        if (funcId == 1068)    //穿宝石
                        {
                            // maxInslay is indexed by how many gems are already set. For example,
                            // maxInslay [80, 50] with inslayNum 1 shows "50%" in message 70814.
                            // Inlay is offered only while Count is greater than inslayNum.
                            if (itemDefine.maxInslay.Count > bagItem.inslayNum)
                            {
                                string successProbability = itemDefine.maxInslay[(int)bagItem.inslayNum] + "%";
                                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70814, successProbability), (eResult) =>
                                {
                                    if (eResult == EResult.eOk)
                                    {
                                        List<string> bagItemIndexList = new List<string> { bagItemIndex.ToString() };
                                        ClientSendProtocolMsg.SendItemUse(itemIndex, 1, funcId, role.roleAttr.rid, bagItemIndexList);
                                    }
                                }));
                            }
                            else
                            {
                                // Count 0 gives message 33045 and Count equal to inslayNum gives
                                // 32892. If Count is below inslayNum, no message is shown.
                                if (itemDefine.maxInslay.Count == 0)
                                {
                                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33045));
                                }
                                else if (itemDefine.maxInslay.Count == bagItem.inslayNum)
                                {
                                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32892));
                                }
                            }
                        }
                        else     //改装
                        {
                            // Other equipment functions send the chosen equipment's index without
                            // a confirmation.
                            List<string> bagItemIndexList = new List<string> { bagItemIndex.ToString() };
                            ClientSendProtocolMsg.SendItemUse(itemIndex, 1, funcId, role.roleAttr.rid, bagItemIndexList);
                        }
                    }
                }
            }, role.roleAttr.rid));
        }
    }

    /// <summary>
    /// 打开界面寻宝
    /// </summary>
    /// <param name="funcId"></param>
    /// <param name="itemIndex"></param>
    /// <param name="itemNum"></param>
    /// <param name="itemInfo"></param>
    private void Navigate(long funcId, long itemIndex, int itemNum, SprotoType.ItemInfo itemInfo)
    {
        // Checks the role against the singleton Role's rid. Other roles get message 71121 and no
        // navigation.
        if (role.roleAttr.rid == Singleton<Role>.Instance.roleAttr.rid)
        {
            SingletonTemplate<RoleNavigate>.Instance.ItemDigNavigate(funcId, itemIndex);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71121));
        }
    }

    /// <summary>
    /// 特殊处理的按钮
    /// </summary>
    private bool Special(long funcId, long itemId, long itemIndex, int itemNum)
    {
        // Fetched for every id, even those below that do not use it.
        SprotoType.ItemInfo itemInfo = SingletonTemplate<NetDataManager>.Instance.GetItemInfo(itemId, itemIndex, NetDataManager.EItemForm.Bag, role.roleAttr.rid);
        if (funcId == 1073)
        {
            ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
            // Bulk open: the player first chooses a count, then confirms a diamond cost of price ×
            // count. For example, price 10 and count 3 shows 30 in message 33322.
            SingletonMono<GameUIManager>.Instance.OpenUI<UITradingInputScreen>(new UITradingInputScreenParam(itemInfo, (count) => 
            {
                if (count > 0)
                {
                    // 一键开启
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(33322, count, itemDefine.price * count), result =>
                    {
                        if (result == EResult.eOk)
                        {
                            // Sends the open request only when GetCurrency returns true for the
                            // full cost; otherwise message 70678 is shown.
                            if (SingletonTemplate<DataManager>.Instance.GetCurrency(ECurrecyType.Diamond, itemDefine.price * count, role.roleAttr.rid))
                            {
                                ClientSendProtocolMsg.SendOneKeyOpenPic(itemIndex, count, role.roleAttr.rid);
                            }
                            else
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                            }
                        }
                    }, null, EBoxStyle.YesNo, true));
                }
            }), true);
            return true;
        }
        else if (funcId == 1070)//宠物资质丹
        {
            // These ids each open a dedicated screen, passing the slot index cast to int and the
            // role.
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetScreen>(new UISelectPetScreenParameter((int)itemIndex, role), true);
            return true;
        }
        else if (funcId == 1084)//沁花
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectQingHuaScreen>(new UISelectQingHuaScreenParameter((int)itemIndex, role));
            return true;
        }
        else if (funcId == 1071)//角色坐骑
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectRidingScreen>(new UISelectRidingScreenParameter((int)itemIndex , role), true);
            return true;
        }
        else if (funcId == 1072)    //自定义称谓
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UICustomMMScreen>(new UICustomMMScreenParameter((int)itemIndex , role), true);
            return true;
        }
        else if (funcId == 1076)
        {
            ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
            List<long> petID = new List<long>();
            // Each arg is parsed as int and widened to long. The list limits which pets the
            // selector offers, and the convert screen receives it as well.
            foreach (var item in itemDefine.arg)
            {
                petID.Add((long)int.Parse(item));
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam((petId, petIndex, b) =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIPropertyConvertScreen>(new UIPropertyConvertScreenParameter(petID, (int)petIndex,itemIndex,funcId, role), true);
            }, petID, rid: role.roleAttr.rid));
            return true;
        }
        else if (funcId == 1077)    //技能萃取
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIExtractSkillsScreen>(new UIExtractSkillsScreenParam((int)itemIndex, role), true);
            return true;
        }
        else if (funcId == 1028)
        {
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemInfo.itemId);
            // The count input appears only for items marked canUseMuch. Either way the method
            // returns true, so the caller's config path never runs for 1028.
            if (itemDefine.canUseMuch)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UITradingInputScreen>(new UITradingInputScreenParam(itemInfo, (count)=> {
                    if (count > 0)
                    {
                        // Uses the item's first script id instead of funcId, and sends the chosen
                        // count both as the use count and as the string parameter.
                        ClientSendProtocolMsg.SendItemUse(itemIndex, count, itemDefine.scripts[0], role.roleAttr.rid, new List<string> { count.ToString() },true);
                    }
                }));
            }
            return true;
        }
        // false tells the caller this id has no special handling.
        return false;
    }

    public void SetRole(Role _role)
    {
        if (role != null)
        {
            // Setting the same role again is a no-op, so panels are not rebuilt needlessly.
            if (role.roleAttr.rid == _role.roleAttr.rid)
            {
                return;
            }
        }
        role = _role;
        InitScreen();
        InitEquip();
    }
}
