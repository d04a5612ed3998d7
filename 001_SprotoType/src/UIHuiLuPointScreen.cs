/*
 * Builds the pet-rework panels. The left slot takes a second pet as the cost of a point reset. The
 * right panel shows reroll results sent by the server and sends the chosen result back. Cell views
 * show those results and aura previews, and two popups sit on top. The parts talk through
 * EventManager: OnSelectItemInfo brings the picked pet to the left slot, and OnHuiLuCiShu brings
 * the reroll count to the right panel. A Pet_newPetReHeating response fills the result list, and a
 * result cell's click raises OnHuiLuIndex with a 1-based index, which the right panel turns into a
 * SendNewPetReHeating request.
 */
using System.Collections.Generic;
using Data;
using DG.Tweening;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 洗点修改属性用的
/// </summary>
public class UIHuiLuLeftPetScreen : SubScreenBase
{
    private UIHuiLuLeftPetCtrl m_Ctrl;

    public UIHuiLuLeftPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIHuiLuLeftPetCtrl;
        // The remove-then-add pair lets OnInit run again without stacking a second registration of
        // the same handler, given that RemoveListener drops an earlier one.
        EventManager.OnSelectItemInfo.RemoveListener(OnSelectItemInfo);
        EventManager.OnSelectItemInfo.AddEventListener(OnSelectItemInfo);
        InitScreen();

        // Clearing listeners first keeps a repeated OnInit from leaving two click handlers, each
        // of which would open the selector.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=> 
        {
            // canNeed stays false until Updata has run OnCanNeed, so clicks before that, or when
            // the role owns no qualifying pet, do nothing. The screen listens on OnSelectItemInfo
            // for the pick made in the opened selector.
            if (canNeed)
            {
                DataManager.CombinItemInfo _combinItemInfo = new DataManager.CombinItemInfo();
                _combinItemInfo.id = petId;
                // The long requirement is narrowed to int here, so it has to fit in int range for
                // the selector to get the same value that OnSelectItemInfo later compares against.
                _combinItemInfo.petPoint = (int)point;
                _combinItemInfo.ctype = DataManager.ECombinItem.Pet;
                SingletonMono<GameUIManager>.Instance.OpenUI<UISameItemSelecterScreen>(
                    new UISameItemSelecterScreenParam(_combinItemInfo, 0, role));
            }

        });

    }

    /// <summary>
    /// canNeed is recomputed on each Updata. petId, point, petIndex and role are all written by
    /// Updata and read by the click handler and OnSelectItemInfo.
    /// </summary>
    bool canNeed = false;
    long petId;
    long point;
    long petIndex;
    Role role;

    /// <summary>
    /// Starts with the frame, add icon and check mark hidden. OnCanNeed shows the first two, and an
    /// accepted pick swaps them for the check mark.
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.imgKuang.SetActiveEx(false);
        m_Ctrl.imgAdd.SetActiveEx(false);
        m_Ctrl.imgGou.SetActiveEx(false);
    }


    /// <summary>
    /// _petId and _point describe the pet that must be paid, and _petIndex is the pet being
    /// reworked. That pet is excluded as payment in OnSelectItemInfo. The counter is reset to a red
    /// 0/1 on every call.
    /// </summary>
    public void Updata(long _petId,long _petIndex, long _point,Role _role)
    {
        this.petId = _petId;
        this.point = _point;
        this.petIndex = _petIndex;
        this.role = _role;
        // A new CommonPetScreen wraps the same petCtrl on each call, with a null parameter, only
        // to draw the required pet's card.
        CommonPetScreen _commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl,null);
        _commonPetScreen.UpdatePet(petId,0,0,true);
        OnCanNeed(petId, point, role);
        m_Ctrl.txtPf.text = LanguageUtil.GetLanguageMsgByID(32994L, _point);
        m_Ctrl.txtNum.text = 0 + "/"+1;
        m_Ctrl.txtNum.color = new Color(1,0,0);
    }

    /// <summary>
    /// Scans every entry of role.petInfos. Any pet with the same petId and a score of at least
    /// point turns canNeed on. For example, with point 50, pets scoring 48 and 55 give a match on
    /// the second. An empty dictionary leaves canNeed false.
    /// </summary>
    void OnCanNeed(long petId,long point, Role role)
    {
        canNeed = false;
        foreach (var pet in role.petInfos)
        {
            if (pet.Value.petId == petId && pet.Value.score>= point)
            {
                canNeed = true;
                m_Ctrl.imgKuang.SetActiveEx(true);
                m_Ctrl.imgAdd.SetActiveEx(true);
            }
        }
    }

    /// <summary>
    /// Holds the petIndex of the last pick that passed every check. It keeps that value until
    /// another pick passes.
    /// </summary>
    public long TijaioIndex;
    /// <summary>
    /// 宠物选择结果
    /// </summary>
    /// <param name="_itemInfo"></param>
    /// <param name="selectIndex"></param>
    private void OnSelectItemInfo(object _itemInfo, int selectIndex)
    {
        if (_itemInfo != null)
        {
            PetInfo _info = (_itemInfo as PetInfo);

            // The checks run in this order: bound, locked, score below point, same petIndex as the
            // pet being reworked. The first one that fails shows its tip and leaves all state
            // unchanged. For example, a pet scoring 60 against point 50 is still rejected if it is
            // the pet being reworked.
            if (_info.bind == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(14005L));
                return;
            }
            if (_info.petLock == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068L));
                return;
            }
            if (_info.score < point)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70607L));
                return;
            }
            if (_info.petIndex == petIndex)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000099L));
                return;
            }
            // On success the slot shows the check mark and a green 1/1; the red channel is 60/255,
            // about 0.235.
            TijaioIndex = _info.petIndex;
            m_Ctrl.imgKuang.SetActiveEx(false);
            m_Ctrl.imgAdd.SetActiveEx(false);
            m_Ctrl.imgGou.SetActiveEx(true);
            m_Ctrl.txtNum.text = 1 + "/" + 1;
            m_Ctrl.txtNum.color = new Color(60/255.0f, 1.0f, 0.0f);
        }
    }

    /// <summary>
    /// OnDestroy是自己UI层被销毁时自己调用的,SubScreen如果需要清除操作在此方法写
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unregistering stops a destroyed screen from reacting to later selections.
        EventManager.OnSelectItemInfo.RemoveListener(OnSelectItemInfo);
    }
}


/// <summary>
/// obj1 is the view before any result and obj2 the result view. trans1 and reuse1 list results for
/// counts under 10, and trans2 and reuse2 list them for 10 and above. reuseTuJian lists aura
/// previews.
/// </summary>
public class UIHuiLuRightCtrl : UISubCtrlBase
{
    public List<TextMeshProUGUI> txtNames;
    public GameObject obj1;
    public GameObject obj2;
    public TextMeshProUGUI txtJieS;
    public TextMeshProUGUI txtJieTs;
    public Transform trans1;
    public Transform trans2;
    public ReuseLayout reuse1;
    public ReuseLayout reuse2;
    public ReuseLayout reuseTuJian;
}
/// <summary>
/// Carries the pet being reworked and the role that owns it. The role's rid is sent with the result
/// choice.
/// </summary>
public class UIHuiLuRightScreenParameter : ScreenParameter
{
    public PetInfo Pet;
    public Role role;
    public UIHuiLuRightScreenParameter(PetInfo _Pet,Role _role)
    {
        Pet = _Pet;
        role = _role;
    }
}
/// <summary>
/// 宠物属性重作
/// </summary>
public class UIHuiLuRightScreen : SubScreenBase
{
    private UIHuiLuRightCtrl m_Ctrl;
    private UIHuiLuRightScreenParameter m_Param;
    /// <summary>
    /// The last count received on OnHuiLuCiShu. It stays 0 until the first event, so responses that
    /// arrive earlier with non-zero times are ignored.
    /// </summary>
    int huiluNum = 0;
    Data.HuiluDefine huilu;
    public UIHuiLuRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIHuiLuRightCtrl;
        m_Param = param as UIHuiLuRightScreenParameter;
        // The config is looked up by the pet's imageId, and the entry with id 0 is used when that
        // returns null.
        huilu = Common.m_Configs.GetHuiluByID(m_Param.Pet.imageId);
        if (huilu == null)
        {
            huilu = Common.m_Configs.GetHuiluByID(0);
        }


        // Both steps need huilu set above, and InitScreen reads its aura list.
        InitEvent();
        InitScreen();
    }



    private void InitEvent()
    {
        EventManager.OnHuiLuCiShu.AddEventListener(OnHuiLuCiShu);
        EventManager.RegSprotoEvent<Pet_newPetReHeating.response>(PetReHeatingResponse);
        EventManager.OnHuiLuIndex.AddEventListener(OnHuiLuIndex);
    }

    private void InitScreen()
    {
        m_Ctrl.obj1.SetActive(true);
        m_Ctrl.obj2.SetActive(false);

        // Both result lists start with zero cells and are only filled by PetReHeatingResponse.
        m_Ctrl.reuse1.cellScreenBase = typeof(UIHuiLuRightItem);
        m_Ctrl.reuse1.onUpdateCell = OnUpdate;
        m_Ctrl.reuse1.cellCount = 0;

        m_Ctrl.reuse2.cellScreenBase = typeof(UIHuiLuRightItem);
        m_Ctrl.reuse2.onUpdateCell = OnUpdate;
        m_Ctrl.reuse2.cellCount = 0;

        // Only aura ids above 0 are kept, and a null or empty list gives no preview cells. For
        // example, ids [0, 12, 7] become [12, 7] and a cellCount of 2.
        aruaIds.Clear();
        if (huilu.aruaList != null && huilu.aruaList.Count > 0)
        {
            foreach (var arua in huilu.aruaList)
            {
                if (arua.aruaId > 0)
                {
                    aruaIds.Add(arua.aruaId);
                }
            }
        }
        m_Ctrl.reuseTuJian.cellScreenBase = typeof(UIHuiLuRightTuJianScreen);
        m_Ctrl.reuseTuJian.onUpdateCell = onUpdateTuJian;
        m_Ctrl.reuseTuJian.cellCount = aruaIds.Count;
    }

    /// <summary>
    /// ReuseLayout passes indices below cellCount, and cellCount is taken from reHeatingSave.Count,
    /// so the index stays inside the list.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreen,int index)
    {
        (subScreen as UIHuiLuRightItem).Updata(reHeatingSave[index], index, m_Param.Pet);
    }
    private void onUpdateTuJian(SubScreenBase subScreen, int index)
    {
        (subScreen as UIHuiLuRightTuJianScreen).Updata(aruaIds[index], m_Param.Pet);
    }
    /// <summary>
    /// Only counts of 1, 5 and 10 change the labels. Any other value is still stored in huiluNum,
    /// and the texts keep whatever they showed before being resized.
    /// </summary>
    private void OnHuiLuCiShu(int _num)
    {
        huiluNum = _num;
        switch (_num)
        {
            case 1:
                foreach (var txtName in m_Ctrl.txtNames)
                {
                    txtName.text = LanguageUtil.GetLanguageMsgByID(40000000077);
                }
                m_Ctrl.txtJieS.text = LanguageUtil.GetLanguageMsgByID(40000000081);
                m_Ctrl.txtJieTs.text = LanguageUtil.GetLanguageMsgByID(40000000082);
                break;
            case 5:
                foreach (var txtName in m_Ctrl.txtNames)
                {
                    txtName.text = LanguageUtil.GetLanguageMsgByID(40000000078);
                }
                m_Ctrl.txtJieS.text = LanguageUtil.GetLanguageMsgByID(40000000083);
                m_Ctrl.txtJieTs.text = LanguageUtil.GetLanguageMsgByID(40000000084);
                break;
            case 10:
                foreach (var txtName in m_Ctrl.txtNames)
                {
                    txtName.text = LanguageUtil.GetLanguageMsgByID(40000000079);
                }
                m_Ctrl.txtJieS.text = LanguageUtil.GetLanguageMsgByID(40000000085);
                m_Ctrl.txtJieTs.text = LanguageUtil.GetLanguageMsgByID(40000000086);
                break;
        }

        // Each text's height is set to its line count times 22, so 3 lines give 66. The forced
        // rebuild then lays out the panel with these sizes right away.
        int lineText1 = m_Ctrl.txtJieS.GetTextInfo(m_Ctrl.txtJieS.text).lineCount;
        m_Ctrl.txtJieS.rectTransform().sizeDelta = new Vector2(m_Ctrl.txtJieS.rectTransform().sizeDelta.x, lineText1 * 22);
        int lineText2 = m_Ctrl.txtJieTs.GetTextInfo(m_Ctrl.txtJieTs.text).lineCount;
        m_Ctrl.txtJieTs.rectTransform().sizeDelta = new Vector2(m_Ctrl.txtJieTs.rectTransform().sizeDelta.x, lineText2 * 22);

        LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.rectTransform());
    }
    List<PetInitReHeatInfo> reHeatingSave = new List<PetInitReHeatInfo>();
    List<long> aruaIds = new List<long>();
    int selectIndex = 0;
    private void PetReHeatingResponse(Pet_newPetReHeating.response response)
    {
        if (response!=null)
        {
            // Action 1 carries a result list, and any other action returns the panel to its
            // pre-result view.
            if (response.action==1)
            {
                // Only the response whose times equals the current count is shown. With huiluNum
                // 5, a response with times 10 is dropped. selectIndex keeps that times value for
                // the request sent from OnHuiLuIndex.
                if (huiluNum!=response.times)
                {
                    return;
                }
                selectIndex = (int)response.times;
                reHeatingSave.Clear();
                if (response.reHeatingSave!=null)
                {
                    reHeatingSave.AddRange(response.reHeatingSave);
                }

                m_Ctrl.obj1.SetActive(false);
                m_Ctrl.obj2.SetActive(true);

                // Counts below 10 fill reuse1 and show trans1, and 10 or more fill reuse2 and show
                // trans2. Setting cellCount before Rebuild makes the list build that many cells.
                if (huiluNum<10)
                {
                    m_Ctrl.trans1.SetActiveEx(true);
                    m_Ctrl.trans2.SetActiveEx(false);
                    m_Ctrl.reuse1.cellCount = reHeatingSave.Count;
                    m_Ctrl.reuse1.Rebuild();
                }
                else
                {
                    m_Ctrl.trans1.SetActiveEx(false);
                    m_Ctrl.trans2.SetActiveEx(true);
                    m_Ctrl.reuse2.cellCount = reHeatingSave.Count;
                    m_Ctrl.reuse2.Rebuild();
                }
            }
            else
            {
                m_Ctrl.obj1.SetActive(true);
                m_Ctrl.obj2.SetActive(false);
            }
        }
    }

    /// <summary>
    /// index arrives 1-based from a result cell. It is sent with the pet's petIndex, the stored
    /// selectIndex, the literal values shown, and the role's rid.
    /// </summary>
    private void OnHuiLuIndex(int index)
    {
        ClientSendProtocolMsg.SendNewPetReHeating(m_Param.Pet.petIndex,selectIndex, 2, index, 0, m_Param.role.roleAttr.rid);
    }

    /// <summary>
    /// OnDestroy是自己UI层被销毁时自己调用的,SubScreen如果需要清除操作在此方法写
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // All three registrations made in InitEvent are removed, so a destroyed panel no longer
        // gets counts, responses or cell clicks.
        EventManager.OnHuiLuCiShu.RemoveListener(OnHuiLuCiShu);
        EventManager.UnRegSprotoEvent<Pet_newPetReHeating.response>(PetReHeatingResponse);
        EventManager.OnHuiLuIndex.RemoveListener(OnHuiLuIndex);
    }
}


public class UIHuiLuRightItemCtrl : UISubCtrlBase
{
    public RawImage raw;
    public Image imgNo;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;
    public Button btn;
}

public class UIHuiLuRightItem : SubScreenBase
{
    private UIHuiLuRightItemCtrl m_Ctrl;

    public UIHuiLuRightItem(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIHuiLuRightItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        // Broadcasts index plus one, so the first cell sends 1, as OnHuiLuIndex expects.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnHuiLuIndex.BroadcastMessage(index + 1);
        });
    }
    int index = 0;
    string StrName = "";
    /// <summary>
    /// Fills the four stat texts from the result. The model name is keyed by cell index, so
    /// HideUIRole runs before a new model is shown under the same name when a cell is reused.
    /// </summary>
    public void Updata(PetInitReHeatInfo info,int _index,PetInfo _Pet)
    {
        index = _index;
        m_Ctrl.txtHp.text = info.hp.ToString();
        m_Ctrl.txtAtc.text = info.physicalAttack.ToString();
        m_Ctrl.txtDef.text = info.physicalDefense.ToString();
        m_Ctrl.txtAgi.text = info.agile.ToString();

        StrName = "HuiLuPetGuangHuan" + _index;
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(StrName);
        // A result without an aura, with an id of 0 or less, shows the imgNo placeholder instead
        // of a model.
        if (info.aruaId>0)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(StrName, m_Ctrl.raw, _Pet.imageId,0,1,3, info.aruaId,0, _Pet.lightEffectId,true,2f);
            m_Ctrl.raw.SetActiveEx(true);
            m_Ctrl.imgNo.SetActiveEx(false);
        }
        else
        {
            m_Ctrl.raw.SetActiveEx(false);
            m_Ctrl.imgNo.SetActiveEx(true);
        }
     
    }


    /// <summary>
    /// OnDestroy是自己UI层被销毁时自己调用的,SubScreen如果需要清除操作在此方法写
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Releases the model shown under this cell's last name.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(StrName);
    }
}

public class UIHuiLuRightTuJianCtrl : UISubCtrlBase
{
    public RawImage raw;
    public Button btn;
}

public class UIHuiLuRightTuJianScreen : SubScreenBase
{
    private UIHuiLuRightTuJianCtrl m_Ctrl;
    

    public UIHuiLuRightTuJianScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIHuiLuRightTuJianCtrl;

    }
    string StrName = "";
    public void Updata(long aruaId, PetInfo _Pet)
    {
        // The name is keyed by aura id, and hiding it first clears any model this name already
        // showed before the preview is drawn at scale 1.5.
        StrName = "HuiLuPetTuJian"+aruaId;
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(StrName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(StrName, m_Ctrl.raw, _Pet.imageId,0,1,3, aruaId,0, _Pet.lightEffectId,true,1.5f);
        m_Ctrl.raw.SetActiveEx(true);

        // The button is rebound on every Updata so a click opens the info popup for the aura this
        // cell shows now.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=> 
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIPetGuanHuanInfoScreen>(new UIPetGuanHuanInfoScreenParameter(aruaId, _Pet));
        });
    }

    /// <summary>
    /// OnDestroy是自己UI层被销毁时自己调用的,SubScreen如果需要清除操作在此方法写
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(StrName);
    }
}

public class UIHuiLuTipsCtrl : UICtrlBase
{
    public UIImgHuanPi huanPi;
}

public class UIHuiLuTipsScreen : ScreenBase
{
    public UIHuiLuTipsScreen(ScreenParameter parameter) : base("UIHuiLuTips", parameter)
    {
    }
    private UIHuiLuTipsCtrl m_Ctrl;

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIHuiLuTipsCtrl;

        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Replaces the sprite of the first huanPi image with one loaded from the named bundle. It
        // reads m_Ctrl, so it runs after the cast above.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_sy_infor2_floor");
    }
    /// <summary>
    /// 当UIManager打开该UI时调用,逻辑代码写在这里
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

    }
}


public class UIPetGuanHuanInfoCtrl : UICtrlBase
{
    public TextMeshProUGUI txtInfo;
    public RawImage raw;
    public UIImgHuanPi huanPi;
}
public class UIPetGuanHuanInfoScreenParameter : ScreenParameter
{
    public long aruaId;
    public PetInfo Pet;
    public UIPetGuanHuanInfoScreenParameter(long _aruaId, PetInfo _Pet)
    {
        aruaId = _aruaId;
        Pet = _Pet;
    }
}

public class UIPetGuanHuanInfoScreen : ScreenBase
{
    public UIPetGuanHuanInfoScreen(ScreenParameter parameter) : base("UIPetGuanHuanInfo", parameter)
    {
    }
    private UIPetGuanHuanInfoCtrl m_Ctrl;
    private UIPetGuanHuanInfoScreenParameter m_Param;

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // InitScreen, called from OnInit, reads m_Ctrl, so this cast has to happen before OnInit
        // runs.
        m_Ctrl = ctrl as UIPetGuanHuanInfoCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirideinfo"), "renwutu5");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirideinfo"), "renwutu5");
    }
    /// <summary>
    /// 当UIManager打开该UI时调用,逻辑代码写在这里
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIPetGuanHuanInfoScreenParameter;
        InitScreen();
    }

    string StrName = "";
    private void InitScreen()
    {
        // The description text comes from DataManager by aura id, and the model is drawn under a
        // name keyed by that same id.
        m_Ctrl.txtInfo.text = SingletonTemplate<DataManager>.Instance.GetAruaDesById(m_Param.aruaId);
        StrName = "UIPetGuanHuanInfo" + m_Param.aruaId;
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(StrName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(StrName, m_Ctrl.raw, m_Param.Pet.imageId,0,1,3, m_Param.aruaId,0, m_Param.Pet.lightEffectId,true,2);
    }

    /// <summary>
    /// Hides the model shown under StrName when the popup closes.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(StrName);
    }
}


/// <summary>
/// Holds the view references of a paged pet list: the list, close and page buttons, the page label,
/// one more button, and the image-swap component.
/// </summary>
public class UIHuiShouPetCtrl : UICtrlBase
{
    public ReuseLayout reuse;
    public Button btnClose;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage; 
    public Button btn;
    public UIImgHuanPi huanPi;
}
