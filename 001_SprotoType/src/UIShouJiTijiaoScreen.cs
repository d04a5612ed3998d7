/*
 * Drives a pet collection screen with three parts: a list of pet groups built from config, a list
 * of pets in the selected group, and three reward cells, all filled from server responses. The
 * constructor fixes the group list from config. OnInit registers handlers and requests the collect
 * list, and that list's response rebuilds the group list and selects cell 0. The OnClickShouJiBag
 * event stores a group, computes its score and reward thresholds, rebuilds the pet list, then
 * requests that group's reward list. OnClickShouJiPet shows one pet's model and stats and the
 * buttons that fit its state. Upload and clean responses only re-request the collect list, so
 * every change comes back through the same refresh path.
 */
using Data;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIShouJiTijiaoScreen : SubScreenBase
{
    private UIShouJiTijiaoCtrl m_Ctrl;
    /// <summary>
    /// Total number of collectInfo entries across the groups kept in m_newPetDict; it is the
    /// denominator of the txtSji count.
    /// </summary>
    private int allSji;
    /// <summary>
    /// Selected group, set by OnClickShouJiBag; the reward handlers and the btnChongZi dialog read
    /// its ID and GroupName, so they expect a group to have been chosen first.
    /// </summary>
    private PetDataDefine petDataDefine;
    /// <summary>
    /// Server entry for the selected group, or null; isAllSji checks it against the group's config.
    /// </summary>
    private SprotoType.petCollectInfo petCollectInfo;
    /// <summary>
    /// Pet chosen through OnClickShouJiPet; the btnTiJiao, btnQingChu and btnChongZi actions all
    /// pass it on.
    /// </summary>
    private long petId;
    /// <summary>
    /// Pets of the selected group known to the server, keyed by pet id; when the group has no
    /// server entry it is an empty map, so onPetUpdate lookups simply miss.
    /// </summary>
    private Dictionary<long, SprotoType.smallPetInfo> smallPetInfos;
    /// <summary>
    /// Sum of the selected group's pet scores, compared with the reward thresholds in
    /// onJiangLiUpdate.
    /// </summary>
    private long allPoint;
    /// <summary>
    /// Groups with at least one collectInfo entry, keyed by a contiguous cell index from 0 so
    /// reuseLayout cells can look them up directly.
    /// </summary>
    private Dictionary<int, PetDataDefine> m_newPetDict = new Dictionary<int, PetDataDefine>();
    /// <summary>
    /// Server collect data keyed by group ID; each collect list response replaces all of it.
    /// </summary>
    private Dictionary<long, SprotoType.petCollectInfo> petCollectInfos = new Dictionary<long, SprotoType.petCollectInfo>();
    /// <summary>
    /// The selected group's allCollectInfo grouped by scId; each list is sorted by point, so
    /// element 0 holds that scId's lowest threshold.
    /// </summary>
    private Dictionary<int, List<PetDataInfo>> PetDataInfos = new Dictionary<int, List<PetDataInfo>>();
    /// <summary>
    /// First scId from the last reward list response, or -1 when that list was empty; any value
    /// above 0 switches the pet buttons to btnChongZi.
    /// </summary>
    private int lingqu = -1;
    /// <summary>
    /// Read once when the screen is created; it supplies the costs shown and checked by the clear
    /// and reset dialogs.
    /// </summary>
    private ConfigDefine configDefine = Common.m_Configs.GetConfig();

    public UIShouJiTijiaoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_newPetDict.Clear();
        allSji = 0;
        var petData = Common.m_Configs.PetData;

        Dictionary<int, PetDataDefine> newPetDict = new Dictionary<int, PetDataDefine>();

        // Orders entries by their order field: for each slot 1..Count it adds the first config
        // entry with that order. Entries whose order falls outside 1..Count are dropped, and of
        // duplicate orders only the first found is kept, so Add never meets a repeated key.
        // Example: orders 3, 1, 2 are added as 1, 2, 3.
        for (int i = 0; i < petData.Count; i++)
        {
            foreach (var item in petData)
            {
                if (item.order == i + 1)
                {
                    newPetDict.Add(item.order, item);
                    break;
                }
            }
        }

        // Re-keys the kept groups by a running index and skips groups with no collectInfo.
        // Example: if order 2 has none, orders 1 and 3 become cells 0 and 1.
        int index = 0;
        foreach (var item in newPetDict)
        {
            if (item.Value.collectInfo != null && item.Value.collectInfo.Count > 0)
            {
                m_newPetDict.Add(index,item.Value);
                allSji = allSji + item.Value.collectInfo.Count;
                index++;
            }
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        // The cast comes first because the handlers and button lambdas registered next all use
        // m_Ctrl.
        m_Ctrl = ctrl as UIShouJiTijiaoCtrl;
        InitEvent();
        InitScreen();
        // Sent after the handlers are registered so OnGetPetCollectList is in place for the reply;
        // that reply is what fills the group list.
        ClientSendProtocolMsg.SendGetPetCollectList();
        
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.PetCollect_GetPetCollectList.response>(OnGetPetCollectList);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_UploadPetCollectFromDepot.response>(OnUploadPetCollectFromDepot);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_UploadPetCollect.response>(OnUploadPetCollect);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_GetPetCollectRewardList.response>(OnGetPetCollectRewardList);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_GetPetCollectReward.response>(OnGetPetCollectReward);
        EventManager.RegSprotoEvent<SprotoType.PetCollect_CleanPetCollectInfo.response>(OnCleanPetCollectInfo);
        EventManager.OnClickShouJiBag.AddEventListener(OnClickShouJiBag);
        EventManager.OnClickShouJiPet.AddEventListener(OnClickShouJiPet);

        // Opens the submit screen with petId and petDataDefine as they stand at click time.
        m_Ctrl.btnTiJiao.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIShouJiBiChuTiJiaoScreen>(new UIShouJiBiChuTiJiaoScreenParameter(petId, petDataDefine), true);
        });
        // Asks for confirmation, showing the pet's name and the delPetCollectOneFeed cost. On Yes,
        // it sends the clear for petId with false only when GetCurrency returns true; otherwise it
        // shows tip 70678. The reply re-requests the collect list.
        m_Ctrl.btnQingChu.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgNewBoxScreen>(new UIConfirmMsgNewBoxScreenParameter(LanguageUtil.GetLanguageMsgByID(80049, SingletonTemplate<DataManager>.Instance.GetPetNameById(petId), StringUtil.CurrecyToString((ECurrecyType)configDefine.delPetCollectOneFeed.currencyType, configDefine.delPetCollectOneFeed.currencyValue)), result =>
            {
                if (result == EResult.Yes)
                {
                    if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)configDefine.delPetCollectOneFeed.currencyType, configDefine.delPetCollectOneFeed.currencyValue))
                    {
                        ClientSendProtocolMsg.SendCleanPetCollectInfo(petId, false);
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                    }
                }

            }, null, EBoxStyle.YesNo), true);
        });
        // Same flow as btnQingChu, but the message uses the group's GroupName, the cost comes from
        // delPetCollectAllFeed and the clear is sent with true; building the message reads
        // petDataDefine, so a group must already be selected.
        m_Ctrl.btnChongZi.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgNewBoxScreen>(new UIConfirmMsgNewBoxScreenParameter(LanguageUtil.GetLanguageMsgByID(80050, LanguageUtil.GetLanguageMsgByID( petDataDefine.GroupName), StringUtil.CurrecyToString((ECurrecyType)configDefine.delPetCollectAllFeed.currencyType, configDefine.delPetCollectAllFeed.currencyValue)), result =>
            {
                if (result == EResult.Yes)
                {
                    if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)configDefine.delPetCollectAllFeed.currencyType, configDefine.delPetCollectAllFeed.currencyValue))
                    {
                        ClientSendProtocolMsg.SendCleanPetCollectInfo(petId, true);
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                    }
                }
            }, null, EBoxStyle.YesNo), true);
        });
    }

    /// <summary>
    /// Binds each layout to its cell screen type and callbacks and leaves it empty; cell counts are
    /// set only when server data arrives. reuseJiangLi gets no onSelectCell callback.
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIShouJiTijiaoXiItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdate;
        m_Ctrl.reuseLayout.onSelectCell = onSelect;
        m_Ctrl.reuseLayout.cellCount = 0;

        m_Ctrl.petReuse.cellScreenBase = typeof(UIShouJiTijiaoPetItemScreen);
        m_Ctrl.petReuse.onUpdateCell = onPetUpdate;
        m_Ctrl.petReuse.onSelectCell = onPetSelect;
        m_Ctrl.petReuse.cellCount = 0;

        m_Ctrl.reuseJiangLi.cellScreenBase = typeof(UIShouJiTijiaoLiWuScreen);
        m_Ctrl.reuseJiangLi.onUpdateCell = onJiangLiUpdate;
        m_Ctrl.reuseJiangLi.cellCount = 0;
    }

    /// <summary>
    /// index is a key into m_newPetDict; a group with no server entry is drawn with null info.
    /// </summary>
    private void onUpdate(SubScreenBase subScreen, int index)
    {
        UIShouJiTijiaoXiItemScreen screen = subScreen as UIShouJiTijiaoXiItemScreen;

        if (petCollectInfos.ContainsKey(m_newPetDict[index].ID))
        {
            screen.Updata(m_newPetDict[index], petCollectInfos[m_newPetDict[index].ID]);
        }
        else
        {
            screen.Updata(m_newPetDict[index], null);
        }
    }

    private void onSelect(SubScreenBase subScreen)
    {
        ((UIShouJiTijiaoXiItemScreen)subScreen).OnClick();
    }

    /// <summary>
    /// index addresses petDataDefine.PetId and collectInfo together, so the two lists must line up
    /// entry for entry; a pet absent from smallPetInfos is drawn with null info.
    /// </summary>
    private void onPetUpdate(SubScreenBase subScreen, int index)
    {
        UIShouJiTijiaoPetItemScreen screen = subScreen as UIShouJiTijiaoPetItemScreen;
        if (petDataDefine != null && smallPetInfos != null && smallPetInfos.ContainsKey(petDataDefine.PetId[index]))
        {
            screen.Updata(petDataDefine.collectInfo[index], smallPetInfos[petDataDefine.PetId[index]]);
        }
        else
        {
            screen.Updata(petDataDefine.collectInfo[index], null);
        }
    }

    private void onPetSelect(SubScreenBase subScreen)
    {
        ((UIShouJiTijiaoPetItemScreen)subScreen).OnClick();
    }

    /// <summary>
    /// Cell index maps to scId index+1. A cell is claimable only when its scId's lowest threshold
    /// is reached and the next scId's is not (or there is no next scId), so only the highest
    /// reached tier is marked. Example: thresholds 100, 200, 300 and allPoint 250: cell 0 is
    /// cleared by tier 2, cell 1 stays true, and cell 2 fails at 300.
    /// </summary>
    private void onJiangLiUpdate(SubScreenBase subScreen, int index)
    {
        UIShouJiTijiaoLiWuScreen screen = subScreen as UIShouJiTijiaoLiWuScreen;
        if (petDataDefine != null)
        {
            bool canClaim = false;
            if (PetDataInfos.ContainsKey(index+1)&& PetDataInfos[index + 1][0].point <= allPoint)
            {
                canClaim = true;
            }
            if (PetDataInfos.ContainsKey(index+2) && PetDataInfos[index + 2][0].point <= allPoint)
            {
                canClaim = false;
            }
            screen.Updata(petDataDefine.ID, PetDataInfos, index, canClaim, lingqu);
        }
    }

    private void OnGetPetCollectList(SprotoType.PetCollect_GetPetCollectList.response response)
    {
        // Replaces all server data, redraws every group and reselects cell 0 after each refresh,
        // including refreshes after an upload or clean.
        petCollectInfos = response.collectInfo;

        m_Ctrl.reuseLayout.cellCount = m_newPetDict.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false, false);
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0, true));
        // Counts pets across all groups and skips a null petList. Example: 5 collected out of 12
        // configured gives 5/12 in txtSji.
        int allCount = 0;
        foreach (var item in petCollectInfos)
        {
            if (item.Value.petList!=null)
            {
                allCount = allCount + item.Value.petList.Count;
            }
        }
        m_Ctrl.txtSji.text = LanguageUtil.GetLanguageMsgByID(80051, allCount + "/" + allSji);
    }

    /// <summary>
    /// Nothing in this reply is used here; the list is fetched again so counts and cells reflect
    /// the upload.
    /// </summary>
    private void OnUploadPetCollectFromDepot(SprotoType.PetCollect_UploadPetCollectFromDepot.response response)
    {
        ClientSendProtocolMsg.SendGetPetCollectList();
    }

    private void OnUploadPetCollect(SprotoType.PetCollect_UploadPetCollect.response response)
    {
        ClientSendProtocolMsg.SendGetPetCollectList();
    }

    private void OnGetPetCollectRewardList(SprotoType.PetCollect_GetPetCollectRewardList.response response)
    {
        // Replies for any group other than the selected one are ignored.
        if (petDataDefine.ID == response.type)
        {
            if (response.scIdList.Count > 0)
            {
                // Only the first scId is kept; a non-empty list hides the clear and submit buttons
                // and shows btnChongZi and txtTiJiao.
                lingqu = (int)response.scIdList[0];
                m_Ctrl.btnQingChu.SetActiveEx(false);
                m_Ctrl.btnChongZi.SetActiveEx(true);
                m_Ctrl.btnTiJiao.SetActiveEx(false);
                m_Ctrl.txtTiJiao.SetActiveEx(true);
            }
            else
            {
                // With an empty list only btnChongZi is hidden; the other buttons keep whatever
                // OnClickShouJiPet set.
                lingqu = -1;
                m_Ctrl.btnChongZi.SetActiveEx(false);
            }
            // Always three reward cells, which onJiangLiUpdate maps to scId 1 to 3.
            m_Ctrl.reuseJiangLi.cellCount = 3;
            m_Ctrl.reuseJiangLi.Rebuild(true, true, false);
        }
    }

    private void OnGetPetCollectReward(SprotoType.PetCollect_GetPetCollectReward.response response)
    {
        // Re-requests the selected group's reward list so lingqu and the reward cells refresh.
        ClientSendProtocolMsg.SendGetPetCollectRewardList(petDataDefine.ID);
    }

    private void OnCleanPetCollectInfo(SprotoType.PetCollect_CleanPetCollectInfo.response response)
    {
        ClientSendProtocolMsg.SendGetPetCollectList();
    }

    /// <summary>
    /// Sets the selected group and recomputes everything derived from it; the reward list request
    /// comes last, so allPoint and PetDataInfos are already current when its reply redraws the
    /// reward cells.
    /// </summary>
    private void OnClickShouJiBag(Data.PetDataDefine _petDataDefine, SprotoType.petCollectInfo _petCollectInfo)
    {
        petDataDefine = _petDataDefine;
        petCollectInfo = _petCollectInfo;
        m_Ctrl.txtXi.text = LanguageUtil.GetLanguageMsgByID(petDataDefine.GroupName);
        m_Ctrl.txtJiangLiTishi.text = SingletonTemplate<DataManager>.Instance.GetPetDataCollectTipById(petDataDefine.ID);
        if (_petCollectInfo != null)
        {
            smallPetInfos = _petCollectInfo.petList;
            // Total score is the sum of score over the group's petList values.
            long allScore = 0;
            if (_petCollectInfo != null && _petCollectInfo.petList != null)
            {
                foreach (var item in _petCollectInfo.petList)
                {
                    allScore = allScore + item.Value.score;
                }
            }
            // The imgXing images are used only when starInfo has exactly three thresholds; each
            // one shows when the total reaches its threshold. Example: starInfo 100, 200, 300 and
            // a total of 250 show the first two.
            if (petDataDefine.starInfo.Count==3)
            {
                m_Ctrl.imgXing[0].SetActiveEx(allScore >= petDataDefine.starInfo[0]);
                m_Ctrl.imgXing[1].SetActiveEx(allScore >= petDataDefine.starInfo[1]);
                m_Ctrl.imgXing[2].SetActiveEx(allScore >= petDataDefine.starInfo[2]);
            }
            else
            {
                m_Ctrl.imgXing[0].SetActiveEx(false);
                m_Ctrl.imgXing[1].SetActiveEx(false);
                m_Ctrl.imgXing[2].SetActiveEx(false);
            }

            m_Ctrl.txtAllPoint.text = allScore.ToString();
            allPoint = allScore;
            bool isAllCollected=isAllSji(petDataDefine, petCollectInfo);
            m_Ctrl.txtNoTishi.SetActiveEx(!isAllCollected);
            m_Ctrl.txtTijiaoTishi.SetActiveEx(isAllCollected);
        }
        else
        {
            // No server entry: the empty map keeps onPetUpdate lookups valid, and the score,
            // imgXing and hint labels are reset.
            smallPetInfos = new Dictionary<long, SprotoType.smallPetInfo>();
            m_Ctrl.imgXing[0].SetActiveEx(false);
            m_Ctrl.imgXing[1].SetActiveEx(false);
            m_Ctrl.imgXing[2].SetActiveEx(false);
            m_Ctrl.txtAllPoint.text = "0";
            allPoint = 0;
            m_Ctrl.txtNoTishi.SetActiveEx(true);
            m_Ctrl.txtTijiaoTishi.SetActiveEx(false);
        }

        // One pet cell per collectInfo entry; the first cell is reselected each time a group is
        // chosen.
        m_Ctrl.petReuse.cellCount = _petDataDefine.collectInfo.Count;
        m_Ctrl.petReuse.Rebuild(true, false, false);
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.petReuse.SelectCell(0, true));
        if (petDataDefine != null)
        {
            PetDataInfos.Clear();
            // Sorts the config's allCollectInfo list in place by ascending point before grouping,
            // so each scId list in PetDataInfos starts with its lowest point.
            petDataDefine.allCollectInfo.Sort((a, b) => a.point.CompareTo(b.point));
            foreach (var item in petDataDefine.allCollectInfo)
            {
                if (PetDataInfos.ContainsKey(item.scId))
                {
                    PetDataInfos[item.scId].Add(item);
                }
                else
                {
                    PetDataInfos.Add(item.scId, new List<PetDataInfo>() { item });
                }
            }
        }
        ClientSendProtocolMsg.SendGetPetCollectRewardList(petDataDefine.ID);
    }

    /// <summary>
    /// Shows the chosen pet; the model under the key PetTiJiao is hidden before the new one is
    /// drawn into raw.
    /// </summary>
    private void OnClickShouJiPet(long _petId, SprotoType.smallPetInfo _smallPetInfo)
    {
        petId = _petId;
        MonsterDefine monster = Common.m_Configs.GetMonsterByID(_petId);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetTiJiao");
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("PetTiJiao", m_Ctrl.raw,
                                                                        monster.imageId, 0, 1, 3);

        m_Ctrl.raw.SetActiveEx(true);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(_petId);
        // With server info, the pet's stats are shown and btnTiJiao stays hidden. The other
        // buttons follow lingqu: btnChongZi when a reward scId is recorded, btnQingChu otherwise.
        if (_smallPetInfo != null)
        {
            m_Ctrl.txtPoint.text = LanguageUtil.GetLanguageMsgByID(70276) + ":" + _smallPetInfo.score;
            m_Ctrl.setProperty.SetMonsterProperty(_smallPetInfo.earth, _smallPetInfo.water, _smallPetInfo.fire, _smallPetInfo.wind);
            m_Ctrl.txtHp.text = _smallPetInfo.hpMax.ToString();
            m_Ctrl.txtAtc.text = _smallPetInfo.physicalAttack.ToString();
            m_Ctrl.txtDef.text = _smallPetInfo.physicalDefense.ToString();
            m_Ctrl.txtAig.text = _smallPetInfo.agile.ToString();
            m_Ctrl.txtHuiLu.text = _smallPetInfo.reheatTimes.ToString();
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, _smallPetInfo.trans, _smallPetInfo.level);
            // A lingqu of 0 is handled the same as -1 here.
            if (lingqu > 0)
            {
                m_Ctrl.btnQingChu.SetActiveEx(false);
                m_Ctrl.btnChongZi.SetActiveEx(true);
                m_Ctrl.btnTiJiao.SetActiveEx(false);
                m_Ctrl.txtTiJiao.SetActiveEx(true);

            }
            else
            {
                m_Ctrl.btnQingChu.SetActiveEx(true);
                m_Ctrl.btnChongZi.SetActiveEx(false);
                m_Ctrl.btnTiJiao.SetActiveEx(false);
                m_Ctrl.txtTiJiao.SetActiveEx(false);
            }
        }
        else
        {
            // No server info: the stats are blanked, the properties come from the monster config,
            // and btnTiJiao is the only button shown.
            m_Ctrl.txtPoint.text = "";

            m_Ctrl.setProperty.SetMonsterProperty(monster);
            m_Ctrl.txtHp.text = "";
            m_Ctrl.txtAtc.text = "";
            m_Ctrl.txtDef.text = "";
            m_Ctrl.txtAig.text = "";
            m_Ctrl.txtHuiLu.text = "0";
            m_Ctrl.txtLevel.text = "";
            m_Ctrl.btnTiJiao.SetActiveEx(true);
            m_Ctrl.txtTiJiao.SetActiveEx(false);
            m_Ctrl.btnQingChu.SetActiveEx(false);
            m_Ctrl.btnChongZi.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Returns true only when petList is non-empty and every collectInfo petId matches the petId of
    /// some petList value; a null or empty petList gives false. Each configured pet scans the whole
    /// petList.
    /// </summary>
    private bool isAllSji(Data.PetDataDefine _petDataDefine, SprotoType.petCollectInfo _petCollectInfo)
    {
        bool allCollected = true;
        if (_petCollectInfo != null && _petCollectInfo.petList != null&&_petCollectInfo.petList.Count>0)
        {
            foreach (var item in _petDataDefine.collectInfo)
            {
                bool _status = false;
                foreach (var collectedPet in _petCollectInfo.petList)
                {
                    if (item.petId==collectedPet.Value.petId)
                    {
                        _status = true;
                        break;
                    }
                }
                if (!_status)
                {
                    return false;
                }
            }
        }
        else
        {
            return false;
        }
        return allCollected;
    }

    protected override void OnDestroy()
    {
        // Removes each handler registered in InitEvent and hides the PetTiJiao model so it does
        // not stay shown after the screen is gone.
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_GetPetCollectList.response>(OnGetPetCollectList);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_UploadPetCollectFromDepot.response>(OnUploadPetCollectFromDepot);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_UploadPetCollect.response>(OnUploadPetCollect);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_GetPetCollectRewardList.response>(OnGetPetCollectRewardList);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_GetPetCollectReward.response>(OnGetPetCollectReward);
        EventManager.UnRegSprotoEvent<SprotoType.PetCollect_CleanPetCollectInfo.response>(OnCleanPetCollectInfo);
        EventManager.OnClickShouJiBag.RemoveListener(OnClickShouJiBag);
        EventManager.OnClickShouJiPet.RemoveListener(OnClickShouJiPet);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetTiJiao");
    }

}
