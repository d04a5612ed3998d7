/*
 * Shows the bonuses a pet gets from its petNewZfSave entries split apart from its base stats, plus
 * one gem-slot sub-screen per configured ctrl. InitScreen computes the split and rebuilds the
 * slots; it runs on init and again whenever a NewPet_UsePetNewZf or NewPet_DelPetNewZf response
 * arrives. Picking a removal function in an item's details opens a confirmation that shows a
 * currency cost from the unloadPetZfSave config. On OK it sends SendDelPetNewZf if the currency
 * check passes. OnClose unregisters the three handlers that OnInit registered.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIPetZhuFuCtrl : UICtrlBase
{
    public Button btnClose;
    public TMPro.TextMeshProUGUI txtHp;
    public TMPro.TextMeshProUGUI txtAtc;
    public TMPro.TextMeshProUGUI txtDef;
    public TMPro.TextMeshProUGUI txtAig;
    /// <summary>
    /// One CommonPetGemScreen is created per entry, with the entry's list index passed as its slot
    /// index.
    /// </summary>
    public List<CommonPetGemCtrl> gemCtrls;
 
    public UIImgHuanPi huanPi;
}

public class UIPetZhuFuScreenParameter:ScreenParameter
{
    public SprotoType.PetInfo pet;
    public Role role;
    /// <summary>
    /// role supplies the rid sent with the delete request and is also handed to each gem
    /// sub-screen.
    /// </summary>
    public UIPetZhuFuScreenParameter(SprotoType.PetInfo _pet,Role _role)
    {
        this.pet = _pet;
        this.role = _role;
    }
}

public class UIPetZhuFuScreen : ScreenBase
{
    UIPetZhuFuCtrl m_Ctrl;
    private UIPetZhuFuScreenParameter m_Param;
     /// <summary>
     /// Read once by the field initializer when the screen object is constructed; its currencyType
     /// and currencyValue set the price quoted and checked in OnClickItemDetailsFunc.
     /// </summary>
     Data.familyBattleReward family = Common.m_Configs.GetConfig().unloadPetZfSave;
    public UIPetZhuFuScreen(ScreenParameter parameter) : base("UIPetZhuFu", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is assigned only here, and OnInit and OnHuanPi dereference it, so this must run
        // first.
        this.m_Ctrl = this.ctrl as UIPetZhuFuCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns 31 sprites to huanPi.images[0..30] by fixed index, so the prefab's slot order must
    /// match and the list must hold at least 31 entries. Slot 0 comes from uispr_public_big, slots
    /// 1, 2 and 27–30 come from uispr_public, and slots 3–26 come from uispr_uipet. Slots 3–6 share
    /// btn_chongwu_dikuang, and slots 7–26 form four groups of five: mingwen1, mingwen3, mingwen3,
    /// jiahao3, mingwen1.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),"img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"btn_jiahao3");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"btn_jiahao3");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"btn_jiahao3");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen1");

        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"btn_jiahao3");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"),"img_chongwu_mingwen1");
        
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_shuxing_di");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_shuxing_shui");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_shuxing_huo");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_shuxing_feng");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = this.param as UIPetZhuFuScreenParameter;
        RegisterScreenClose(m_Ctrl.btnClose);
        // Both responses lead to the same full redraw in InitScreen; OnClose removes them with the
        // same method references.
        EventManager.RegSprotoEvent<SprotoType.NewPet_UsePetNewZf.response>(OnUsePetNewZf);
        EventManager.RegSprotoEvent<SprotoType.NewPet_DelPetNewZf.response>(OnDelPetNewZf);
        EventManager.OnClickItemDetailsNewFunc.AddEventListener(OnClickItemDetailsFunc);
        InitScreen();
    }
    private void InitScreen()
    {
        // When HasZfSave is false the four stat texts are not written and keep their previous
        // contents, but the gem slots are still rebuilt.
        if (m_Param.pet.HasZfSave)
        {
            long hp = 0;
            long atc = 0;
            long def = 0;
            long aig = 0;
            // Sums each fix field over all entries of the map; a null map leaves every sum at 0,
            // so each text shows the full stat as its base part with a bonus of 0.
            if (m_Param.pet.petNewZfSave != null)
            {
                foreach (var item in m_Param.pet.petNewZfSave)
                {
                    if (item.Value.hpMaxFix != 0)
                    {
                        hp += item.Value.hpMaxFix;
                    }
                    if (item.Value.physicalAttackFix != 0)
                    {
                        atc += item.Value.physicalAttackFix;
                    }
                    if (item.Value.physicalDefenseFix != 0)
                    {
                        def += item.Value.physicalDefenseFix;
                    }
                    if (item.Value.agileFix != 0)
                    {
                        aig += item.Value.agileFix;
                    }
                }
            }
            // Base part is the total stat minus the summed bonus. For example, hpMax 500 with
            // entries whose hpMaxFix are 30 and 20 gives hp 50 and hpNo 450, displayed as "450 +
            // (50)".
            long hpNo = m_Param.pet.hpMax - hp;
            long atcNo = m_Param.pet.physicalAttack - atc;
            long defNo = m_Param.pet.physicalDefense - def;
            long aigNo = m_Param.pet.agile - aig;

            // TextMeshPro rich-text color tags tint only the bonus number: red for hp, #00D2FF for
            // attack, #fcff01 for defense and #13fc13 for agility.
            this.m_Ctrl.txtHp.text = hpNo.ToString() + " + (<color=#ff0000>" + hp.ToString() + "</color>)";
            this.m_Ctrl.txtAtc.text = atcNo.ToString() + " + (<color=#00D2FF>" + atc.ToString() + "</color>)";
            this.m_Ctrl.txtDef.text = defNo.ToString() + " + (<color=#fcff01>" + def.ToString() + "</color>)";
            this.m_Ctrl.txtAig.text = aigNo.ToString() + " + (<color=#13fc13>" + aig.ToString() + "</color>)";
        }
        // Existing gem sub-screens are cleared first, so a redraw after a response replaces them
        // rather than adding a second set.
        ClearSubScreens<CommonPetGemScreen>();
        for (int i = 0; i < m_Ctrl.gemCtrls.Count; i++)
        {
            CreateSubScreen<CommonPetGemScreen>(m_Ctrl.gemCtrls[i], new CommonPetGemScreenParameter(m_Param.pet,i,this.m_Param.role));
        }
    }
    private void OnClickItemDetailsFunc(long itemId, long funcId, long itemIndex, int itemNum)
    {
        // Language message 80038 is filled with the currency symbol for the configured type and
        // the configured amount.
        var tips = LanguageUtil.GetLanguageMsgByID(80038, StringUtil.GetCurrecySymbol(family.currencyType), family.currencyValue);
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(tips,
                                                                            (result) =>
                                                                            {
                                                                                if (result == EResult.OK)
                                                                                {
                                                                                    // The delete request is sent only when GetCurrency
                                                                                    // returns true for that type, amount and rid; it
                                                                                    // identifies the pet by petIndex and the entry by
                                                                                    // the clicked itemIndex. Otherwise message 70678 is
                                                                                    // shown and nothing is sent.
                                                                                    if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)family.currencyType, family.currencyValue, m_Param.role.roleAttr.rid))
                                                                                    {
                                                                                        ClientSendProtocolMsg.SendDelPetNewZf(m_Param.pet.petIndex, itemIndex, m_Param.role.roleAttr.rid);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                                                                                    }
                                                                                    
                                                                                }
                                                                            }));
    }
    private void OnUsePetNewZf(SprotoType.NewPet_UsePetNewZf.response response)
    {
        // The response payload itself is not read; InitScreen redraws from m_Param.pet.
        InitScreen();
    }
    private void OnDelPetNewZf(SprotoType.NewPet_DelPetNewZf.response response)
    {
        // Same redraw as after a use response.
        InitScreen();
    }
    protected override void OnClose()
    {
        base.OnClose();
        
        EventManager.UnRegSprotoEvent<SprotoType.NewPet_DelPetNewZf.response>(OnDelPetNewZf);
        EventManager.UnRegSprotoEvent<SprotoType.NewPet_UsePetNewZf.response>(OnUsePetNewZf);
        EventManager.OnClickItemDetailsNewFunc.RemoveListener(OnClickItemDetailsFunc);
    }
}
