/*
 * Shows one transfer destination. A click asks the server to transfer there, but only if the
 * player holds at least 2000 stone and the parent transfer screen is not already transferring.
 */
using UnityEngine;
using Framework;
using UnityEngine.UI;
using TMPro;

public class MapItemScreen : SubScreenBase
{
    private MapItemCtrl m_Ctrl;
    private Data.TransferDefine transferDefine;
    public MapItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as MapItemCtrl;
        // Clearing the listeners first keeps a repeated OnInit from binding the click twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.AddListener(OnClickBtn);
    }

    public void UpdateItem(Data.TransferDefine _transferDefine)
    {
        // UpdateItem must run before any click, since OnClickBtn reads transferDefine.ID.
        transferDefine = _transferDefine;
        m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(transferDefine.nameId);
        m_Ctrl.btn.name = transferDefine.nameId.ToString();
    }

    private void OnClickBtn()
    {
        if (Role.Instance.roleAttr.stone < 2000)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70704), true);
            return;
        }
        var screen = ctrl.parentScreen as UIMapTransferScreen;
        if (screen != null && !screen.isTran)
        {
            ClientSendProtocolMsg.SendMapTransferTo(transferDefine.ID);

            // Once isTran is set, every item under the same parent skips sending until that flag
            // is cleared.
            screen.isTran = true;
        }
    }
}
