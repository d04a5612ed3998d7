/*
 * Holds the replay panel's widgets: close button, the date and video reusable lists, page arrows
 * with their page text, and skin images.
 */
using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using SprotoType;
using Data;

public class UIBuLuoShuiJiRerunCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseTime;
    public ReuseLayout reuseVideo;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage;
    public UIImgHuanPi huanPi;
}
