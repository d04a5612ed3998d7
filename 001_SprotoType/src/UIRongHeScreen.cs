/*
 * Runs the screen where the player fills pet slots and sends a fusion request. Each
 * UIRongHeItemCtrl gets a UIRongHeItemScreen sub-screen, stored in heItemScreens in the same
 * order. Slots 0 and 1 are required and slot 2 is optional. When a slot picks a pet it calls
 * SetRongHePet, which removes that pet from the other slots and shows the monster that
 * GetPetFusionCode predicts from slots 0 and 1. The action button sends SendPetFusion with the
 * slots' pet indexes, and a matching OnFiveOpen event clears everything.
 */
using System.Collections.Generic;
using UnityEngine;
using SprotoType;
using Data;
using TMPro;

public class UIRongHeScreen : ScreenBase
{
    protected UIRongHeCtrl m_Ctrl;
    /// <summary>
    /// Slot sub-screens by position. Indexes 0, 1 and 2 are read directly, so the controller needs
    /// at least three item controls once the first two slots are filled.
    /// </summary>
    protected List<UIRongHeItemScreen> heItemScreens = new List<UIRongHeItemScreen>();

    public UIRongHeScreen(ScreenParameter parameter)
        : base("UIRongHe", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is set here, and OnInit, InitEvent and InitScreen all read it.
        m_Ctrl = ctrl as UIRongHeCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns sprites to the huanPi images by fixed position 0 to 18, so the images list must have
    /// at least 19 entries in that order. The sprites come from the public, public_big and ronghe
    /// bundles; OnClose recycles only the ronghe one.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_diban1");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_chongwu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_tianjia");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_chongwu");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_tianjia");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_chongwu");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_tianjia");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"), "rh_bg_guize");
    }
    protected override void OnInit()
    {
        base.OnInit();
        // Events are wired before the slot sub-screens exist; the button handler reads
        // heItemScreens only when it is clicked.
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Global event; OnClose removes this listener so a closed screen is not reset.
        EventManager.OnFiveOpen.AddEventListener(OnFiveOpen);
        m_Ctrl.btn.onClick.AddListener(() => {
            // Nothing is sent unless both required slots are filled; otherwise the click does
            // nothing. The optional slot is passed as -1 when empty. Example: slots 0 and 1 hold
            // indexes 5 and 9 and slot 2 is empty, so SendPetFusion(5, 9, -1) is sent.
            if (heItemScreens[0].petInfo != null && heItemScreens[1].petInfo != null)
            {
                long fourId = -1;
                if (heItemScreens[2].petInfo != null)
                {
                    fourId = heItemScreens[2].petInfo.petIndex;
                }
                ClientSendProtocolMsg.SendPetFusion(heItemScreens[0].petInfo.petIndex, heItemScreens[1].petInfo.petIndex, fourId);
            }
        });
    }

    private void InitScreen()
    {
        // Creates one sub-screen per item control in list order, which decides which slot is 0, 1
        // and 2.
        foreach (var item in m_Ctrl.heItemCtrls)
        {
            UIRongHeItemScreen screen = CreateSubScreen<UIRongHeItemScreen>(item);
            heItemScreens.Add(screen);
        }
        // The result preview stays hidden until the two required pets are chosen.
        m_Ctrl.imgIcon.SetActiveEx(false);
        m_Ctrl.txtName.SetActiveEx(false);
        m_Ctrl.SetProperty.SetActiveEx(false);
    }

    /// <summary>
    /// Called by a slot after it stores its new pet. The other slots drop that pet first, so moving
    /// a pet from slot 0 to slot 1 leaves slot 0 empty, and the preview is then hidden.
    /// </summary>
    public void SetRongHePet(UIRongHeItemScreen heItemScreen)
    {
        foreach (var item in heItemScreens)
        {
            if (item != heItemScreen) item.SetRongHePet(heItemScreen.petInfo);
        }
        if (heItemScreens[0].petInfo != null && heItemScreens[1].petInfo != null)
        {
            // Only slots 0 and 1 feed the predicted id; slot 2 does not change the preview.
            int id = Singleton<PetMixInfo>.Instance.GetPetFusionCode(heItemScreens[0].petInfo, heItemScreens[1].petInfo);
            MonsterDefine monster = Common.m_Configs.GetMonsterByID(id);
            // If no monster config exists for the id, the preview is hidden, the same as when a
            // required pet is missing.
            if (monster != null)
            {
                m_Ctrl.imgIcon.sprite = UITool.GetPetStaticImage(monster.imageId);
                m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(id);
                m_Ctrl.SetProperty.SetMonsterProperty(monster);
                m_Ctrl.imgIcon.SetActiveEx(true);
                m_Ctrl.txtName.SetActiveEx(true);
                m_Ctrl.SetProperty.SetActiveEx(true);
            }
            else
            {
                m_Ctrl.imgIcon.SetActiveEx(false);
                m_Ctrl.txtName.SetActiveEx(false);
                m_Ctrl.SetProperty.SetActiveEx(false);
            }
        }
        else
        {
            m_Ctrl.imgIcon.SetActiveEx(false);
            m_Ctrl.txtName.SetActiveEx(false);
            m_Ctrl.SetProperty.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Acts only when the event's rid equals the logged-in role's rid; it then hides the preview
    /// and empties every slot.
    /// </summary>
    private void OnFiveOpen(long rid)
    {
        if (rid == Role.curLoginRid)
        {
            m_Ctrl.imgIcon.SetActiveEx(false);
            m_Ctrl.txtName.SetActiveEx(false);
            m_Ctrl.SetProperty.SetActiveEx(false);
            foreach (var item in heItemScreens)
            {
                item.InitScreen();
            }
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the global listener and the button handlers, and recycles the ronghe sprite
        // bundle that OnHuanPi loaded from.
        EventManager.OnFiveOpen.RemoveListener(OnFiveOpen);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_ronghe"));
        m_Ctrl.btn.onClick.RemoveAllListeners();
    }
}
