/*
 * Holds inspector-assigned UI references: an icon, two texts, two images, a button and an anchor.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TeamItemCtrl : UISubCtrlBase
{
    public Image      imgIcon;
    public TextMeshProUGUI  txtName;
    public TextMeshProUGUI  txtLv;
    public Image      ImgLeader;
    public Image      ImgAfk;
    public Button     btn;
    public Transform  menuPos;
}
