/// <summary>
/// Dialog with two toggles that, on confirm, sends a fast-trans request for the pet in its
/// parameter. OnInit casts the control and parameter, wires the events, and then presets the
/// toggles from the pet's trans value. Because the listeners are already attached, a toggle turned
/// on here runs SetImg, which sets index. Confirm allows toggle 1 only for trans 0 and the other
/// choice only for trans 1. A mismatch shows a tip and keeps the dialog open, while a match sends
/// the request and closes. A null pet disables all of this, and the toggles are not preset.
/// </summary>
public class UIPetSuicideScreen : ScreenBase
{
    private UIPetSuicideCtrl m_Ctrl;
    UIPetSuicideScreenParameter m_Param;
    /// <summary>
    /// Choice read by the confirm button: 1 or 2 after a toggle turns on, and 0 until then.
    /// </summary>
    private int index;
    public UIPetSuicideScreen(ScreenParameter parameter) : base("UIPetSuicide", parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetSuicideCtrl;
        m_Param = param as UIPetSuicideScreenParameter;
        // Must precede the toggle presets below, or setting isOn would not reach SetImg and index
        // would stay 0.
        InitEvent();
        if (m_Param.petInfo != null)
        {

            // trans 0 turns toggle1 on and trans 1 turns toggle2 on; any other trans turns both
            // off, so index can stay 0.
            m_Ctrl.toggle1.isOn = m_Param.petInfo.trans == 0 ? true : false;
            m_Ctrl.toggle2.isOn = m_Param.petInfo.trans == 1 ? true : false;
        }
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.toggle1.onValueChanged.AddListener((v) =>
        {
            // Only the switch to on updates the image and index; turning a toggle off does not
            // clear them.
            if (v)
                SetImg(1);
        });
        m_Ctrl.toggle2.onValueChanged.AddListener((v) =>
        {
            if (v)
                SetImg(2);
        });
        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            // With no pet, the button does nothing and the dialog stays open.
            if (m_Param.petInfo != null)
            {
                // index 1 needs trans 0; the else branch handles index 2 and also index 0, which
                // needs trans 1.
                if (index == 1)
                {
                    if (m_Param.petInfo.trans == 0)
                    {
                        // The request carries the pet's own petIndex plus the parameter's index
                        // and rid, and the dialog closes only after sending.
                        ClientSendProtocolMsg.SendFastTransPet(m_Param.petInfo.petIndex, m_Param.index, m_Param.rid);
                        CloseSelf();
                    }
                    else
                    {
                        // Wrong choice for this pet: the tip is shown, nothing is sent, and the
                        // dialog stays open for another choice.
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70708), true);
                    }
                }
            
                else
                {
                    // Mirror of the branch above, here requiring trans 1.
                    if (m_Param.petInfo.trans == 1)
                    {
                        ClientSendProtocolMsg.SendFastTransPet(m_Param.petInfo.petIndex, m_Param.index, m_Param.rid);
                        CloseSelf();
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70709), true);
                    }
                }



            }
           

        });

    }

    /// <summary>
    /// An imageIndex of 1 or 2 shows the matching image. Any other value hides both.
    /// </summary>
    private void SetImg(int imageIndex)
    {
        // Stored before the images change, so the confirm button always sees the last toggle
        // turned on.
        index = imageIndex;
        m_Ctrl.image1.SetActiveEx(imageIndex == 1);
        m_Ctrl.image2.SetActiveEx(imageIndex == 2);
    }

    protected override void OnClose()
    {
        base.OnClose();

    }
}
