/*
 * Drives one row of the auto-talk list. The list screen calls Updata with the entry, its
 * zero-based index and the role. The buttons then send open/close or delete requests using index +
 * 1 and the role id, so Updata must run before any click. While the list screen's static isSelect
 * is set, the row hides its action buttons. In that mode a click marks the row and broadcasts its
 * index, so the list can pair two rows for a swap.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModifierRightBianJieShuoHuaShuoHuaItemScreen : SubScreenBase
{
    private UIModifierRightBianJieShuoHuaShuoHuaItemCtrl m_Ctrl;

    private SprotoType.AutoTalkInfo autoTalk;
    private int index;
    private Role role;
    /// <summary>
    /// Row-local selection flag. SetPaiXu clears it whenever it runs outside sort mode.
    /// </summary>
    private bool IsSelect = false;

    public UIModifierRightBianJieShuoHuaShuoHuaItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightBianJieShuoHuaShuoHuaItemCtrl;


        GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, false);
        m_Ctrl.btnSelect.onClick.RemoveAllListeners();
        m_Ctrl.btnSelect.onClick.AddListener(() => {
            if (UIModifierRightBianJieShuoHuaShuoHuaScreen.isSelect)
            {
                OnSelect(true);
                EventManager.OnSHuaHuanWei.BroadcastMessage(index);
            }
        });
        m_Ctrl.btnSyong.onClick.RemoveAllListeners();
        m_Ctrl.btnSyong.onClick.AddListener(() => {
            // btnSyong and btnYSyong send the same request. The server gets a one-based index, so
            // row 0 is sent as 1.
            ClientSendProtocolMsg.SendAutoTalkToWorldInfoOpenOrClose(index + 1, role.roleAttr.rid);
        });
        m_Ctrl.btnYSyong.onClick.RemoveAllListeners();
        m_Ctrl.btnYSyong.onClick.AddListener(() => {
            ClientSendProtocolMsg.SendAutoTalkToWorldInfoOpenOrClose(index+1, role.roleAttr.rid);
        });
        m_Ctrl.btnDel.onClick.RemoveAllListeners();
        m_Ctrl.btnDel.onClick.AddListener(() => {
            ClientSendProtocolMsg.SendAutoTalkToDelWorldInfo(index + 1, role.roleAttr.rid);
        });
    }

    public void Updata(SprotoType.AutoTalkInfo _autoTalk, int _index, Role _role)
    {
        autoTalk = _autoTalk;
        index = _index;
        role = _role;

        m_Ctrl.txt.text = (index + 1 )+ "." + autoTalk.str;
        GameObjectEx.SetActiveEx(m_Ctrl.btnSyong, !autoTalk.flg);
        GameObjectEx.SetActiveEx(m_Ctrl.btnYSyong, autoTalk.flg);

        Color color = Color.black;
        // Colour ids are one-based indices into chatColors, so color 3 reads chatColors[2]. A
        // value of 0, or one past the end of the list, leaves the text black.
        if (Common.m_Configs.GetConfig().chatColors.Count > autoTalk.color - 1 && autoTalk.color - 1 >= 0)
        {
            ColorConst.Get(Common.m_Configs.GetConfig().chatColors[(int)autoTalk.color - 1], out color);
        }
        m_Ctrl.txt.color = color;

        // In sort mode the marker follows IsSelect. SetPaiXu below then replaces the button
        // visibility set above.
        if (UIModifierRightBianJieShuoHuaShuoHuaScreen.isSelect)
            GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, IsSelect);
        SetPaiXu();

    }

    public void SetPaiXu()
    {
        if (UIModifierRightBianJieShuoHuaShuoHuaScreen.isSelect)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.btnSyong, false);
            GameObjectEx.SetActiveEx(m_Ctrl.btnYSyong, false);
            GameObjectEx.SetActiveEx(m_Ctrl.btnDel, false);
        }
        else
        {
            IsSelect = false;
            GameObjectEx.SetActiveEx(m_Ctrl.btnSyong, !autoTalk.flg);
            GameObjectEx.SetActiveEx(m_Ctrl.btnYSyong, autoTalk.flg);
            GameObjectEx.SetActiveEx(m_Ctrl.btnDel, true);
        }
    }

    public void OnSelect(bool selected)
    {
        IsSelect = selected;
        GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, selected);
    }
}
