/*
 * Shows the player's recycled pets fifteen per page, lets one be picked, and asks the server to
 * return the picked pet. Paging sends 1-based inclusive index ranges through GetHuiShouPet.
 * OnGetPetRecycleInfo stores the list, derives pageMax from allNum and rebuilds the scroll layout,
 * whose cells are UIHuiShouPetItemScreen rows. Those rows report check changes on OnHuiShou, which
 * stores the pick in uniqueIndex, where -1 means none. After a successful return the current page
 * is fetched again, and OnClose unregisters the three handlers added in InitEvent.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class UIHuiShouPetScreen : ScreenBase
{
    private UIHuiShouPetCtrl m_Ctrl;
    /// <summary>
    /// Picked pet's unique index; while it is not above zero, nothing is picked and the confirm
    /// button sends nothing.
    /// </summary>
    private long uniqueIndex;
    private List<NewPet_GetPetRecycleInfo.response.PetRecycleInfo> pets = new List<NewPet_GetPetRecycleInfo.response.PetRecycleInfo>();
    /// <summary>
    /// 1-based current page, kept within 1..pageMax by the arrow buttons and by the reset in
    /// OnGetPetRecycleInfo.
    /// </summary>
    public int page = 1;
    private int pageMax = 1;

    public UIHuiShouPetScreen(ScreenParameter parameter) : base("UIHuiShouPet", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // InitEvent, InitScreen and OnHuanPi all dereference m_Ctrl, so it has to be assigned
        // before any of them runs.
        m_Ctrl = ctrl as UIHuiShouPetCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns a sprite to each huanPi image slot by position, so the slot order in the control
    /// must match this list; slots 9 and 11 get the same sprite, and so do slots 10 and 12.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitradingwarehouse"), "img_dikuang-2");
        m_Ctrl.huanPi.images[4].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_kong");
        m_Ctrl.huanPi.images[5].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_sy_gou");
        m_Ctrl.huanPi.images[6].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[7].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[8].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[9].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[10].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[11].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_btn_quantity");
        m_Ctrl.huanPi.images[12].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
        // Requests the first page, indices 1 through 15; InitEvent runs first, so the response
        // handler is already registered.
        GetHuiShouPet(1, 15);
    }

    private void InitScreen()
    {
        m_Ctrl.reuse.cellScreenBase = typeof(UIHuiShouPetItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdate;
        // Empty until the first response sets a real count.
        m_Ctrl.reuse.cellCount = 0;
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        EventManager.RegSprotoEvent<NewPet_GetPetRecycleInfo.response>(OnGetPetRecycleInfo);
        EventManager.RegSprotoEvent<NewPet_GetPetFromRecycle.response>(OnGetPetFromRecycle);
        EventManager.OnHuiShou.AddEventListener(OnHuiShou);

        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            if(page>1) 
            {
                page--;
                // Page p covers indices 1+(p-1)*15 to 15+(p-1)*15; moving back to page 2 asks for
                // 16 through 30.
                GetHuiShouPet(1+(page - 1) * 15, 15+(page - 1) * 15);
            }
        });

        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if(page< pageMax)
            {
                page++;
                GetHuiShouPet(1+(page - 1) * 15, 15+(page - 1) * 15);
            }
        });

        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if(uniqueIndex > 0) 
            {
                ClientSendProtocolMsg.SendGetPetFromRecycle(uniqueIndex);
            }
        });
    }

    /// <summary>
    /// cellCount is set to pets.Count before each rebuild, so index stays inside pets.
    /// </summary>
    void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UIHuiShouPetItemScreen).Upodata(pets[index]);
    }

    void GetHuiShouPet(int beginIndex, int lastIndex)
    {
        ClientSendProtocolMsg.SendGetPetRecycleInfo(beginIndex, lastIndex);
    }

    void OnGetPetRecycleInfo(NewPet_GetPetRecycleInfo.response response)
    {
        pets = response.petInfoList;
        if(pets == null)
        {
            pets = new List<NewPet_GetPetRecycleInfo.response.PetRecycleInfo>();
        }

        // Fifteen per page, rounded up: allNum 31 gives 3 pages, 30 gives 2, and 0 gives 0, which
        // the next check raises to 1.
        pageMax = (int)Mathf.Ceil(response.allNum / 15f);
        if(pageMax <= 0)
        {
            pageMax = 1;
        }

        // The current page falls past the end when allNum shrinks below its start; the view then
        // jumps back to page 1 and waits for that page's response before rebuilding.
        if(page > pageMax)
        {
            page = 1;
            GetHuiShouPet(1, 15);
        }
        else if(m_Ctrl != null)
        {
            // The rebuilt cells all start unchecked, so the pick goes with them.
            uniqueIndex = -1;
            m_Ctrl.reuse.cellCount = pets.Count;
            m_Ctrl.reuse.Rebuild(true);
        }
        // Runs on both branches, so the page label updates even while the reset request is still
        // pending.
        ShowPage();
    }

    void OnGetPetFromRecycle(NewPet_GetPetFromRecycle.response response)
    {
        uniqueIndex = -1;
        // Re-requests the page being viewed so the returned pet drops out of the list.
        GetHuiShouPet(1 + (page - 1) * 15, 15 + (page - 1) * 15);
    }

    void ShowPage()
    {
        if(m_Ctrl != null)
        {
            m_Ctrl.txtPage.text = page + "/" + pageMax;
        }
    }

    /// <summary>
    /// Raised by item cells; selected is the cell's new check state. Unchecking clears the pick.
    /// </summary>
    void OnHuiShou(long _uniqueIndex, bool selected)
    {
        if (selected)
        {
            uniqueIndex = _uniqueIndex;
        }
        else
        {
            uniqueIndex = -1;
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<NewPet_GetPetRecycleInfo.response>(OnGetPetRecycleInfo);
        EventManager.UnRegSprotoEvent<NewPet_GetPetFromRecycle.response>(OnGetPetFromRecycle);
        EventManager.OnHuiShou.RemoveListener(OnHuiShou);
    }
}
