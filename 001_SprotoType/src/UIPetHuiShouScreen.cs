/*
 * Shows NewPet_GetPetRecycleInfo response entries in a reusable layout, 20 entries per page, with
 * left and right buttons moving between pages. Page ranges are 1-based and inclusive and are
 * passed to GetHuiShouPet. Each response replaces the list, recomputes the page count and rebuilds
 * the layout. OnHuiShou events track which entry is selected. A NewPet_GetPetFromRecycle response
 * clears the selection and asks for the current page again.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPetHuiShouScreenParameter : ScreenParameter
{
    public Role role;
    public UIPetHuiShouScreenParameter(Role _role)
    {
        role = _role;
    }
}

public class UIPetHuiShouScreen : SubScreenBase
{
    private UIPetHuiShouCtrl m_Ctrl;
    private UIPetHuiShouScreenParameter m_Param;

    private Role role;

    private List<SprotoType.NewPet_GetPetRecycleInfo.response.PetRecycleInfo> pets = new List<SprotoType.NewPet_GetPetRecycleInfo.response.PetRecycleInfo>();

    /// <summary>
    /// Current page, starting at 1; the buttons keep it between 1 and pageMax.
    /// </summary>
    public int page = 1;
    /// <summary>
    /// Recomputed from allNum on every list response and never below 1.
    /// </summary>
    private int pageMax = 1;

    private long uniqueIndex;  //要回收的宠物的唯一ID

    public UIPetHuiShouScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetHuiShouCtrl;
        m_Param = param as UIPetHuiShouScreenParameter;
        role = m_Param.role;
        InitEvent();
        InitScreen();
        GetHuiShouPet(1, 20);
    }

    private void InitScreen()
    {
        // The layout builds cells of this type, and OnUpdate casts each cell back to it.
        m_Ctrl.reuse.cellScreenBase = typeof(UIPetHuiShouItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdate;

        m_Ctrl.reuse.cellCount = 0;
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.NewPet_GetPetRecycleInfo.response>(OnGetPetRecycleInfo);
        EventManager.RegSprotoEvent<SprotoType.NewPet_GetPetFromRecycle.response>(OnGetPetFromRecycle);
        EventManager.OnHuiShou.AddEventListener(OnHuiShou);

        m_Ctrl.btnLeft.onClick.AddListener(() => 
        {
            if (page > 1)
            {
                page--;
                // Page p covers entries 1 + (p-1)*20 to 20 + (p-1)*20, e.g. page 3 gives 41 to 60.
                GetHuiShouPet(1 + (page - 1)* 20, 20 + (page - 1) * 20);
            }
        });
        m_Ctrl.btnRight.onClick.AddListener(() => 
        {
            if (page < pageMax)
            {
                page++;
                GetHuiShouPet(1 + (page - 1) * 20, 20 + (page - 1) * 20);
            }
        });

        m_Ctrl.btn.onClick.AddListener(() => 
        {
            if (uniqueIndex > 0)
            {
            }
        });
    }

    /// <summary>
    /// Indexes pets with the layout's cell index, so cellCount must not exceed pets.Count;
    /// OnGetPetRecycleInfo sets the two together.
    /// </summary>
    private void OnUpdate(SubScreenBase subScreen, int index)
    {   
        (subScreen as UIPetHuiShouItemScreen).Upodata(pets[index]);
    }

    public void GetHuiShouPet(int beginIndex, int lastIndex)
    {
    }

    private void OnGetPetRecycleInfo(SprotoType.NewPet_GetPetRecycleInfo.response response)
    {
        pets = response.petInfoList;
        if (pets == null)
        {
            pets = new List<SprotoType.NewPet_GetPetRecycleInfo.response.PetRecycleInfo>();
        }
        // e.g. allNum 45 gives ceil(2.25) = 3 pages, and allNum 0 gives 0, which the next line
        // raises to 1.
        pageMax = (int)Mathf.Ceil(response.allNum / 20f);
        if (pageMax <= 0) pageMax = 1;

        // If the current page no longer exists, e.g. page 3 when only 2 remain, it resets to page
        // 1 and skips the rebuild, though the page label is still updated below.
        if (page > pageMax)
        {
            page = 1;
            GetHuiShouPet(1, 20);
        }
        else if(m_Ctrl != null)
        {
            m_Ctrl.reuse.cellCount = pets.Count;
            m_Ctrl.reuse.Rebuild(true, false, false, false);
        }

        ShowPage();
    }

    private void OnGetPetFromRecycle(SprotoType.NewPet_GetPetFromRecycle.response response)
    {
        // -1 marks no selection, the same value OnHuiShou uses when an entry is deselected.
        uniqueIndex = -1;
        GetHuiShouPet(1 + (page - 1) * 20, 20 + (page - 1) * 20);
    }

    private void ShowPage()
    {
        if (m_Ctrl != null)
        {
            m_Ctrl.txtPage.text = page + "/" + pageMax;
        }
    }

    private void OnHuiShou(long _uniqueIndex, bool selected)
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

    public void SetRole(Role _role)
    {
        role = _role;
        // Switching role always restarts from page 1.
        page = 1;
        GetHuiShouPet(1, 20);
    }

    /// <summary>
    /// Removes the three handlers registered in InitEvent so responses arriving after this screen
    /// is destroyed no longer reach it.
    /// </summary>
    protected override void OnDestroy() 
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.NewPet_GetPetRecycleInfo.response>(OnGetPetRecycleInfo);
        EventManager.UnRegSprotoEvent<SprotoType.NewPet_GetPetFromRecycle.response>(OnGetPetFromRecycle);
        EventManager.OnHuiShou.RemoveListener(OnHuiShou);
    }
}
