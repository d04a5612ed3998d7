/*
 * Declares the prefab bindings of the battle home screen: one control per sub-panel plus the
 * clan-war, team and skin widgets. It also declares the parameter that picks the screen's mode.
 */
using BestHTTP;
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIBattleHomeCtrl : UICtrlBase
{
    public  Button btnSwitch;//切语言

    public  UIBattleFuncCtrl funcCtrl;
    public  UIWatchBattleFuncCtrl watchFuncCtrl;
    public  UIBattleCmdCtrl battleCmdCtrl;
    public  UIBattleRoundCtrl battleRoundCtrl;
    public  UIBattleFieldCtrl battleFieldCtrl;
    public  UIBattleLastSkillCtrl battleLastSkillCtrl;
    public  UIBattleStautsCtrl stautsCtrl;

    public  Button ClanWars;
    public  Image familyImg;
    public  TMPro.TextMeshProUGUI txtLeft;
    public  TMPro.TextMeshProUGUI txtRight;
    public  GameObject teams;
    public  Transform trans;
    public  UIImgHuanPi huanPi;
}

public class UIBattleHomeScreenParam : ScreenParameter
{
    /// <summary>
    /// Battle builds the command panels; Watch and OnLineWatch build the watch bar instead.
    /// </summary>
    public EUIBattleMode battleMode;

    public UIBattleHomeScreenParam(EUIBattleMode _battleMode)
    {
        battleMode = _battleMode;
    }
}
