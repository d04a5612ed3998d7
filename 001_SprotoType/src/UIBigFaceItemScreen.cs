/*
 * Drives one cell of the emote grid. UIBigFaceScreen's layout gives it an index, and that index
 * picks the chat icon to show. A click plays the emote on the player's own character, in town or
 * in battle depending on the state machine. It then sends the emote to the server with the rids of
 * qualifying battle roles and closes the emote panel.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class UIBigFaceItemScreen : SubScreenBase
{
    private UIBigFaceItemCtrl m_Ctrl;
    private int index;//表情索引

    public UIBigFaceItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBigFaceItemCtrl;
        // Clearing first leaves a single click handler if OnInit runs again on the same ctrl.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    /// <summary>
    /// Expects the 1-based index from UIBigFaceScreen; for example, 5 loads the icon chat_5. The
    /// index is stored for the click handler.
    /// </summary>
    public void OnUpdateScreen(int _index)
    {
        index = _index;
        m_Ctrl.img.sprite = SingletonTemplate<AssetsBundleManager>.Instance.LoadChatIconAsset("chat_" + index.ToString());
    }

    private void OnClickBtn()
    {
        if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Gaming)
        {
            //城镇状态
            Singleton<MainLogic>.Instance.m_MainRoleScript.NewPlaySliceChat(index);
        }
        else if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle)
        {
            //战斗状态
            int battleNo = Singleton<BattleLogic>.Instance.GetBattleNoByRid(0, RoleType.ROLE);
            // The role's entry may be absent from the battle GameObject map, and then nothing
            // plays locally.
            if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(battleNo))
            {
                SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[battleNo].GetComponent<RoleBattleEvent>().NewPlaySliceChat(index);
            }
        }

        //发送给服务器转发同战斗人员
        List<long> users = new List<long>();
        // Runs in every state, not only in battle, and keeps only rids of at least 1000000.
        foreach (var info in SingletonTemplate<BattleScene>.Instance.m_roleInfos)
        {
            if (info.Value.roleAttr.rid >= 1000000)
            {
                users.Add(info.Value.roleAttr.rid);
            }
        }
        ClientSendProtocolMsg.SendRoleSliceChat(index, users);

        // Closes the whole panel, so each opening sends one emote.
        SingletonMono<GameUIManager>.Instance.CloseUI<UIBigFaceScreen>();
    }
}
