/*
 * Drives one reused cell of the live battle list. Each Updata call swaps the role models in the
 * cell's two raw images to the new entry's left and right fighters, and fills in their names and
 * guild names. UIRoleAgenter finds each model by a key made from guild id plus role name. The cell
 * hides the keys it used last before it shows new ones, and hides them again on destroy. The
 * button asks to watch the battle of the left role's rid.
 */
using SprotoType;
using UnityEngine;

public class UIFamilyVideoLiveItemScreen : SubScreenBase
{
    private UIFamilyVideoLiveItemCtrl m_Ctrl;

    /// <summary>
    /// Taken from the left role on each Updata; the click handler reads this field when clicked, so
    /// it always sends the entry most recently shown.
    /// </summary>
    long rid;

    Other_GetManorFightBattleList.response.videosInfo videosInfo;

    public UIFamilyVideoLiveItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIFamilyVideoLiveItemCtrl;

        // Clearing first keeps a repeated OnInit from stacking a second watch request on one
        // click.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
         {
             ClientSendProtocolMsg.SendBattleWatch(rid);
         });
    }

    public void Updata(Other_GetManorFightBattleList.response.videosInfo _videosInfo)
    {
        // A recycled cell still owns the models of its previous entry, so those keys are hidden
        // before videosInfo is replaced; on the first call there is nothing to hide.
        if (videosInfo != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.leftRoleGuildId + videosInfo.leftRoleName);
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.rightRoleGuildId + videosInfo.rightRoleName);
        }
        videosInfo = _videosInfo;
        rid = videosInfo.leftRoleRid;

        // Hiding the same key right before showing it means that a cell handed the same entry
        // again rebuilds the model instead of adding a second one.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.leftRoleGuildId + videosInfo.leftRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(
            videosInfo.leftRoleGuildId + videosInfo.leftRoleName,
            m_Ctrl.leftRaw,
            videosInfo.leftRoleImage,
            videosInfo.leftRoleRideImage,
            1,
            3,
            scale: 1.3f
            );

        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.rightRoleGuildId + videosInfo.rightRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(
            videosInfo.rightRoleGuildId + videosInfo.rightRoleName,
            m_Ctrl.rightRaw,
            videosInfo.rightRoleImage,
            videosInfo.rightRoleRideImage,
            1,
            3,
            scale: 1.3f);

        m_Ctrl.leftRaw.SetActiveEx(true);
        m_Ctrl.rightRaw.SetActiveEx(true);

        m_Ctrl.leftName.text = videosInfo.leftRoleName;
        m_Ctrl.rightName.text = videosInfo.rightRoleName;

        m_Ctrl.leftFamily.text = videosInfo.leftRoleGuildName;
        m_Ctrl.rightFamily.text = videosInfo.rightRoleGuildName;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.leftRoleGuildId + videosInfo.leftRoleName);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(videosInfo.rightRoleGuildId + videosInfo.rightRoleName);
    }
}
