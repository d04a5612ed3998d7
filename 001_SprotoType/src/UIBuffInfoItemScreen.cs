/*
 * Fills one buff row: the icon through a nested UIBuffItemScreen, the name and description from
 * buff config, and a time text. The manor buff and the weekend buff (998) get generated
 * descriptions and fixed time text, while ordinary buffs with an end time get a countdown
 * refreshed by a scheduler calling DataTime. Updata must run after Init, which caches the control
 * every other member writes to.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIBuffInfoItemScreen : SubScreenBase
{
    private UIBuffInfoItemCtrl m_Ctrl;
    private newRolebuffs buffInfo;
    /// <summary>
    /// Created only for buffs with an end time; DataTime stops it once the time has run out.
    /// </summary>
    private Scheduler scheduler;

    public UIBuffInfoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
    : base(_ctrl, parameter)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBuffInfoItemCtrl;
    }

    public void Updata(newRolebuffs _buffInfo)
    {
        buffInfo = _buffInfo;
        // A new icon screen is built on the nested item control on each Updata call.
        UIBuffItemScreen buffItemScreen = new UIBuffItemScreen(m_Ctrl.ItemCtrl);
        buffItemScreen.Init();
        buffItemScreen.Updata(buffInfo);
        
        Data.RoleBuffDefine buffConf = Common.m_Configs.GetRoleBuffByID(buffInfo.buffId);
        // Without a config row the name and description keep their previous text; only the time
        // text below is updated.
        if (buffConf != null)
        {
            m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetBuffName(buffConf.ID);
            
            // 对于庄园经验Buff，使用动态生成的描述，包含具体加成比例
            if (buffInfo.buffId == ManorExpBuffHelper.MANOR_EXP_BUFF_ID)
            {
                string manorExpDesc = ManorExpBuffHelper.GetManorExpBuffDescription();
                // An empty generated description, as when no manor is owned, falls back to the
                // configured text.
                m_Ctrl.info.text = !string.IsNullOrEmpty(manorExpDesc) ? manorExpDesc : SingletonTemplate<DataManager>.Instance.GetBuffDes(buffConf.ID);
            }
            // 对于周末经验Buff，使用动态生成的描述
            else if (buffInfo.buffId == 998L)
            {
                string weekendExpDesc = WeekendExpBuffHelper.GetWeekendExpBuffDescription();
                m_Ctrl.info.text = !string.IsNullOrEmpty(weekendExpDesc) ? weekendExpDesc : SingletonTemplate<DataManager>.Instance.GetBuffDes(buffConf.ID);
            }
            else
            {
                m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetBuffDes(buffConf.ID);
            }
        }

        // 如果是庄园BUFF（999），则不显示倒计时，显示为N/A
        if (buffInfo.buffId == ManorExpBuffHelper.MANOR_EXP_BUFF_ID)
        {
            m_Ctrl.dataTime.text = "<color=#fff000>N/A";
        }
        // 如果是周末BUFF（998），显示周几有效
        else if (buffInfo.buffId == 998L)
        {
            string weekdayName = WeekendExpBuffHelper.GetWeekdayName();
            m_Ctrl.dataTime.text = $"<color=#fff000>{weekdayName}有效";
        }
        else if (buffInfo.buffOverTime != -1)
        {
            // The remaining seconds are buffOverTime minus the current unified time, e.g. 1000 −
            // 940 shows 60 seconds; -1 is treated as no end time and shows N/A.
            m_Ctrl.dataTime.text = TimeUtil.getLeftTime(buffInfo.buffOverTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds, false);
            // The scheduler calls DataTime every 1.0 seconds to keep the countdown current.
            scheduler = Scheduler.Get(m_Ctrl, -1, 1.0f, DataTime).StartScheduler();
        }
        else
            m_Ctrl.dataTime.text = "<color=#fff000>N/A";
    }

    private void DataTime()
    {
        // Once the remaining time reaches zero or below, or no buff is held, the row shows the
        // expired text and the scheduler is stopped so it does not keep firing.
        if (buffInfo != null && buffInfo.buffOverTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds > 0)
        {
            m_Ctrl.dataTime.text = TimeUtil.getLeftTime(buffInfo.buffOverTime - SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds, false);
        }
        else
        {
            m_Ctrl.dataTime.text = LanguageUtil.GetLanguageMsgByID(71125);
            if (scheduler != null)
                scheduler.StopScheduler();
        }
    }
}
