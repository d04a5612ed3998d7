/*
 * Shows one pet's details in a popup and lets the player confirm putting it in. The parameter
 * carries a pet, a depot pet and a depot index. OnLoadSuccessed caches the ctrl and swaps sprites,
 * and OnInit relies on that cached ctrl to wire the buttons and fill the view. Confirming
 * broadcasts all three parameter values on OnClickRightPetItem with true, then closes the popup.
 */
using UnityEngine;

public class UISacrificePetScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo info;
    public SprotoType.PetInfo depotInfo;
    public long petDepotIndex;
    /// <summary>
    /// Either pet may be null, but not both, because OnInit shows whichever one is set.
    /// </summary>
    public UISacrificePetScreenParameter(SprotoType.PetInfo _info, SprotoType.PetInfo _depotInfo, long _petDepotIndex)
    {
        info = _info;
        depotInfo = _depotInfo;
        petDepotIndex = _petDepotIndex;
    }
}

public class UISacrificePetScreen : ScreenBase
{
    private UISacrificePetCtrl m_Ctrl;
    private UISacrificePetScreenParameter m_Param;
    public UISacrificePetScreen(ScreenParameter parameter) : base("UISacrificePet", parameter)
    {
        
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISacrificePetCtrl;
        OnHuanPi();
        
    }
    /// <summary>
    /// Loads each reskinnable image's sprite by bundle name and sprite name, so the images array
    /// must have entries at indices 0 to 6.
    /// </summary>
    void OnHuanPi()
    {
        //bg
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),  "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),  "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),  "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),  "img_touxiang_dibu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),  "img_touxiang");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uisacrificepet"),  "img_hecheng_zhuangshi2");
        //关闭按钮
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),  "btn_6_big");


    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISacrificePetScreenParameter;
        InitEvent();
        // info takes priority and depotInfo is shown only when info is null; ShowInfo reads petId
        // at once, so both being null throws.
        if (m_Param.info != null)
        {
            ShowInfo(m_Param.info);
        }
        else {
            ShowInfo(m_Param.depotInfo);
        }
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.putIn.onClick.AddListener(()=> {
            // Both pets and the index go out exactly as passed in, even when info is null, and the
            // popup closes only after the broadcast returns.
            EventManager.OnClickRightPetItem.BroadcastMessage(m_Param.info, true, m_Param.depotInfo, m_Param.petDepotIndex);
            CloseSelf();
        });
    }

    private void ShowInfo(SprotoType.PetInfo info)
    {
        // A new CommonPetScreen is built on the shared pet card for each call; tapping the card
        // opens the details screen for the pet it reports.
        var petScreen = new CommonPetScreen(m_Ctrl.petCtrl, new CommonPetScreenParameter((petInfo, Index) => {
            UITool.OpenUIPetDetailsScreen(petInfo.petId, petInfo);
        }));
        petScreen.Init();
        // trans and level are narrowed to int for UpdatePet.
        petScreen.UpdatePet(info.petId, (int)info.trans, (int)info.level);
        petScreen.SetInfo(info);

        //属性
        m_Ctrl.hp.text = info.hp.ToString();
        m_Ctrl.def.text = info.physicalDefense.ToString();
        m_Ctrl.atc.text = info.physicalAttack.ToString();
        m_Ctrl.agi.text = info.agile.ToString();

        //综合评分
        m_Ctrl.score.text = info.score.ToString();


        
        // The monster config is only needed for the star sprite below.
        Data.MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(info.petId);

        // When star upgrades are off the star image is hidden; otherwise its sprite comes from the
        // monster config and the pet's star count.
        if (SingletonTemplate<DataManager>.Instance.isOpenPetUpStar)
        {
            m_Ctrl.level.sprite = UITool.GetLevelSprite(monsterDefine, (int)info.petStar);
        }
        else
        {
            m_Ctrl.level.SetActiveEx(false);
        }

        //元素属性
        m_Ctrl.property.SetProperty(info);
    }
    
}
