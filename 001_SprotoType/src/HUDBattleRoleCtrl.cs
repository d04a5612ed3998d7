/*
 * Holds the UI references and colours for one battle role's overhead HUD, which
 * HUDBattleRoleScreen fills in and toggles.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;

public class HUDBattleRoleCtrl : UISubCtrlBase
{
    public GameObject goCmdTips;
    public GameObject goFunnel;
    public GameObject goSelectObj;
    public Scrollbar roleHp;
    public Image imgRoleHp;
    public Scrollbar petHp;
    public Image imgPetHp;
    public TextMeshProUGUI roleMp;
    public TextMeshProUGUI m_name;
    public GameObject goPet;
    public GameObject goMp;
    public GameObject goHp;
    /// <summary>
    /// HUDBattleRoleScreen writes sprites into indices 0 to 2, so the list needs at least three
    /// entries.
    /// </summary>
    public List<Image> m_uiSpList = new List<Image>();

    public TxtConfig greed;

    public TxtConfig white;
    /// <summary>
    /// HP bar colours: greedCol for ROLE, yollowCol for MONSTER or PARTNER, redCol for roles on the
    /// side opposite the local player.
    /// </summary>
    public Color greedCol;
    public Color yollowCol;
    public Color redCol;
}
