/*
 * Defines the view bindings and logic for two kinds of selectable pet cells, plus the bindings and
 * open parameter of the screen that hosts them. Each cell screen keeps the pet it was last given
 * through Updata. A click sends that pet, an index, a flag for which list it came from (false for
 * the bag cell, true for the other) and the cell's check-mark image on
 * EventManager.OnShouJiTiJIao, then shows the check mark. Updata must run after OnInit, because it
 * writes through m_Ctrl, which OnInit sets. A cell given null shows no icon and ignores clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Data;


public class UIShouJiMyTiJiaoBagItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtLevel;
    public Image imgGou;
    public Button btn;
}
public class UIShouJiMyTiJiaoBagItemScreen : SubScreenBase
{
    private UIShouJiMyTiJiaoBagItemCtrl m_Ctrl;

    /// <summary>
    /// Pet last passed to Updata. It is null before the first call and after Updata(null), and
    /// while null the click handler does nothing.
    /// </summary>
    private SprotoType.PetInfo petInfo;
    public UIShouJiMyTiJiaoBagItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiMyTiJiaoBagItemCtrl;

        // Clearing listeners first means a repeated OnInit on the same button still leaves one
        // handler, so one click sends one broadcast.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(delegate ()
        {
            if (petInfo != null)
            {
                // The pet's own petIndex is sent as the index, and false marks the bag list. The
                // check-mark image goes along so the receiver can act on it.
                EventManager.OnShouJiTiJIao.BroadcastMessage(petInfo,petInfo.petIndex,false, m_Ctrl.imgGou);
                OnSelect(true);
            }
        });
    }

    public void Updata(SprotoType.PetInfo _petInfo)
    {
        petInfo = _petInfo;
        if (petInfo != null)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(petInfo.imageId);
            // The level text is built from the pet's trans and level values through the language
            // table.
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, petInfo.trans,petInfo.level);
            m_Ctrl.imgIcon.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.imgIcon.SetActiveEx(false);
            m_Ctrl.txtLevel.text = "";
        }
        // Selection is cleared on Updata, so new data does not carry over the check mark.
        OnSelect(false);
    }
    /// <summary>
    /// Only the check mark changes here; the stored pet and the icon keep what Updata set.
    /// </summary>
    private void OnSelect(bool selected)
    {
        m_Ctrl.imgGou.SetActiveEx(selected);
    }
}
public class UIShouJiMyTiJiaoBiChuItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgGou;
    public Button btn;
}
public class UIShouJiMyTiJiaoBiChuItemScreen : SubScreenBase
{
    private UIShouJiMyTiJiaoBiChuItemCtrl m_Ctrl;

    private SprotoType.PetInfo petDepotInfo;
    /// <summary>
    /// Index sent on click; unlike the bag cell, the caller supplies it rather than the pet.
    /// </summary>
    private long petDepotIndex;
    private int index;
    public UIShouJiMyTiJiaoBiChuItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiMyTiJiaoBiChuItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(delegate ()
        {
            if (petDepotInfo != null)
            {
                // true marks this cell as coming from the second list, and the index is the one
                // stored by Updata.
                EventManager.OnShouJiTiJIao.BroadcastMessage(petDepotInfo, petDepotIndex,true, m_Ctrl.imgGou);
                OnSelect(true);
            }
        });
    }

    public void Updata(SprotoType.PetInfo _petDepotInfo, int _index,long _petDepotIndex)
    {
        petDepotInfo = _petDepotInfo;
        index = _index;
        petDepotIndex = _petDepotIndex;
        if (petDepotInfo != null)
        {
            m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(petDepotInfo.imageId);
            m_Ctrl.imgIcon.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.imgIcon.SetActiveEx(false);
        }

        // Selection is cleared on Updata, as in the bag cell.
        OnSelect(false);
    }
    private void OnSelect(bool selected)
    {
        m_Ctrl.imgGou.SetActiveEx(selected);
    }
}
public class UIShouJiMyTiJiaoCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseBag;
    public ReuseLayout reuseBichu;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage;
    public RawImage raw;
    public Image imgLevel;
    public TextMeshProUGUI txtLevel;
    public UISetProperty setProperty;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;
    public TextMeshProUGUI txtPoint;
    public Button btn;
    public UIImgHuanPi huanPi;
}
public class UIShouJiMyTiJiaoScreenParameter : ScreenParameter
{
    /// <summary>
    /// Defaults to -1, but the only constructor always overwrites it with the caller's value.
    /// </summary>
    public long index = -1;
    public UIShouJiMyTiJiaoScreenParameter(long _index)
    {
        index = _index;
    }
}
