/*
 * Drives one answer option. UpdateScreen stores its display slot and fills the title letter, image
 * and text. A click broadcasts that slot through OnSelectItem, and SetSelect shows the marker only
 * on the matching slot.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UINPCAnswerItemScreen : SubScreenBase
{
    private UINPCAnswerItemCtrl m_Ctrl;
    /// <summary>
    /// Stays -1 until UpdateScreen sets the slot, so a click before that broadcasts -1.
    /// </summary>
    private int index = -1;
    public UINPCAnswerItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null)
        : base(_ctrl, parameter) 
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINPCAnswerItemCtrl;
        m_Ctrl.tog.onClick.RemoveAllListeners();
        m_Ctrl.tog.onClick.AddListener(OnValueChanged);

        m_Ctrl.select.SetActiveEx(false);
    }

    private void OnValueChanged()
    {
        EventManager.OnSelectItem.BroadcastMessage(index, -1L);
    }

    public void SetSelect(int _index)
    {
        m_Ctrl.select.SetActiveEx(index == _index);
    }

    public void UpdateScreen(answerInfo answerInfo, int _index)
    {
        index = _index;
        // The title is a letter derived from the slot: 65 is "A", so slot 0 shows A and slot 2
        // shows C.
        m_Ctrl.txtTitle.text = char.ConvertFromUtf32(65 + _index);
        // Image and text are each shown only when their ID is above zero, and both can be visible
        // together.
        m_Ctrl.img.SetActiveEx(answerInfo.img > 0);
        m_Ctrl.img.sprite = UITool.GetPetStaticImage(answerInfo.img);
        m_Ctrl.img.SetNativeSize();
        m_Ctrl.txtContent.SetActiveEx(answerInfo.txt > 0);
        m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(answerInfo.txt);
    }
}
