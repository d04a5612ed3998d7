/*
 * Holds the icon, button, selection marker and amount text that UIZhengRonHuoBiScreen drives.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 整容货币
/// </summary>
public class UIZhengRonHuoBiCtrl : UISubCtrlBase
{
    
    public Image imgIcon;
    public Button btn;
    public Image imgSelect;
    public TextMeshProUGUI txtNum;
}
