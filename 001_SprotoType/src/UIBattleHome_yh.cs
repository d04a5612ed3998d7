/*
 * Drives the battle HUD's turn label, the auto-battle indicator and the imgHuHez marker. Awake
 * reskins two images, instantiates the auto-battle animation under tranZd, and subscribes to two
 * message routes and five events; OnDestroy removes every one of them. Messages for the logged-in
 * role switch the shared BattleScene mode between CMD and PLAY. After each of these handlers,
 * imgHuHez shows only while the mode is PLAY. The two auto handlers store the role's isAuto flag
 * in LocalStore and swap the animation with imgSd, so that, when the animation exists, only one of
 * the two shows.
 */
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBattleHome_yh : MonoBehaviour
{
    // 回合显示
    public TextMeshProUGUI txt;
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        #region 换皮
        // Reskins the first two images from the "uispr_battlehome" bundle, so huanPi_Yh must hold
        // at least two entries.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "gu");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_zhuangshi-tiao");
        #endregion

        #region 自动战斗
        // Loads the auto-battle animation prefab from the "uispr_animation" bundle and parents the
        // copy under tranZd; every later toggle checks zd before touching it.
        zd = Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_zidongzhandou2"), tranZd);
        if (zd != null)
        {
            // As first sibling the animation comes before the other children of tranZd, so it
            // draws underneath them; it is also centred and shown at three quarters of its size.
            zd.transform.SetAsFirstSibling();
            zd.transform.localPosition = Vector3.zero;
            zd.transform.localScale = Vector3.one * 0.75f;
            // An isAuto above zero means auto battle is on, so the animation shows and imgSd
            // hides; zero or below does the reverse.
            if (Singleton<Role>.Instance.roleAttr.isAuto > 0)
            {
                zd.SetActive(true);
                imgSd.SetActiveEx(false);
            }
            else
            {
                zd.SetActive(false);
                imgSd.SetActiveEx(true);
            }
        }
        #endregion

        // OnDestroy removes both routes again; without that, the router would keep calling into a
        // destroyed component.
        MessageRoute.Reg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        MessageRoute.Reg(typeof(Battle_BattleCmdBegin.request), BattleCmdBeginResponse);

        EventManager.OnEnterBattleSceneComplate.AddEventListener(OnEnterBattleSceneComplate);
        EventManager.OnUpdateBattleCmdSeq.AddEventListener(OnUpdateBattleCmdSeq);
        EventManager.RefreshAutoBattleBtn.AddEventListener(RefreshAutoBattleBtn);

        EventManager.RefreshRoleBattleAuto.AddEventListener(RefreshRoleBattleAuto);

        EventManager.OnBattleCmdBegin.AddEventListener(OnBattleCmdBegin);
    }

    //所有人都指令选择结束
    void OnBattleCmdBegin()
    {
        // Sets the shared mode to CMD, so the next line always hides imgHuHez.
        SingletonTemplate<BattleScene>.Instance.mode = BattleMode.CMD;
        imgHuHez.SetActiveEx(SingletonTemplate<BattleScene>.Instance.mode == BattleMode.PLAY);
    }

    /// <summary>
    /// Runs when a turn's command sequence arrives and ignores it unless it is for the logged-in
    /// role. It switches to PLAY, shows imgHuHez and labels the turn as m_turn plus one, so an
    /// m_turn of 4 shows 5.
    /// </summary>
    public void BattleSeqResponse(MessageRouteArg arg)
    {
        if (arg == null || arg.rid != Role.curLoginRid)
            return;

        setTurn(true);
        SingletonTemplate<BattleScene>.Instance.mode = BattleMode.PLAY;
        imgHuHez.SetActiveEx(SingletonTemplate<BattleScene>.Instance.mode == BattleMode.PLAY);

    }

    /// <summary>
    /// Shows the turn unchanged and sets imgHuHez from whatever mode BattleScene already holds,
    /// without changing the mode.
    /// </summary>
    public void OnEnterBattleSceneComplate(long _rid)
    {
        setTurn(false);
        imgHuHez.SetActiveEx(SingletonTemplate<BattleScene>.Instance.mode == BattleMode.PLAY);
    }


    public void OnUpdateBattleCmdSeq(Battle_BattleCmdSeq.request req, int nowTurn, bool isWatchVideo)
    {
        imgHuHez.SetActiveEx(SingletonTemplate<BattleScene>.Instance.mode == BattleMode.PLAY);
        setTurn(false);
    }

    /// <summary>
    /// Counterpart of BattleSeqResponse: for the logged-in role it labels m_turn without adding
    /// one, switches to CMD and so hides imgHuHez.
    /// </summary>
    public void BattleCmdBeginResponse(MessageRouteArg arg)
    {
        if (arg == null || arg.rid != Role.curLoginRid)
            return;

        setTurn(false);
        SingletonTemplate<BattleScene>.Instance.mode = BattleMode.CMD;
        imgHuHez.SetActiveEx(SingletonTemplate<BattleScene>.Instance.mode == BattleMode.PLAY);
    }

    /// <summary>
    /// Formats language message 40000000076 with the turn number. BattleScene.m_turn is cast to int
    /// first, and needAdd shows one turn ahead of it.
    /// </summary>
    private void setTurn(bool needAdd)
    {
        var curTurn = (int)(SingletonTemplate<BattleScene>.Instance.m_turn);
        if (needAdd)
            curTurn++;

        txt.text = LanguageUtil.GetLanguageMsgByID(40000000076, curTurn);
    }

    /// <summary>
    /// Stores the given role's isAuto state as 1 or 0 under LocalName.BattleAutoCmd for that rid,
    /// then swaps the animation and imgSd. If zd is null or destroyed, only the store is written.
    /// </summary>
    private void RefreshAutoBattleBtn(long _rid)
    {
        if (MultiDataMgr<Role>.GetEx(_rid).roleAttr.isAuto > 0)
        {
            LocalStore.SetIntValue(LocalName.BattleAutoCmd, 1, _rid);
            if (zd)
            {
                zd.SetActive(true);
                imgSd.SetActiveEx(false);
            }
        }
        else
        {
            LocalStore.SetIntValue(LocalName.BattleAutoCmd, 0, _rid);
            if (zd)
            {
                zd.SetActive(false);
                imgSd.SetActiveEx(true);
            }
        }
    }

    /// <summary>
    /// Does the same update as RefreshAutoBattleBtn, but only for the rid that BattleLogic reports
    /// as controlling the battle; events for any other rid are ignored.
    /// </summary>
    private void RefreshRoleBattleAuto(long _rid)
    {
        long rid = Singleton<BattleLogic>.Instance.GetBattleControlRid();
        if (_rid != rid)
            return;

        Debug.Log("OnRoleInfoResponse auto btn");

        if (MultiDataMgr<Role>.GetEx(rid).roleAttr.isAuto > 0)
        {
            LocalStore.SetIntValue(LocalName.BattleAutoCmd, 1, rid);
            if (zd)
            {
                zd.SetActive(true);
                imgSd.SetActiveEx(false);
            }
        }
        else
        {
            LocalStore.SetIntValue(LocalName.BattleAutoCmd, 0, rid);
            if (zd)
            {
                zd.SetActive(false);
                imgSd.SetActiveEx(true);
            }
        }
    }

    /// <summary>
    /// Removes every route and listener that Awake added.
    /// </summary>
    private void OnDestroy()
    {
        MessageRoute.UnReg(typeof(Battle_BattleCmdSeq.request), BattleSeqResponse);
        EventManager.OnEnterBattleSceneComplate.RemoveListener(OnEnterBattleSceneComplate);
        EventManager.OnUpdateBattleCmdSeq.RemoveListener(OnUpdateBattleCmdSeq);
        MessageRoute.UnReg(typeof(Battle_BattleCmdBegin.request), BattleCmdBeginResponse);
        EventManager.RefreshAutoBattleBtn.RemoveListener(RefreshAutoBattleBtn);

        EventManager.OnBattleCmdBegin.RemoveListener(OnBattleCmdBegin);
        EventManager.RefreshRoleBattleAuto.RemoveListener(RefreshRoleBattleAuto);
    }

    /// <summary>
    /// Parent for the auto-battle animation instance.
    /// </summary>
    public Transform tranZd;
    /// <summary>
    /// Shown in place of the animation while auto battle is off.
    /// </summary>
    public Image imgSd;
    /// <summary>
    /// Visible only while BattleScene.mode is PLAY.
    /// </summary>
    public Image imgHuHez;
    /// <summary>
    /// Animation instance created in Awake. It is tested with Unity's implicit bool, which is false
    /// for both null and destroyed objects.
    /// </summary>
    private GameObject zd;
}
