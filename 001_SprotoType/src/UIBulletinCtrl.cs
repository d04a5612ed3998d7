/*
 * Bulletin banner parts: container, scrolling text, start and end markers, effect parent, and
 * huanPi.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class UIBulletinCtrl : UICtrlBase
{
    public GameObject obj;
    public TextMeshProUGUI txt;
    public GameObject start;
    public GameObject end;
    public Transform trans;
    public UIImgHuanPi huanPi;
}
