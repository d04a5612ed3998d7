/*
 * Shows a popup of actions on one family member, placed beside the row that opened it. The
 * parameter carries the member's info and that row's GameObject. OnLoadSuccessed caches the
 * control and sets the skin sprites. OnInit then positions the popup, shows buttons according to
 * the viewer's manorPost and the member's guildJob, and wires the handlers. Each action sends one
 * protocol message and closes the popup; kick and assignment first require a Yes in a confirmation
 * box.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Passed to OpenUI. game must be non-null, because OnInit reads its position.
/// </summary>
public class UIFamilyFunctionScreenParameter : ScreenParameter
{
    public NewGuildMemberInfo info;
    public GameObject game;
    public UIFamilyFunctionScreenParameter(NewGuildMemberInfo _info,GameObject _game)
    {
        info = _info;
        game = _game;
    }
}
public class UIFamilyFunctionScreen : ScreenBase
{
    private UIFamilyFunctionCtrl m_Ctrl;
    private UIFamilyFunctionScreenParameter m_Param;
    /// <summary>
    /// Captured when the screen is constructed; OnInit reads the viewer's manorPost from it.
    /// </summary>
    private Role role = Singleton<Role>.Instance;
    public UIFamilyFunctionScreen(ScreenParameter parameter) : base("UIFamilyFunction", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnInit uses m_Ctrl without assigning it, so this must run before OnInit.
        m_Ctrl = ctrl as UIFamilyFunctionCtrl;
         OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Index 0 gets the popup background, and indices 1 to 5 all get the same sprite, so the
        // images list needs at least six entries.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "renwutu");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIFamilyFunctionScreenParameter;
        // Copying the source row's world Y and then zeroing the local X keeps the popup level with
        // the row and at its parent's origin horizontally.
        m_Ctrl.trform.position=new Vector3(m_Ctrl.trform.position.x,m_Param.game.transform.position.y,0);
        m_Ctrl.trform.localPosition=new Vector3(0,m_Ctrl.trform.localPosition.y,0);
        // Kick shows for manorPost 1 or 2 unless the target's guildJob is 1, while reduce and
        // assignment show only for manorPost 1. For example, a manorPost 2 viewer looking at a
        // guildJob 3 member sees kick but not reduce or assignment.
        m_Ctrl.kickedOut.SetActiveEx((role.roleAttr.manorPost==1|| role.roleAttr.manorPost == 2) && m_Param.info.guildJob!=1);
        m_Ctrl.reduce.SetActiveEx(role.roleAttr.manorPost == 1);
        m_Ctrl.assignment.SetActiveEx(role.roleAttr.manorPost == 1);
        m_Ctrl.invited.SetActiveEx(false);
        // guildJob 2 selects text 31034 and any other job selects 31035. The reduce handler uses
        // the same split.
        m_Ctrl.text.text = m_Param.info.guildJob == 2 ? LanguageUtil.GetLanguageMsgByID(31034) : LanguageUtil.GetLanguageMsgByID(31035);
        // IsFriend is true when the member is not in the friend list, so the add-friend button
        // appears only for non-friends.
        m_Ctrl.addFriend.SetActiveEx(IsFriend);
        InitEvent();
    }

    private void InitEvent()
    {
        m_Ctrl.addFriend.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendApplyFriend(m_Param.info.rid);
            CloseSelf();
        });
        m_Ctrl.invited.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendTeamInvite(m_Param.info.rid);
            CloseSelf();
        });
        m_Ctrl.kickedOut.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(80021,m_Param.info.name),
                    isOK =>
                    {
                        if (isOK == EResult.Yes)
                        {
                            // Sends post 0 for the member once Yes is confirmed. On No the popup
                            // stays open.
                            ClientSendProtocolMsg.SendNewGuildChangePost(m_Param.info.rid, 0);
                            CloseSelf();
                        }
                    }, null, EBoxStyle.YesNo));

        });
        m_Ctrl.reduce.onClick.AddListener(() =>
        {
            // guildJob 2 sends post 2 and any other job sends post 1. The popup closes either way.
            if (m_Param.info.guildJob==2)
            {
                ClientSendProtocolMsg.SendNewGuildChangePost(m_Param.info.rid, 2);
            }
            else
            {
                ClientSendProtocolMsg.SendNewGuildChangePost(m_Param.info.rid, 1);
            }
            CloseSelf();
        });
        m_Ctrl.assignment.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(80022, m_Param.info.name),
                    isOK =>
                    {
                        if (isOK == EResult.Yes)
                        {
                            // Sends post 3 only after a Yes confirmation.
                            ClientSendProtocolMsg.SendNewGuildChangePost(m_Param.info.rid, 3);
                            CloseSelf();
                        }
                    }, null, EBoxStyle.YesNo));
        });
    }

    private bool IsFriend
    {
        get
        {
            // Scans the friend dictionary by rid and returns false on the first match. It returns
            // true when nothing matches, including when the list is empty.
            foreach (var friend in Singleton<Friend>.Instance.m_FirendList)
            {
                if (friend.Value.rid==m_Param.info.rid)
                {
                    return false;
                }
            }

            return true;
        }
    }
    
}
