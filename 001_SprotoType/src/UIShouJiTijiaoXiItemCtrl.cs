/*
 * One selectable pet-group cell in a scroll list layout. Updata shows the group's localised name
 * and icon and sums the scores of every pet in its collection info. It then lights up to three
 * stars against the group's thresholds. A click broadcasts the group definition and collection
 * info, deselects the other cells in the layout and selects this cell.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine.UI;

public class UIShouJiTijiaoXiItemCtrl : UISubCtrlBase
{
    public Image select;
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public List<Image> imgXing;
    public Button btn;
}

public class UIShouJiTijiaoXiItemScreen : SubScreenBase
{
    private UIShouJiTijiaoXiItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private bool isSelect;
    private PetDataDefine petDataDefine;
    private petCollectInfo petCollectInfo;

    public UIShouJiTijiaoXiItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiTijiaoXiItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Stars start hidden until Updata works them out.
        foreach (var item in m_Ctrl.imgXing)
        {
            item.SetActiveEx(false);
        }
        // Clearing first keeps a repeated init from attaching OnClick twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        EventManager.OnClickShouJiBag.BroadcastMessage(petDataDefine, petCollectInfo);
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            var scn = item as UIShouJiTijiaoXiItemScreen;
            if (scn != this)
            {
                scn.SetSelect(false);
            }
        }
        SetSelect(true);
    }

    public void Updata(PetDataDefine _petDataDefine, petCollectInfo _petCollectInfo)
    {
        petDataDefine = _petDataDefine;
        petCollectInfo = _petCollectInfo;
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(petDataDefine.GroupName);
        m_Ctrl.imgIcon.sprite = SingletonTemplate<AssetsBundleManager>.Instance.LoadPetGroupIconAsset(petDataDefine.ImageID.ToString());
        // A missing collection info or pet list leaves score at 0, so only thresholds of 0 or less
        // light a star.
        long score = 0;
        if (petCollectInfo != null && petCollectInfo.petList != null)
        {
            foreach (var subItem in petCollectInfo.petList)
            {
                score += subItem.Value.score;
            }
        }
        // Stars need exactly three thresholds: with thresholds 10, 20 and 30 and a total of 25,
        // the first two stars show. Any other count hides all stars.
        if (petDataDefine.starInfo.Count == 3)
        {
            m_Ctrl.imgXing[0].SetActiveEx(score >= petDataDefine.starInfo[0]);
            m_Ctrl.imgXing[1].SetActiveEx(score >= petDataDefine.starInfo[1]);
            m_Ctrl.imgXing[2].SetActiveEx(score >= petDataDefine.starInfo[2]);
        }
        else
        {
            m_Ctrl.imgXing[0].SetActiveEx(false);
            m_Ctrl.imgXing[1].SetActiveEx(false);
            m_Ctrl.imgXing[2].SetActiveEx(false);
        }

        // The remembered selection is reapplied, so new data does not clear the highlight.
        SetSelect(isSelect);
    }

    public void SetSelect(bool selected)
    {
        m_Ctrl.select.SetActiveEx(selected);
        isSelect = selected;
    }
}
