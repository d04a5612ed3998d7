/*
 * Lets the player pick and claim attachments from a friend's messages. OnInit asks for the message
 * list by the friend's rid. The reply is filtered, sorted newest first and shown in the time list,
 * and its first row is selected in code. Selecting a row sends the things-info request for that
 * message and broadcasts the message index, which this screen stores in msgUniqueIndex. The info
 * reply refills the pet and item lists and clears the picks. Cell taps toggle entries in
 * getPetInfos and getItemInfos. The button sends one claim per picked entry, and each claim reply
 * asks for the info again, so the lists refresh.
 */
using System;
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controller with three recycling lists (message rows, pets, items), the claim and close buttons,
/// and the image set that OnHuanPi reskins.
/// </summary>
public class UIGetMailFujianCtrl : UICtrlBase
{
    public ReuseLayout reuseTime;
    public ReuseLayout reusePet;
    public ReuseLayout reuseItem;
    public Button btn;
    public Button btnClose;
    public UIImgHuanPi huanPi;
}

public class UIGetMailFujianScreenParameter : ScreenParameter
{
    /// <summary>
    /// The friend whose rid keys every request this screen sends; the time rows also use it for
    /// head and name.
    /// </summary>
    public RoleAttr roleAttr;
    public UIGetMailFujianScreenParameter(RoleAttr roleAttr)
    {
        this.roleAttr = roleAttr;
    }
}

public class UIGetMailFujianScreen : ScreenBase
{
    UIGetMailFujianCtrl m_Ctrl;
    UIGetMailFujianScreenParameter m_Param;
    /// <summary>
    /// Set only by OnSendmsgUniqueIndex when a time row is selected; the claim requests and the
    /// refresh after each claim use it.
    /// </summary>
    long msgUniqueIndex;
    /// <summary>
    /// Messages that have attachments, newest first; this list backs the time cells.
    /// </summary>
    List<NewEmailfMsgInfo> msgInfos = new List<NewEmailfMsgInfo>();
    /// <summary>
    /// itemInfos and petInfos back the item and pet cells and are refilled on every info reply.
    /// </summary>
    List<ItemInfo> itemInfos = new List<ItemInfo>();
    List<PetInfo> petInfos = new List<PetInfo>();

    /// <summary>
    /// Entries the player has ticked. They toggle on each cell broadcast and are cleared whenever
    /// the info reply replaces the lists.
    /// </summary>
    List<PetInfo> getPetInfos = new List<PetInfo>();
    List<ItemInfo> getItemInfos = new List<ItemInfo>();


    public UIGetMailFujianScreen(ScreenParameter parameter) : base(UIConst.UIGetMailFujian, parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (UIGetMailFujianCtrl)ctrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_tangchuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_3");

        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_biaotikuang");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_zuzhan_dikuang-2");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_touxiang");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_beibaolan");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_touxiang");

        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_sy_gou");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_jiaoyisuo_biaoti");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_beibaolan");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_lock");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_sy_gou");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian), "img_jiaoyisuo_biaoti");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_6_big");

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = (UIGetMailFujianScreenParameter)param;
        InitEvent();
        InitScreen();
        // The list request is sent after InitEvent, so all three response handlers are already
        // registered.
        ClientSendProtocolMsg.SendGetNewFrendThingsListByRid(m_Param.roleAttr.rid);
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewEmail_GetNewFrendThingsListByRid.response>(OnNewFrendThingsListByRid);
        EventManager.RegSprotoEvent<NewEmail_GetNewFrendThingsInfo.response>(OnNewFrendThingsInfo);
        EventManager.RegSprotoEvent<NewEmail_GetNewFrendThings.response>(OnGetNewFrendThings);
        EventManager.OnGetMailPet.AddEventListener(OnGetMailPet);
        EventManager.OnGetMailItem.AddEventListener(OnGetMailItem);
        EventManager.OnSendmsgUniqueIndex.AddEventListener(OnSendmsgUniqueIndex);
        // One claim request is sent per picked entry. A pet request carries item index 0 and an
        // item request carries pet index 0. For example, two picked pets and one picked item give
        // three requests, and each of their three replies triggers a refresh.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // The tip does not return early; with both lists empty, the two loops below send
            // nothing anyway.
            if (getPetInfos.Count == 0 && getItemInfos.Count == 0)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80033), true);
            }
            if (getPetInfos.Count > 0)
            {
                foreach (var petInfo in getPetInfos)
                {
                    // Argument order is rid, message index, item unique index, pet unique index,
                    // then false.
                    ClientSendProtocolMsg.SendGetNewFrendThings(m_Param.roleAttr.rid, msgUniqueIndex, 0, petInfo.uniqueIndex, false);
                }
            }
            if (getItemInfos.Count > 0)
            {
                foreach (var itemInfo in getItemInfos)
                {
                    ClientSendProtocolMsg.SendGetNewFrendThings(m_Param.roleAttr.rid, msgUniqueIndex, itemInfo.uniqueIndex, 0, false);
                }
            }
        });
    }

    void InitScreen()
    {
        m_Ctrl.reuseTime.cellScreenBase = typeof(UIGetMailFujianTimeScreen);
        m_Ctrl.reuseTime.onUpdateCell = OnUpdateTime;
        // Selecting a row in code goes through the row's own OnClick, so it behaves exactly like a
        // tap.
        m_Ctrl.reuseTime.onSelectCell = OnSelectCell;
        m_Ctrl.reuseTime.cellCount = 0;


        m_Ctrl.reusePet.cellScreenBase = typeof(UIGetMailFujianPetScreen);
        m_Ctrl.reusePet.onUpdateCell = OnUpdatePet;
        m_Ctrl.reusePet.cellCount = 0;

        m_Ctrl.reuseItem.cellScreenBase = typeof(UIGetMailFujianItemScreen);
        m_Ctrl.reuseItem.onUpdateCell = OnUpdateItem;
        m_Ctrl.reuseItem.cellCount = 0;

    }

    void OnSelectCell(SubScreenBase subScreen)
    {
        var uiSub = (UIGetMailFujianTimeScreen)subScreen;
        uiSub.OnClick();
    }

    void OnUpdateTime(SubScreenBase subScreen, int index)
    {
        var uiSub = (UIGetMailFujianTimeScreen)subScreen;
        // The row also receives roleAttr so it can show the friend's head and name.
        uiSub.Updata(msgInfos[index], m_Param.roleAttr);
    }

    void OnUpdatePet(SubScreenBase subScreen, int index)
    {
        var uiSub = (UIGetMailFujianPetScreen)subScreen;
        uiSub.Updata(petInfos[index]);
    }

    void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        var uiSub = (UIGetMailFujianItemScreen)subScreen;
        uiSub.Updata(itemInfos[index]);
    }

    void OnNewFrendThingsListByRid(NewEmail_GetNewFrendThingsListByRid.response response)
    {
        msgInfos.Clear();
        // A null or empty msgInfoList leaves msgInfos empty, and the time list rebuilds with zero
        // rows.
        if (response.msgInfoList != null && response.msgInfoList.Count > 0)
        {
            foreach (var msgInfo in response.msgInfoList)
            {
                // Messages flagged thingIsEmpty are dropped, so only messages with something to
                // claim get a row.
                if (!msgInfo.Value.thingIsEmpty) msgInfos.Add(msgInfo.Value);
            }
        }
        // Descending by date: dates 100, 300, 200 end up ordered 300, 200, 100, so row 0 is the
        // newest message.
        msgInfos.Sort((a, b) =>
        {
            return b.date.CompareTo(a.date);
        });
        m_Ctrl.reuseTime.cellCount = msgInfos.Count;
        m_Ctrl.reuseTime.Rebuild();
        // Selecting row 0 through the coroutine reaches OnSelectCell, and from there the row's
        // OnClick. That requests the info for the newest message and sets msgUniqueIndex.
        SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseTime.SelectCell(0, true));
    }

    void OnNewFrendThingsInfo(NewEmail_GetNewFrendThingsInfo.response response)
    {
        itemInfos.Clear();
        petInfos.Clear();
        // Picks are cleared along with the lists, because the ticked entries belong to the list
        // being replaced.
        getPetInfos.Clear();
        getItemInfos.Clear();
        // A null or unsuccessful reply leaves both lists empty, so both layouts rebuild with zero
        // cells.
        if (response != null && response.isOK)
        {
            if (response.itemInfoList != null && response.itemInfoList.Count > 0)
            {
                itemInfos.AddRange(response.itemInfoList.Values);
            }
            if (response.petInfoList != null && response.petInfoList.Count > 0)
            {
                petInfos.AddRange(response.petInfoList.Values);
            }
        }
        m_Ctrl.reusePet.cellCount = petInfos.Count;
        m_Ctrl.reusePet.Rebuild();
        m_Ctrl.reuseItem.cellCount = itemInfos.Count;
        m_Ctrl.reuseItem.Rebuild();
    }

    void OnGetNewFrendThings(NewEmail_GetNewFrendThings.response response)
    {
        // Each claim reply re-requests the current message's things. The refreshed reply rebuilds
        // the lists and resets the picks.
        ClientSendProtocolMsg.SendGetNewFrendThingsInfo(m_Param.roleAttr.rid, msgUniqueIndex);
    }

    void OnSendmsgUniqueIndex(long _msgUniqueIndex)
    {
        msgUniqueIndex = _msgUniqueIndex;
    }

    /// <summary>
    /// Toggle: the first broadcast of an entry adds it and the next one removes it, matching the
    /// cell's tick. Contains and Remove compare entries with the type's Equals.
    /// </summary>
    void OnGetMailPet(PetInfo petInfo)
    {
        if (getPetInfos.Contains(petInfo))
        {
            getPetInfos.Remove(petInfo);
        }
        else
        {
            getPetInfos.Add(petInfo);
        }
    }

    void OnGetMailItem(ItemInfo itemInfo)
    {
        if (getItemInfos.Contains(itemInfo))
        {
            getItemInfos.Remove(itemInfo);
        }
        else
        {
            getItemInfos.Add(itemInfo);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // These six calls undo the sprotocol and event registrations made in InitEvent.
        EventManager.UnRegSprotoEvent<NewEmail_GetNewFrendThingsListByRid.response>(OnNewFrendThingsListByRid);
        EventManager.UnRegSprotoEvent<NewEmail_GetNewFrendThingsInfo.response>(OnNewFrendThingsInfo);
        EventManager.UnRegSprotoEvent<NewEmail_GetNewFrendThings.response>(OnGetNewFrendThings);
        EventManager.OnGetMailPet.RemoveListener(OnGetMailPet);
        EventManager.OnGetMailItem.RemoveListener(OnGetMailItem);
        EventManager.OnSendmsgUniqueIndex.RemoveListener(OnSendmsgUniqueIndex);

        // 释放图集资源
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_getmailfujian));
    }
}
