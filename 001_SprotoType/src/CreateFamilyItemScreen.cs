/*
 * Fills one reusable list row from one of three data kinds: a guild listing, a ranking entry or a
 * guild member. OnInit runs once and shows only the first showUI text slots. Each fill method
 * formats its own fields, then funnels them through the generic UpdateItem, which also sets the
 * rank badge through OnTop. It then rebinds the row button so a click broadcasts the current data
 * on an EventManager channel specific to that data kind.
 */
using SprotoType;
using System;
using TMPro;
using UnityEngine.Events;

public class CreateFamilyItemScreen : SubScreenBase
{
    private CreateFamilyItemCtrl m_Ctrl;

    public CreateFamilyItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = this.ctrl as CreateFamilyItemCtrl;

        // Slots at index showUI or higher are hidden. They are still written by UpdateItem, so
        // symbols needs six entries even when fewer are shown.
        for (var i = 0; i < m_Ctrl.symbols.Count; i++)
        {
            if (i < m_Ctrl.showUI)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.symbols[i], true);

            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.symbols[i], false);
            }
        }    
    }
    public void Updata(NewGuildInfo info,int order,bool isClick)
    {
        // The click highlight object is passed out with click events, so listeners can toggle the
        // selection.
        m_Ctrl.click.SetActive(isClick);

        var memberCount=info.guildMemberCount.ToString() + "/" + info.guildMaxMember.ToString();
        UpdateItem(order, info.guildName, info.guildFame.ToString(), memberCount,info.guildLeaderName);

        // The row is reused for different data, so old listeners are cleared first. Without this,
        // one click would fire handlers for every record the row has shown.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            OnClick(info);
        });
    }

    public void UpdateItem(newRankGetInfo rankInfo, int order, bool isClick)
    {
        m_Ctrl.click.SetActive(isClick);

        // date is converted to a Unix time and rendered twice, with the true and false flag, on
        // two lines of one slot.
        var time = Convert.ToInt64(rankInfo.date);
        var timeLong = Timer.ConvertUnixTimeToSpString(time, true) + "\n" + Timer.ConvertUnixTimeToSpString(time, false);

        UpdateItem(order, rankInfo.name, rankInfo.score.ToString(), timeLong);

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            OnClick(rankInfo,order);
        });
    }
    public void UpdataItem(NewGuildMemberInfo info)
    {
        string name = "";
        // Jobs 0 and 1 map to the same text; any value outside 0–3 leaves the job slot empty.
        switch (info.guildJob)
        {
            case 0:
                name = LanguageUtil.GetLanguageMsgByID(10000075);
                break;
            case 1:
                name = LanguageUtil.GetLanguageMsgByID(10000075);
                break;
            case 2:
                name = LanguageUtil.GetLanguageMsgByID(10000076);
                break;
            case 3:
                name = LanguageUtil.GetLanguageMsgByID(10000077);
                break;
        }
        string zx="";
        if (info.isOnLine)
        {
            zx = LanguageUtil.GetLanguageMsgByID(70855);
        }
        else
        {
            zx = LanguageUtil.GetLanguageMsgByID(70856);
        }
        // Member rows pass order 0, so OnTop uses its fallback child and writes "0" there.
        UpdateItem(0,info.rid.ToString(),info.name,string.Format(LanguageUtil.GetLanguageMsgByID(70448),info.trans,info.level),name,zx, LanguageUtil.GetLanguageMsgByID(80010, info.activeDay));

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            OnClick(info);
        });
    }

    /// <summary>
    /// Writes all six slots unconditionally, so symbols must hold at least six entries. The
    /// optional t3–t5 default to empty text, which clears leftover content from an earlier fill.
    /// </summary>
    public void UpdateItem(int order, string name, string t1, string t2,string t3="",string t4="",string t5="")
    {
        OnTop(order);
        m_Ctrl.symbols[0].text = name;
        m_Ctrl.symbols[1].text = t1;
        m_Ctrl.symbols[2].text = t2;
        m_Ctrl.symbols[3].text = t3;
        m_Ctrl.symbols[4].text = t4;
        m_Ctrl.symbols[5].text = t5;
    }

    /// <summary>
    /// Hides every badge, then shows exactly one in top. Children 0–2 are the badges for ranks 1–3,
    /// and child 3 is a text badge for any other order; for example, order 7 or order 0 both
    /// activate child 3 showing the number.
    /// </summary>
    private void OnTop(int order)
    {

        for (var i = 0; i < m_Ctrl.top.childCount; i++)
        {
            m_Ctrl.top.GetChild(i).gameObject.SetActive(false);
        }

        if (order > 0 && order < 4)  { m_Ctrl.top.GetChild(order - 1).gameObject.SetActive(true); }
        else
        {
            m_Ctrl.top.GetChild(3).gameObject.SetActive(true);
            m_Ctrl.top.GetChild(3).GetComponent<TextMeshProUGUI>().text = order.ToString();
        }

        // Newtop is optional. When it is set, it follows the same scheme with image children 0–4
        // for ranks 1–5 and text child 5 for everything else.
        if (m_Ctrl.Newtop)
        {
            for (var i = 0; i < m_Ctrl.Newtop.childCount; i++)
            {
                m_Ctrl.Newtop.GetChild(i).gameObject.SetActive(false);
            }
            if (order > 0 && order < 6) { m_Ctrl.Newtop.GetChild(order - 1).gameObject.SetActive(true); }
            else
            {
                m_Ctrl.Newtop.GetChild(5).gameObject.SetActive(true);
                m_Ctrl.Newtop.GetChild(5).GetComponent<TextMeshProUGUI>().text = order.ToString();
            }
        }
    }

    private void OnClick(NewGuildInfo info)
    {
        EventManager.OnClickFamilyItem.BroadcastMessage(info, m_Ctrl.click);
    }

    private void OnClick(newRankGetInfo rankInfo,int index)
    {
        // The index broadcast goes out before the item click, so listeners see the new index when
        // the click arrives.
        EventManager.OnPhbIndex.BroadcastMessage(index);

        EventManager.OnClickTopItem.BroadcastMessage(m_Ctrl.click, rankInfo);
    }
    private void OnClick(NewGuildMemberInfo info)
    {
        EventManager.OnFamilyBaseClickItem.BroadcastMessage(info, m_Ctrl.gameObject);
    }
}
