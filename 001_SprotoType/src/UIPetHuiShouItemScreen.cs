using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class UIPetHuiShouItemCtrl : UISubCtrlBase
{
    /// <summary>
    /// 头像
    /// </summary>
    public Image imgPet;
    /// <summary>
    /// 是否选择标记
    /// </summary>
    public Image imgGou;
    /// <summary>
    /// 名称
    /// </summary>
    public TextMeshProUGUI txtName;
    /// <summary>
    /// 等级
    /// </summary>
    public TextMeshProUGUI txtxLevel;
    /// <summary>
    /// 选中按钮
    /// </summary>
    public Button btn;


}
public class UIPetHuiShouItemScreen : SubScreenBase
{
    private UIPetHuiShouItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;

    private bool isSelect = false;
    NewPet_GetPetRecycleInfo.response.PetRecycleInfo info;
    public UIPetHuiShouItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetHuiShouItemCtrl;
        m_Param = param as ScrollCellParameter;

        // Listeners are cleared first so that a reused cell that runs OnInit again keeps only one
        // click handler, and one click toggles only once.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            isSelect = !isSelect;
            // The new state is broadcast with the entry's uniqueIndex first. Then every other
            // entry in the layout is set to unselected, so only this entry can keep the check
            // mark.
            EventManager.OnHuiShou.BroadcastMessage(info.uniqueIndex, isSelect);

            foreach (SubScreenBase item in m_Param.reuseLayout.subScreenList)
            {
                var _item = item as UIPetHuiShouItemScreen;

                if (_item != this)
                {
                    _item.OnSelect(false);
                }
                OnSelect(isSelect);
            }
        });

    }

    public void Upodata(NewPet_GetPetRecycleInfo.response.PetRecycleInfo _info)
    {
        if (isSelect && info != null && !Equals(info.uniqueIndex, _info.uniqueIndex))
        {
            EventManager.OnHuiShou.BroadcastMessage(info.uniqueIndex, false);
            isSelect = false;
        }
        info = _info;
        m_Ctrl.imgPet.sprite = UITool.GetHeadSprite(info.imageId);
        m_Ctrl.txtName.text = info.name;
        m_Ctrl.txtxLevel.text = LanguageUtil.GetLanguageMsgByID(31007, info.trans, info.level);
        // The selection flag is kept when new info for the same pet arrives; a cell reused for a
        // different pet clears it and the stored pick above. This reapplies it to the check mark.
        OnSelect(isSelect);
    }

    public void OnSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.imgGou.SetActiveEx(isSelect);
    }

}
