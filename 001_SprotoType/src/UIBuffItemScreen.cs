/*
 * Drives one buff icon cell. OnInit casts the controller and, if a button is assigned, makes it
 * open the buff info screen. Updata looks up the buff definition by id and sets the icon, its size
 * and the object name. The manor and weekend variants do the same with their own naming, then
 * replace the click handler so it opens the info screen only when the matching helper returns a
 * non-empty description.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIBuffItemScreen : SubScreenBase
{
    UIBuffItemCtrl m_Ctrl;
    SprotoType.newRolebuffs buffInfo;
    public UIBuffItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBuffItemCtrl;

        // Skipped when the controller has no button assigned, leaving the cell without a click
        // action.
        if(m_Ctrl.btn!=null)
        {
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(()=> {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIBuffInfoScreen>();
            });
        }

    }
    public  void Updata(SprotoType.newRolebuffs _buffInfo)
    {
        buffInfo = _buffInfo;
        // When no definition exists for the id, the icon and name keep whatever they held before.
        Data.RoleBuffDefine buffDefine = Common.m_Configs.GetRoleBuffByID(buffInfo.buffId);
        if(buffDefine!=null)
        {
            m_Ctrl.icon.sprite = UITool.GetSkillSprite(buffDefine.icon);


            // Sizes the icon against a square of m_Ctrl.size on each side.
            UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(m_Ctrl.size, m_Ctrl.size));
            // Setting name on the component renames its GameObject, here to the buff id, e.g.
            // "101".
            m_Ctrl.name = buffDefine.ID.ToString();
        }
    }

    /// <summary>
    /// 更新庄园经验提升Buff显示
    /// </summary>
    /// <param name="_buffInfo">Buff信息</param>
    /// <param name="manorId">庄园ID</param>
    public void UpdateManorExpBuff(SprotoType.newRolebuffs _buffInfo, long manorId)
    {
        buffInfo = _buffInfo;
        Data.RoleBuffDefine buffDefine = Common.m_Configs.GetRoleBuffByID(buffInfo.buffId);
        if (buffDefine != null)
        {
            m_Ctrl.icon.sprite = UITool.GetSkillSprite(buffDefine.icon);
            UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(m_Ctrl.size, m_Ctrl.size));
            // Name becomes, for example, ManorExpBuff_7 for manor id 7.
            m_Ctrl.name = "ManorExpBuff_" + manorId.ToString();
        }

        // 庄园Buff点击事件：显示详情
        if (m_Ctrl.btn != null)
        {
            // Replaces the handler OnInit added, so a click on this cell goes through
            // ShowManorExpBuffInfo instead.
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(()=> {
                ShowManorExpBuffInfo(manorId);
            });
        }
    }

    /// <summary>
    /// 显示庄园Buff详情
    /// </summary>
    /// <param name="manorId">庄园ID</param>
    private void ShowManorExpBuffInfo(long manorId)
    {
        // 获取Buff描述
        string description = ManorExpBuffHelper.GetManorExpBuffDescription();
        // An empty or null description means the click opens nothing.
        if (!string.IsNullOrEmpty(description))
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBuffInfoScreen>();
        }
    }

    /// <summary>
    /// 更新周末经验加成Buff显示
    /// </summary>
    /// <param name="_buffInfo">Buff信息</param>
    public void UpdateWeekendExpBuff(SprotoType.newRolebuffs _buffInfo)
    {
        buffInfo = _buffInfo;
        Data.RoleBuffDefine buffDefine = Common.m_Configs.GetRoleBuffByID(buffInfo.buffId);
        if (buffDefine != null)
        {
            m_Ctrl.icon.sprite = UITool.GetSkillSprite(buffDefine.icon);
            UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(m_Ctrl.size, m_Ctrl.size));
            // Fixed name; the 998 matches WEEKEND_EXP_BUFF_ID in WeekendExpBuffHelper.
            m_Ctrl.name = "WeekendExpBuff_998";
        }

        // 周末Buff点击事件：显示详情
        if (m_Ctrl.btn != null)
        {
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(()=>
            {
                ShowWeekendExpBuffInfo();
            });
        }
    }

    /// <summary>
    /// 显示周末经验加成Buff详情
    /// </summary>
    private void ShowWeekendExpBuffInfo()
    {
        // 获取Buff描述
        string description = WeekendExpBuffHelper.GetWeekendExpBuffDescription();
        // GetWeekendExpBuffDescription returns an empty string outside Saturday and Sunday, so a
        // click after the weekend has passed opens nothing.
        if (!string.IsNullOrEmpty(description))
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIBuffInfoScreen>();
        }
    }
}
