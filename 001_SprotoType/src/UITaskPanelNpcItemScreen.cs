/*
 * Shows one NPC requirement in the task panel: the NPC's head image and a progress count inserted
 * into a localized message.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UITaskPanelNpcItemCtrl : UISubCtrlBase
{
    public UICommonThumbCtrl thumbCtrl;
    public TMPro.TextMeshProUGUI txt;
}
public class UITaskPanelNpcItemScreen : SubScreenBase
{
    UITaskPanelNpcItemCtrl m_Ctrl;
    public UITaskPanelNpcItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITaskPanelNpcItemCtrl;
    }

    public void UpdateScreen(TaskNpcSet taskNpcSet, int hasTime)
    {
        var thumbScreen = new UICommonThumbScreen(m_Ctrl.thumbCtrl, null);
        thumbScreen.Init();
        // The NPC config is looked up by NpcId to get its imageId, which is then turned into a
        // head sprite.
        var headSprite = UITool.GetHeadSprite(Common.m_Configs.GetNpcByID(taskNpcSet.NpcId).imageId);
        thumbScreen.UpdateScreen(headSprite, null);
        // Progress reads hasTime over the required time, e.g. 2 of 5 gives "2/5", which is passed
        // as the argument of message 70597.
        var timeStr = string.Format("{0}/{1}", hasTime, taskNpcSet.time);
        m_Ctrl.txt.text = LanguageUtil.GetLanguageMsgByID(70597, timeStr);
    }
}
