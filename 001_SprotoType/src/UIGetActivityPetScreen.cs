/*
 * Dialog built from the UIGetActivityPet prefab that shows a pet and asks for confirmation.
 * OnLoadSuccessed caches the control and swaps six background and button sprites. OnInit then
 * reads the parameter, wires the buttons and fills in the pet image and text, so it relies on the
 * control already being cached. Confirming sends SendNewGetActivityRank(2, -1) and closes the
 * dialog, while cancel and close only close it.
 */
using SprotoType;
using Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class UIGetActivityPetScreen : ScreenBase
{
    private UIGetActivityPetCtrl m_Ctrl;
    private UIGetActivityPetScreenParameter m_Param;

    public UIGetActivityPetScreen(ScreenParameter parameter) : base("UIGetActivityPet", parameter)
    {
        
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIGetActivityPetCtrl;

        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Assumes the huanPi list holds at least six images, indices 0 to 5.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uiactivity"), "img_lianchong_zhuangshi");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIGetActivityPetScreenParameter;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose); 
        m_Ctrl.btnCancel.onClick.AddListener(() => { CloseSelf(); });
        m_Ctrl.btnOk.onClick.AddListener(() => 
        {
            ClientSendProtocolMsg.SendNewGetActivityRank(2, -1);
            CloseSelf(); 
        });
    }

    private void InitScreen()
    {
        // When the pet ID has no monster entry, the icon and text keep whatever the prefab shows.
        MonsterDefine monster = Common.m_Configs.GetMonsterByID(m_Param.petId);
        if(monster != null)
        {
            m_Ctrl.icon.sprite = UITool.GetPetStaticImage(monster.imageId);
            // Resizes the image to the new sprite's pixel size so it is not stretched to the
            // prefab's rectangle.
            m_Ctrl.icon.SetNativeSize();
            m_Ctrl.info.text = LanguageUtil.GetLanguageMsgByID(70526, DataManager.Instance.GetPetNameById(m_Param.petId));
        }
    }
}
