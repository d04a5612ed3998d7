/*
 * Lets the player either recall the pet that is in battle or call another pet for one role.
 * UIBattleSelectRideCtrl holds the scene references, and UIBattleSelectRideScreenParameter carries
 * the role id. OnLoadSuccessed reskins the panel, collects the eligible pets into petInfos, and
 * wires the buttons and the cancel event. OnInit then sizes the reuse layout from that list.
 * Recall and CallPet each send a CALL battle command and close the screen, or show a tip when they
 * cannot.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBattleSelectRideCtrl : UICtrlBase
{
    /// <summary>
    /// A scrolling list whose cells are created as UISelectPetMsgBoxItemScreen and filled by
    /// OnUpateItem.
    /// </summary>
    public ReuseLayout reuseLayout;
    
    public Button btnClose;
    public Button btnSelect;
    /// <summary>
    /// btnSelect triggers Recall and btnSend triggers CallPet.
    /// </summary>
    public Button btnSend;
    
    public UIImgHuanPi huanPi;
}

public class UIBattleSelectRideScreenParameter : ScreenParameter
{
    /// <summary>
    /// Id of the role whose pets are listed; every lookup and command on this screen is keyed by
    /// it.
    /// </summary>
    public long rid;

    public UIBattleSelectRideScreenParameter(long _rid)
    {
        rid = _rid;
    }
}

public class UIBattleSelectRideScreen : ScreenBase
{
    private UIBattleSelectRideScreenParameter m_Param;
    private UIBattleSelectRideCtrl m_Ctrl;

    /// <summary>
    /// Pets shown in the list, rebuilt by GetPetInfos; cell indices index directly into it.
    /// </summary>
    private List<PetInfo> petInfos = new List<PetInfo>();

    public UIBattleSelectRideScreen(ScreenParameter parameter) : base(UIConst.UIBattleSelectRide, parameter)
    {
    }
    
    private void GetPetInfos()
    {
        // Cleared first so that a repeated call does not duplicate pets.
        petInfos.Clear();

        foreach (var petInfo in MultiDataMgr<Role>.GetEx(m_Param.rid).petInfos)
        {
            // Only pets with status 1 and battle HP above zero are listed.
            if (petInfo.Value.status == 1 && petInfo.Value.battleHp > 0)
            {
                petInfos.Add(petInfo.Value);
            }
        }
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = this.ctrl as UIBattleSelectRideCtrl;
        m_Param = this.param as UIBattleSelectRideScreenParameter;
        OnHuanPi();

        GetPetInfos();

        // Closing broadcasts a ChangeRide cancel, which this screen also listens for.
        m_Ctrl.btnClose.onClick.AddListener(() => {
            CloseSelf();
            EventManager.OnCancelSelectBattleCmd.BroadcastMessage(EBattleCmdType.ChangeRide);
        });
        
        m_Ctrl.btnSelect.onClick.AddListener(Recall);
        m_Ctrl.btnSend.onClick.AddListener(CallPet);

        RegisterFEvent(EventManager.OnCancelSelectBattleCmd.Register(OnCancelSelectBattleCmd));
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_jiaoyisuo_aoxian2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "renwutu3");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_chongwu_aoxian");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_chongwu_aoxian");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_jiantou"); 
    }

    private void OnCancelSelectBattleCmd(EBattleCmdType cmdType)
    {
        if (cmdType == EBattleCmdType.ChangeRide)
        {
            CloseSelf();
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        // Depends on m_Ctrl and petInfos from OnLoadSuccessed, because InitScreen reads the layout
        // and petInfos.Count.
        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISelectPetMsgBoxItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpateItem;
        // The cell count equals petInfos.Count, which keeps every index passed to OnUpateItem
        // inside the list; an empty list gives no cells.
        m_Ctrl.reuseLayout.cellCount = petInfos.Count;
    }

    private void OnUpateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UISelectPetMsgBoxItemScreen).UpdateItem(petInfos[index], true);
    }

    private void Recall()
    {
        // A battle number above -1 means the role has a pet in battle that can be recalled.
        if (Singleton<BattleLogic>.Instance.GetPetBattleNo(m_Param.rid) > -1)
        {
            // The last command argument is cleared because a recall carries no pet index; the CALL
            // command goes out with an empty argument.
            LocalStore.SetStringValue(LocalName.LastRoleCmdArg, "",m_Param.rid);
            SingletonTemplate<BattleHandler>.Instance.SendBattleCmdImpl(RoleType.ROLE, BattleCmd.CALL, -1, "", false, "", false, "", m_Param.rid);
            CloseSelf();
        }
        else
        {
            //场上没有召唤兽
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70706));
            return;
        }
    }

    private void CallPet()
    {
        bool isSelected = false;

        // Scans the layout's live cells and uses the first one marked as selected; its petIndex is
        // saved as the last argument and sent with CALL.
        foreach (var item in m_Ctrl.reuseLayout.subScreenList)
        {
            var screen = item as UISelectPetMsgBoxItemScreen;

            if (screen.isSelect)
            {
                var petIndex = screen.petInfo.petIndex.ToString();

                LocalStore.SetStringValue(LocalName.LastRoleCmdArg, petIndex,m_Param.rid);
                SingletonTemplate<BattleHandler>.Instance.SendBattleCmdImpl(RoleType.ROLE, BattleCmd.CALL, -1, petIndex
                    ,false
                    ,""
                    ,false
                    ,""
                    ,m_Param.rid);
                isSelected = true;
                break;
            }
        }

        // The screen closes only when a pet was sent; otherwise it stays open and shows a tip.
        if (isSelected)
        {
            CloseSelf();
        }
        else
        {
            //请选择宠物
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70694));
        }
    }
}
