/*
 * Runs the chat quick-pick panel, with emoji, pet and item tabs each backed by a recycled list.
 * Once loaded it reskins the panel. OnInit then moves it to the parameter's transform, wires the
 * tab toggles to SetMode and sets each list's cell type and callback. Emoji cells come from a
 * fixed config list, while pet and item cells are refilled from Role each time their tab is
 * chosen. Each cell callback passes the parameter's marker string on for the cell's click
 * broadcast.
 */
using System.Collections.Generic;
using UnityEngine;
using SprotoType;

public class UIChatEasyScreen : ScreenBase
{
    private UIChatEasyCtrl m_Ctrl;

    private UIChatEasyScreenParameter m_Param;

    private int mode;

    /// <summary>
    /// Parallel lists: entry i of petInfos and petInfoKeys, and of itemInfos and itemInfoKeys, must
    /// describe the same entry, because the cell callbacks pair them by position.
    /// </summary>
    List<PetInfo> petInfos = new List<PetInfo>();
    List<long> petInfoKeys = new List<long>();
    List<SprotoType.ItemInfo> itemInfos = new List<SprotoType.ItemInfo>();
    List<long> itemInfoKeys = new List<long>();

    List<string> emojiList = Common.m_Configs.GetConfig().emojiList;
    public UIChatEasyScreen(ScreenParameter parameter) : base("UIChatEasy", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChatEasyCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Sets sprites on huanPi.images 0 to 12 from two atlases, so the skin holder needs at least 13
    /// entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_three");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_chosse");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_chosse");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_btn_chosse");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_facething");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_facething");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_petshowon");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_petheadicon");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_petheadicon2");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_di");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuxing_feng");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_facething");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "chat_bg_item");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIChatEasyScreenParameter;
        // The parameter may be missing or of another type; the panel then keeps its authored
        // position.
        if (m_Param != null)
        {
            m_Ctrl.trans.position = m_Param.trans.position;
        }
        InitEvent();
         
        InitScreen();
        // Switched on after the listeners exist, so any change event it raises reaches SetMode(1).
        m_Ctrl.togBiaoQing.NewIsOn = true;
    }

    private void InitEvent()
    {
        m_Ctrl.togBiaoQing.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(1);
            }
        });
        m_Ctrl.togPet.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(2);
            }
        });
        m_Ctrl.togItem.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetMode(3);
            }
        });
    }

    private void InitScreen()
    {
        // Emoji count is fixed from config; pet and item lists start empty and SetMode sizes them.
        m_Ctrl.reuseBiaoQing.cellScreenBase = typeof(UIChatEasyBQScreen);
        m_Ctrl.reuseBiaoQing.onUpdateCell = OnUpdate;
        m_Ctrl.reuseBiaoQing.cellCount = emojiList.Count;

        m_Ctrl.reusePet.cellScreenBase = typeof(UIChatEasyPetScreen);
        m_Ctrl.reusePet.onUpdateCell = OnUpdatePet;
        m_Ctrl.reusePet.cellCount = 0;

        m_Ctrl.reuseItem.cellScreenBase = typeof(UIChatEasyItemScreen);
        m_Ctrl.reuseItem.onUpdateCell = OnUpdateItem;
        m_Ctrl.reuseItem.cellCount = 0;
    }

    /// <summary>
    /// Cell callbacks read m_Param.biaozhi, so they need OnInit to have found a
    /// UIChatEasyScreenParameter.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreen,int index)
    {
        (subScreen as UIChatEasyBQScreen).Updata(emojiList[index],index,m_Param.biaozhi);
    }

    private void OnUpdatePet(SubScreenBase subScreen, int index)
    {
        (subScreen as UIChatEasyPetScreen).Updata(petInfos[index],petInfoKeys[index],m_Param.biaozhi);
    }

    private void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        (subScreen as UIChatEasyItemScreen).Updata(itemInfos[index],itemInfoKeys[index], m_Param.biaozhi);
    }

    /// <summary>
    /// Modes 1, 2 and 3 are emoji, pet and item, and only the chosen tab's highlight shows. Emoji
    /// needs no refresh. Pet and item clear their lists first, so repeated switching never stacks
    /// copies, then copy Values and Keys from Role, set cellCount and Rebuild.
    /// </summary>
    private void SetMode(int newMode)
    {
        mode = newMode;
        m_Ctrl.imgBiaoQing.SetActiveEx(mode == 1);
        m_Ctrl.imgPet.SetActiveEx(mode == 2);
        m_Ctrl.imgItem.SetActiveEx(mode == 3);
        switch (newMode)
        {
            case 1:
                break;
            case 2:
                petInfos.Clear();
                petInfoKeys.Clear();
                petInfos.AddRange(Singleton<Role>.Instance.petInfos.Values);
                petInfoKeys.AddRange(Singleton<Role>.Instance.petInfos.Keys);
                m_Ctrl.reusePet.cellCount = petInfos.Count;
                m_Ctrl.reusePet.Rebuild();
                break;
            case 3:
                itemInfos.Clear();
                itemInfoKeys.Clear();
                itemInfos.AddRange(Singleton<Role>.Instance.itemInfos.Values);
                itemInfoKeys.AddRange(Singleton<Role>.Instance.itemInfos.Keys);
                m_Ctrl.reuseItem.cellCount = itemInfos.Count;
                m_Ctrl.reuseItem.Rebuild();
                break;
        }
    }
}
