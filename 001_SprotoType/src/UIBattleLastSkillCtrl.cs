/*
 * Images and countdown sprites that UIBattleLastSkillScreen fills and toggles.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBattleLastSkillCtrl : UISubCtrlBase
{
    public Image imgRoleIcon;
    public Image imgPetIcon;
    public Image imgNum;

    public Sprite[] sprs;
}
