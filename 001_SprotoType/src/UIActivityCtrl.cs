/*
 * Builds Unity UI screens for an activity window and two test screens, plus a component that turns
 * images grey. Each controller class only holds widget references set in the Inspector, and its
 * screen class casts the base ctrl to that controller in OnInit or OnLoadSuccessed before filling
 * it. The pet activity screen registers for the rank response and then sends a rank request. On
 * each reply it rebuilds the ranking list and switches its buttons by the open, submitted and
 * claimed flags. Its two reusable lists call back into row screens per cell: rank rows get a
 * one-based rank, and award rows get a one-based position plus a low-reward flag taken from the
 * distinct rank numbers in activity 1's rewards.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TestUIScreen1 : ScreenBase
{
    TestUICtrl testUI;
    public TestUIScreen1(ScreenParameter parameter) : base("UITest1", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // ctrl is cast with as, so a prefab whose controller is not a TestUICtrl leaves testUI
        // null; here it is only logged.
        testUI = this.ctrl as TestUICtrl;
        Debug.Log("testUI11111 :" + testUI);

        // The close-UI handler is handed to RegisterFEvent rather than kept in a field; it only
        // logs the argument it receives.
        RegisterFEvent(EventManager.OnCloseUI.Register(t =>
        {
            Debug.Log("TestUIScreen1.OnCloseUI " + t);
        }));
    }
    protected override void OnShow()
    {
        base.OnShow();
        Debug.Log("testUI11111 OnShow");
    }
}

public class TestUIScreen2 : ScreenBase
{
    TestUICtrl1 testUI;
    public TestUIScreen2(ScreenParameter parameter) : base("UITest2", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // The loaded controller must be a TestUICtrl1, because its button is used right after the
        // cast; clicking that button closes this screen.
        testUI = this.ctrl as TestUICtrl1;
        Debug.Log("testU2222 :" + testUI);

        testUI.button.onClick.AddListener(() => {
            CloseSelf();
        });

        RegisterFEvent(EventManager.OnCloseUI.Register(t =>
        {
            Debug.Log("TestUIScreen2.OnCloseUI " + t);
        }));
    }

    protected override void OnShow()
    {
        base.OnShow();
        Debug.Log("test222 OnShow");
    }
}
/// <summary>
/// Switches one Image, or every child Image, between a grey material and a material built from
/// UI/Default. isHui records the current state, so Apply while grey or UnApply while not grey does
/// nothing.
/// </summary>
[RequireComponent(typeof(Image))]
public class UIGrey : MonoBehaviour
{
    //是否应用于子对象
    public bool ischilds = false;
    /// <summary>
    /// Images are collected on the first Apply or UnApply and reused after that, and the list is
    /// only filled while empty. Children added later are not picked up, and neither is a change of
    /// ischilds after the first call. Example: a first call with ischilds false stores just this
    /// Image, and a later call with ischilds true still walks that one-element list.
    /// </summary>
    private List<Image> img;
    private Material Nmaterial;
    private Material Nmateria2;
    private Shader shader;
    private Shader shader1;
    bool isHui = false;
    void Awake()
    {
    }
    //获取材质
    void GetMaterial()
    {
        // Finds both shaders and builds one material per shader only on first need; each material
        // is then shared by every image in img.
        if (shader == null)
        {
            shader = Shader.Find("Custom/UIGrey");
        }

        if (shader1 == null)
        {
            shader1 = Shader.Find("UI/Default");
        }

        if (Nmaterial == null)
        {
            //实例化对象
            Nmaterial = new Material(shader);
        }

        if (Nmateria2 == null)
        {
            //实例化对象
            Nmateria2 = new Material(shader1);
        }

    }
    void Init()
    {
        // Returning when already grey makes repeated Apply calls cost nothing and leaves the list
        // and materials unchanged.
        if (isHui)
        {
            return;
        }
        if (img == null)
        {
            img = new List<Image>();
        }
        GetMaterial();
        //对应用于子对象
        if (ischilds)
        {
            if (img.Count == 0)
            {
                //获取子对象的Image进行转化材质为灰度材质
                img = new List<Image>(transform.GetComponentsInChildren<Image>());
            }
            foreach (Image var_img in img)
            {
                //设置为我们的Nmaterial
                var_img.material = Nmaterial;
            } //for循环遍历
        } //ischilds的判断
        else
        {
            // In single mode the list holds just this object's Image, which RequireComponent puts
            // on the object, and only img[0] is changed.
            if (img.Count == 0)
            {
                //把自己加入到我们的变量中
                img.Add(GetComponent<Image>());
            }
            //设置Image对应的material,Nmaterial变成灰度的材质
            img[0].material = Nmaterial;
        }
        // Set only after the materials are assigned, so that UnInit will run on its next call.
        isHui = true;
    }

    void UnInit()
    {
        // Mirrors Init: it runs only while grey and assigns the UI/Default material instead of the
        // grey one.
        if (!isHui)
        {
            return;
        }
        if (img == null)
        {
            img = new List<Image>();
        }
        GetMaterial();
        //对应用于子对象
        if (ischilds)
        {
            if (img.Count == 0)
            {
                //获取子对象的Image
                img = new List<Image>(transform.GetComponentsInChildren<Image>());
            }
            foreach (Image var_img in img)
            {
                //设置为默认材质Nmateria2
                var_img.material = Nmateria2;
            } //for循环遍历
        } //ischilds的判断
        else
        {
            if (img.Count == 0)
            {
                //把自己加入到我们的变量中
                img.Add(GetComponent<Image>());
            }
            //设置Image对应的material为默认材质
            img[0].material = Nmateria2;
        }
        isHui = false;
    }

    /// <summary>
    /// ContextMenu lists this in the component's Inspector menu, so the grey state can be toggled
    /// in the editor.
    /// </summary>
    [ContextMenu("Apply")]
    public void Apply()
    {
        //执行状态切换
        Init();
    }

    [ContextMenu("UnApply")]
    public void UnApply()
    {
        //执行状态切换
        UnInit();
    }
    /// <summary>
    /// Drops both material references and clears the material of each cached Image that still
    /// exists; destroyed Unity objects compare equal to null, which is why each one is checked.
    /// </summary>
    private void OnDestroy()
    {
        Nmaterial = null;
        Nmateria2 = null;
        if (img != null)
        {
            foreach (Image var_img in img)
            {
                if (var_img != null)
                {
                    var_img.material = null;
                }
            }
        }
    }
} //class UIgrey
/// <summary>
/// Inspector references for the activity window: a close button, one toggle per tab, and the panels
/// those tabs switch between. No logic lives here.
/// </summary>
public class UIActivityCtrl : UICtrlBase
{
    public Button btnClose;
    public ToggleBase togPet;
    public ToggleBase togStage;
    public ToggleBase togEntrust;
    public ToggleBase togQuestion;
    public ToggleBase togSignin;
    public ToggleBase togActive;
    public ToggleBase togPK;
    public UIDayQuestionCtrl DayQuestion;
    public GameObject PKPanel;
    public UISigninCtrl Signin;
    public UIActivityPetCtrl Pet;
    public GameObject Stage;
    public UIDayEntrustCtrl DayEntrust;
    public UIDayActiveCtrl DayActive;
    public UIImgHuanPi huanPi;

}
public class UIActivityDayEntrustItem : UISubCtrlBase
{
    public Image icon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtNum;
    public Button btn;
    public TextMeshProUGUI txt;
}
/// <summary>
/// List cell that shows either an item requirement through UpdateItem or a pet requirement through
/// UpdatePet. Whichever was called last decides the button's click target and the id it uses.
/// </summary>
public class UIActivityDayEntrustScreen : SubScreenBase
{
    private UIActivityDayEntrustItem m_Ctrl;
    private long itemId;
    private long petId;
    private long petLevel;
    /// <summary>
    /// Public so the owner can read, after UpdateItem, whether the owned count met the one-item
    /// requirement.
    /// </summary>
    public bool hasEnough;
    public UIActivityDayEntrustScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIActivityDayEntrustItem;
    }

    /// <summary>
    /// Fills the cell from the item config for randTaskId; def.imageId is read without a null
    /// check, so the lookup must find an entry.
    /// </summary>
    public void UpdateItem(long randTaskId)
    {
        itemId = randTaskId;
        m_Ctrl.txt.text = LanguageUtil.GetLanguageMsgByID(70179);
        Data.ItemDefine def = Common.m_Configs.GetItemByID(randTaskId);
        m_Ctrl.icon.sprite = UITool.GetItemSprite(def.imageId);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(randTaskId);
        SetNum();

        // Cells are reused, so old listeners are cleared first; otherwise each update would add
        // another click handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private void SetNum()
    {
        // The requirement is always one item, and hasEnough becomes true from a count of 1. Example: with
        // 0 owned, the text is a red "0/1" and hasEnough is false.
        int ownedCount = Singleton<ItemLogic>.Instance.GetItemCount(itemId);
        if (ownedCount < 1)
        {
            m_Ctrl.txtNum.text = string.Format("<color=#ff0000>{0}</color>/{1}", ownedCount, 1);
            hasEnough = false;
        }
        else
        {
            m_Ctrl.txtNum.text = string.Format("<color=#36ff00>{0}</color>/{1}", ownedCount, 1);
            hasEnough = true;
        }
    }

    /// <summary>
    /// Colours the requirement green when any bag pet with this id, owned by the given role, is at
    /// least petLevel, and red otherwise. Example: with a required level of 50, bag pets at 30 and
    /// 60 give green, while pets at 30 and 40 give red. The text is message 31007 filled with 0 and
    /// petLevel. The closing broadcast passes this cell's pet id and level to listeners.
    /// </summary>
    public void UpdatePet(long id, long level,Role role)
    {
        petId = id;
        petLevel = level;
        m_Ctrl.txt.text = LanguageUtil.GetLanguageMsgByID(31079);
        Data.MonsterDefine def = Common.m_Configs.GetMonsterByID(id);
        m_Ctrl.icon.sprite = UITool.GetHeadSprite(def.imageId);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(id);
        List<SprotoType.PetInfo> petInfo = NetDataManager.Instance.GetBagPetsById(petId, role.roleAttr.rid);
        bool boo = false;
        foreach (var pet in petInfo)
        {
            if(pet.level >= petLevel)
            {
                boo = true;
            }
        }
        string hex;
        if (boo)
        {
            hex = "<color=#36ff00>{0}</color>";
        }
        else
        {
            hex = "<color=#ff0000>{0}</color>";
        }
        m_Ctrl.txtNum.text = string.Format(hex, LanguageUtil.GetLanguageMsgByID(31007,0.ToString(), petLevel.ToString()));
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickPet);
        EventManager.OnClickPet.BroadcastMessage(petId, petLevel);
    }

    private void OnClick()
    {
        // Opens the synthesis tip for the stored item id, cast to int for the parameter.
        SingletonMono<GameUIManager>.Instance.OpenUI<UITipsItemSynthesisScreen>(new UITipsItemSynthesisScreenParameter((int)itemId, true), true);
    }

    private void OnClickPet()
    {
        // Opens the pet panel in manual mode for the stored pet id, cast to int.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Manual, (int)petId), true);
    }

}
public class UIActivityPetAwardCtrl : UISubCtrlBase
{
    public TextMeshProUGUI top;
    public UICommonItemCtrl item1;
    public UICommonItemCtrl item2;
}
public class UIActivityPetAwardScreen : SubScreenBase
{
    private UIActivityPetAwardCtrl m_Ctrl;

    public UIActivityPetAwardScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIActivityPetAwardCtrl;
    }

    /// <summary>
    /// Shows the rewards of one rank group in at most two slots. When lowReward is true, the
    /// heading becomes message 31605 and index becomes 9999999, the rankNum that marks that group.
    /// Each reward of activity 1 whose rankNum equals index and that has an item or a currency
    /// value fills the next slot. A third match lands in item2 again and replaces what was there.
    /// Example: at rank 2, an item reward followed by a currency reward fills item1 and then item2.
    /// </summary>
    public void Updata(int index, bool lowReward)
    {
        if (!lowReward)
        {
            m_Ctrl.top.text = LanguageUtil.GetLanguageMsgByID(31596, index.ToString());
        }
        else
        {
            m_Ctrl.top.text = LanguageUtil.GetLanguageMsgByID(31605);
            index = 9999999;
        }

        Data.ActivityDefine def = Common.m_Configs.GetActivityByID(1);
        // Both slots start hidden, so a group with fewer than two rewards leaves the unused slots
        // off.
        GameObjectEx.SetActiveEx(m_Ctrl.item1, false);
        GameObjectEx.SetActiveEx(m_Ctrl.item2, false);
        int rewardType = 0;//已占用的奖励格子数
        foreach (var reward in def.reward)
        {
            // Items are tested before currency, so a reward with both itemId and currencyValue set
            // is shown only as an item.
            if (reward.itemId>0 && reward.rankNum == index)//物品
            {
                if(rewardType == 0)
                {
                    //物品格子1；
                    var itemScreen1 = new UICommonItemScreen(m_Ctrl.item1);
                    itemScreen1.UpdateItemByItemDefine(Common.m_Configs.GetItemByID(reward.itemId), reward.itemNum);
                    itemScreen1.Init();
                    GameObjectEx.SetActiveEx(m_Ctrl.item1, true);
                    UITool.SetImageSize(itemScreen1.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(70, 70));

                }
                else
                {
                    //物品格子2；
                    var itemScreen2 = new UICommonItemScreen(m_Ctrl.item2);
                    itemScreen2.Init();
                    itemScreen2.UpdateItemByItemDefine(Common.m_Configs.GetItemByID(reward.itemId), reward.itemNum);
                    GameObjectEx.SetActiveEx(m_Ctrl.item2, true);
                    UITool.SetImageSize(itemScreen2.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(70, 70));
                }
                // Counts filled slots, so any value of 1 or more routes the next reward to item2.
                rewardType++;
            }
            else if(reward.currencyValue>0 && reward.rankNum == index)//货币
            {
                if (rewardType == 0)
                {
                    //物品格子1；
                    var itemScreen1 = new UICommonItemScreen(m_Ctrl.item1);
                    itemScreen1.Init();
                    itemScreen1.UpdateItemByType(reward.currencyType, reward.currencyValue);
                    GameObjectEx.SetActiveEx(m_Ctrl.item1, true);
                    UITool.SetImageSize(itemScreen1.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(70, 70));
                }
                else
                {
                    //物品格子2；
                    var itemScreen2 = new UICommonItemScreen(m_Ctrl.item2);
                    itemScreen2.Init();
                    itemScreen2.UpdateItemByType(reward.currencyType, reward.currencyValue);
                    GameObjectEx.SetActiveEx(m_Ctrl.item2, true);
                    UITool.SetImageSize(itemScreen2.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(70, 70));
                }
                rewardType++;
            }

        }        
    }
}

public class UIActivityPetCtrl : UISubCtrlBase
{
    public Button btnRemine;
    public Button btnReceived;
    public Button btnSubmit;
    public TextMeshProUGUI txtName;
    public RawImage raw;
    public ReuseLayout topList;//排行榜
    public TextMeshProUGUI txtTime;
    public ReuseLayout award;//奖励
    public Button btnApplied;//报名已提交
    public Button btnCommitted;//已报名
    public Button btnGet;//领取
    public Image imgEnd;//活动结束
    public Button btnGeted;//领取后
}
/// <summary>
/// Screen for the pet bounty activity: it shows the required pet, its ranking, its reward groups,
/// and submit and claim buttons driven by server flags.
/// </summary>
public class UIActivityPetScreen : SubScreenBase
{
    private UIActivityPetCtrl m_Ctrl;
    /// <summary>
    /// Ranking rows from the last non-empty response, read by OnUpdateCell; null until one arrives,
    /// while topList.cellCount stays 0.
    /// </summary>
    private List<SprotoType.ActvityRankInfo> m_rankInfo;
    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Activity 1 config, read when the screen object is constructed; ActivityList and the submit
    /// filter use need[0] and reward from it.
    /// </summary>
    private Data.ActivityDefine actDef = Common.m_Configs.GetActivityByID(1);
    /// <summary>
    /// Starts true so the pet model is shown on the first build, before any response;
    /// OnGetRankResponse later overwrites it with response.isOpen.
    /// </summary>
    private bool ActivityOpenFlg = true;
    /// <summary>
    /// Distinct rankNum values from actDef.reward, kept in first-seen order; there is one award
    /// cell per entry.
    /// </summary>
    private List<int> recordList = new List<int>();
    public UIActivityPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// Order matters here. The response handler is registered before the request is sent, so the
    /// reply cannot arrive unheard. The list cell types are set before ActivityList sets cellCount
    /// and rebuilds.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIActivityPetCtrl;
        InitEvent();
        InitScreen();
        ActivityList();
        ClientSendProtocolMsg.SendNewGetActivityRank(1);
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.Other_GetActivityRank.response>(OnGetRankResponse);
        m_Ctrl.btnReceived.onClick.AddListener(() =>
        {
            if (actDef == null)
                return;
            SingletonMono<GameUIManager>.Instance.OpenUI<UIGetActivityPetScreen>(new UIGetActivityPetScreenParameter((int)actDef.need[0].petId), true);
        });
        m_Ctrl.btnRemine.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(31613), true);
        });
        m_Ctrl.btnSubmit.onClick.AddListener(() =>
        {
            if (actDef == null)
                return;
            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam((_petId, _petIndex, _depot) =>
            {
                SprotoType.PetInfo bags_petInfo = role.petInfos[_petIndex];
                // Only pets at level 140 or above with a nonzero trans value can be submitted.
                // Example: level 150 with trans 0 is refused with tip 71234, and nothing is sent.
                if(bags_petInfo.level < 140 || bags_petInfo.trans == 0)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71234));
                    return;
                }
                // _petIndex indexes role.petInfos and is sent with request argument 3; the buttons
                // change only through OnGetRankResponse.
                ClientSendProtocolMsg.SendNewGetActivityRank(3, _petIndex);
            }, new List<long> { actDef.need[0].petId }, 20000000008));//选择宠物列表
        });
        m_Ctrl.btnGet.onClick.AddListener(() =>
        {
            // Sends request argument 4; as with submitting, the button states are refreshed only
            // by OnGetRankResponse.
            ClientSendProtocolMsg.SendNewGetActivityRank(4);
        });
    }

    private void InitScreen()
    {
        // Each list needs its cell screen type and callback before cellCount is set; both lists
        // start empty.
        m_Ctrl.topList.cellScreenBase = typeof(UIActivityPetItemScreen);
        m_Ctrl.topList.onUpdateCell += OnUpdateCell;
        m_Ctrl.topList.cellCount = 0;

        m_Ctrl.award.cellScreenBase = typeof(UIActivityPetAwardScreen);
        m_Ctrl.award.onUpdateCell += OnUpdateAwardCell;
        m_Ctrl.award.cellCount = 0;
    }

    /// <summary>
    /// 活动赏金
    /// </summary>
    private void ActivityList()
    {
        // The name and the end time shown both come from need[0] of the activity config.
        string name = SingletonTemplate<DataManager>.Instance.GetPetNameById(actDef.need[0].petId);
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(31599, name);
        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(31606, actDef.need[0].year, actDef.need[0].month, actDef.need[0].day, actDef.need[0].hour, actDef.need[0].min);
        
        // The "JiangLi" model is hidden first and shown again only when the open flag is set and
        // the monster config exists.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("JiangLi");
        if (ActivityOpenFlg)
        {
            Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(actDef.need[0].petId);
            if (monster != null)
            {
                SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("JiangLi", m_Ctrl.raw, monster.imageId, 0);
                GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
            }
        }
        //奖励记录·
        recordList.Clear();
        // Example: rewards with rankNum 1, 1, 2, 9999999 give recordList [1, 2, 9999999] and three
        // award cells.
        foreach (var reward in actDef.reward)
        {
            if(!recordList.Contains(reward.rankNum))
                recordList.Add(reward.rankNum);
        }
        m_Ctrl.award.cellCount = recordList.Count;
        m_Ctrl.award.Rebuild(true);
    }

    private void OnUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIActivityPetItemScreen).Updata(m_rankInfo[index] , index + 1);
    }

    private void OnUpdateAwardCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIActivityPetAwardScreen).Updata(index + 1,recordList[index] == 9999999);
    }

    private void OnGetRankResponse(SprotoType.Other_GetActivityRank.response response)
    {
        ActivityOpenFlg = response.isOpen;
        // An empty rankInfo keeps the previous rows and cell count, so a reply can replace the
        // list but never clears it.
        if (response.rankInfo.Count>0)
        {
            // The map's values are copied in the map's enumeration order, which becomes the
            // displayed rank order.
            m_rankInfo = new List<SprotoType.ActvityRankInfo>(response.rankInfo.Values);
            m_Ctrl.topList.cellCount = m_rankInfo.Count;//排行榜
            m_Ctrl.topList.Rebuild(true);
        }

        // Baseline for both states: while open, the end image and both claim buttons are hidden
        // and the model is shown; while closed, the reverse. The branch below refines this.
        GameObjectEx.SetActiveEx(m_Ctrl.imgEnd, !response.isOpen);
        GameObjectEx.SetActiveEx(m_Ctrl.raw,response.isOpen);
        GameObjectEx.SetActiveEx(m_Ctrl.btnGet, !response.isOpen);
        GameObjectEx.SetActiveEx(m_Ctrl.btnGeted, !response.isOpen);
        if (response.isOpen)
        {
            // While open, each pair shows exactly one button: receive or applied by getPetFlg, and
            // submit or committed by sendPetFlg.
            GameObjectEx.SetActiveEx(m_Ctrl.btnReceived, !response.getPetFlg);//领取按钮
            GameObjectEx.SetActiveEx(m_Ctrl.btnApplied, response.getPetFlg);
            GameObjectEx.SetActiveEx(m_Ctrl.btnSubmit, !response.sendPetFlg);//提交按钮
            GameObjectEx.SetActiveEx(m_Ctrl.btnCommitted, response.sendPetFlg);
        }else
        {
            // After the close, a player who submitted sees applied plus either get or geted,
            // chosen by getRewardFlg; a player who did not submit sees none of the six buttons.
            if(response.sendPetFlg)
            {
                //领取奖励按钮
                GameObjectEx.SetActiveEx(m_Ctrl.btnApplied, true);
                GameObjectEx.SetActiveEx(m_Ctrl.btnCommitted, false);
                GameObjectEx.SetActiveEx(m_Ctrl.btnGet, !response.getRewardFlg);
                GameObjectEx.SetActiveEx(m_Ctrl.btnGeted, response.getRewardFlg);
            }else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.btnReceived, false);//领取按钮
                GameObjectEx.SetActiveEx(m_Ctrl.btnSubmit, false);//提交按钮
                GameObjectEx.SetActiveEx(m_Ctrl.btnApplied, false);
                GameObjectEx.SetActiveEx(m_Ctrl.btnCommitted, false);
                GameObjectEx.SetActiveEx(m_Ctrl.btnGet, false);
                GameObjectEx.SetActiveEx(m_Ctrl.btnGeted, false);
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Undoes the event registration made in InitEvent and hides the model shown by
        // ActivityList.
        EventManager.UnRegSprotoEvent<SprotoType.Other_GetActivityRank.response>(OnGetRankResponse);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("JiangLi");
    }
}
public class UIActivityPetItemCtrl : UISubCtrlBase
{
    public GameObject top;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI score;
    public TextMeshProUGUI timer;
}
public class UIActivityPetItemScreen : SubScreenBase
{
    private UIActivityPetItemCtrl m_Ctrl;

    public UIActivityPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIActivityPetItemCtrl;
    }

    /// <summary>
    /// index is the one-based rank from OnUpdateCell; the timestamp is converted to a long and
    /// formatted twice, with true and then false, on two lines.
    /// </summary>
    public void Updata(SprotoType.ActvityRankInfo petData,int index)
    {
        //排名
        OnTop(index);
        //上传者
        m_Ctrl.txtName.text = petData.name;
        m_Ctrl.score.text = petData.point.ToString();
        var timestamp = Convert.ToInt64(petData.time);
        m_Ctrl.timer.text = $"{Timer.ConvertUnixTimeToSpString(timestamp, true)}\n{Timer.ConvertUnixTimeToSpString(timestamp, false)}";
    }

    /// <summary>
    /// Expects at least four children under top: children 0 to 2 are the badges for ranks 1 to 3,
    /// and child 3 holds a TextMeshProUGUI for any other rank. Example: rank 2 shows only child 1,
    /// and rank 7 shows child 3 with the text "7".
    /// </summary>
    private void OnTop(int order)
    {
        // Every badge is hidden first, so a reused row shows only the badge for its current rank.
        for (int i = 0; i < m_Ctrl.top.transform.childCount; i++)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.top.transform.GetChild(i), false);
        }
        if(order == 1 || order == 2 || order == 3)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.top.transform.GetChild(order - 1), true);
        }else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.top.transform.GetChild(3), true);
            m_Ctrl.top.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = order.ToString();
        }
    }
}
