/*
 * Images for up to three round digits and two countdown digits, set by UIBattleRoundScreen.
 */
using Data;

using SprotoType;

using UnityEngine;
using UnityEngine.UI;

public class UIBattleRoundCtrl : UISubCtrlBase
{
    //回合数
    public Image RoundImage1;
    public Image RoundImage2;
    public Image RoundImage3;

    //操作指令倒计时
    public GameObject CountDownList;
    public Image CoundDown1;
    public Image CoundDown2;
    
}
