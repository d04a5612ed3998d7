/*
 * A popup that confirms rerolling a pet's attributes and lets the player pick one of two cost
 * options, each priced from config by the pet's star. OnLoadSuccessed must run first, because it
 * binds m_Ctrl and skins the images that OnInit later uses. OnInit then wires the toggles and
 * buttons, fills the costs and pet name, and turns on the first toggle. The toggles write 1 or 2
 * into the shared index field. The OK button sends that value in the reroll request and closes the
 * popup.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using TMPro;

public class UIMaeltTipsCtrl : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public ToggleBase togDener; //选中此属性
    public ToggleBase togLock;  //锁定此属性
    public UnityEngine.UI.Button btnOK; //洗练
    public UnityEngine.UI.Button btnCancel; // 取消
    public TMPro.TextMeshProUGUI textDener; //钻石洗练消耗
    public TMPro.TextMeshProUGUI textLock;  //字锁洗练消耗
    public GameObject select1;
    public GameObject select2;
    public TMPro.TextMeshProUGUI info;
    public UIImgHuanPi huanPi;
}

public class UIMaeltTipsScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo petInfo;
    public UIMaeltTipsScreenParameter(PetInfo _petInfo)
    {
        petInfo = _petInfo;
    }
}

public class UIMaeltTipsScreen : ScreenBase
{
    private UIMaeltTipsCtrl m_Ctrl;
    private UIMaeltTipsScreenParameter m_Param;
    /// <summary>
    /// Cost option sent on confirm: 1 for the togDener choice and 2 for the togLock choice. It
    /// starts at 1, which matches togDener being switched on in OnInit.
    /// </summary>
    private int index = 1;
    public UIMaeltTipsScreen(ScreenParameter parameter) : base("UIMaeltTips", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIMaeltTipsCtrl;

        OnHuanPi();

    }
    /// <summary>
    /// Assigns one atlas sprite to each fixed slot of huanPi.images, 0 through 12. Each slot index
    /// is paired with the bundle name and sprite name on its line.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_shuxing_kuang2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_shuxing_kuang1");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");

        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_shuxing_kuang2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_shuxing_kuang1");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "lockDenar");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIMaeltTipsScreenParameter;
        InitEvent();
        ShowInfo(m_Param.petInfo);
        m_Ctrl.togDener.NewIsOn = true;
    }

    private void InitEvent()
    {
        // 注册关闭界面事件传递窗口类型
        RegisterScreenClose(m_Ctrl.btnClose);

        // 选择自动洗练
        m_Ctrl.togDener.onValueChanged.AddListener(v =>
        {
            // Only switching a toggle on changes the choice. The toggle that switches off is
            // ignored, so index always holds the option most recently switched on.
            if (v == true)
            {
                index = 1;
                SetSelect(1);
            }
        });
        m_Ctrl.togLock.onValueChanged.AddListener(v =>
        {
            if (v == true)
            {
                index = 2;
                SetSelect(2);
            }
        });
        m_Ctrl.btnCancel.onClick.AddListener(() =>
        {
            // Cancel closes without sending anything.
            CloseSelf();
        });

        m_Ctrl.btnOK.onClick.AddListener(() =>
        {
            // Only the last argument depends on the player's choice. The pet index comes from the
            // parameter, and the three middle values are fixed.
            ClientSendProtocolMsg.SendNewPetReHeating(m_Param.petInfo.petIndex, 1, 3, 1, index);
            CloseSelf();
        });

    }

    void ShowInfo(PetInfo petInfo)
    {
        ConfigDefine cfgData = Common.m_Configs.GetConfig();
        // The costs are read at petStar - 1 because the config arrays are zero-based; a 3-star pet
        // reads element 2. petStar must be between 1 and the array length.
        m_Ctrl.textDener.text = cfgData.fullAttrDenar[(int)petInfo.petStar - 1].ToString();
        m_Ctrl.textLock.text = cfgData.fullAttrLockDenar[(int)petInfo.petStar - 1].ToString();

        //宠物名字
        string name = "";
        // A custom pet name takes priority. With no custom name, the default name is looked up
        // through the monster config for petId.
        if (!string.IsNullOrEmpty(petInfo.name))
        {
            name = petInfo.name;
        }
        else
        {
            MonsterDefine monsterCfg = Common.m_Configs.GetMonsterByID(petInfo.petId);
            name = SingletonTemplate<DataManager>.Instance.GetPetNameById(monsterCfg.ID);
        }
        // The localized message for this ID is used as a format string and receives the pet name
        // as its first argument.
        m_Ctrl.info.text = string.Format(LanguageUtil.GetLanguageMsgByID(71156), name);
    }

    /// <summary>
    /// Shows only the mark for the chosen option. A value other than 1 or 2 hides both marks.
    /// </summary>
    void SetSelect(int selected)
    {
        m_Ctrl.select1.SetActive(selected == 1);
        m_Ctrl.select2.SetActive(selected == 2);
    }
}
