/*
 * One selectable currency entry in the cheque list. Updata sets the entry's config index, icon and
 * rate text. A click asks the parent UIChequeScreen to select that index, and the parent then
 * calls SetSelect on every entry so only the matching one shows its highlight.
 */
using UnityEngine.Events;
using TMPro;

public class UIChequeItemScreen : SubScreenBase
{
    private UIChequeItemCtrl m_Ctrl;

    private int Index;

    public UIChequeItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChequeItemCtrl;
        // Index is still 0 here, so passing -1 hides the highlight until the parent makes a
        // selection.
        SetSelect(-1);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void Updata(int index, int num)
    {
        Index = index;
        switch (index)
        {
            case 0:
                m_Ctrl.icon.sprite = UITool.GetCurrencyImage((int)ECurrecyType.GOLD);
                break;
            case 1:
                m_Ctrl.icon.sprite = UITool.GetCurrencyImage((int)ECurrecyType.DIAMOND);
                break;
            case 2:
                m_Ctrl.icon.sprite = UITool.GetCurrencyImage((int)ECurrecyType.CRYSTAL);
                break;
            case 3:
                m_Ctrl.icon.sprite = UITool.GetCurrencyImage((int)ECurrecyType.LPMONEY);
                break;
        }

        m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(30823, new object[] { num });
    }

    public void SetSelect(int _index)
    {
        m_Ctrl.select.SetActiveEx(Index == _index);
    }

    public void OnClick()
    {
        (ctrl.parentScreen as UIChequeScreen).SetSelect(Index);
    }
}
