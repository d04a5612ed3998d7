/*
 * Groups the public Image, text, GameObject and Transform references for one player's seat so that
 * a per-seat screen can drive them from one place.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINiuNiuPlayerCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public Image imgHuobi;
    public TextMeshProUGUI txtHuobi;
    public TextMeshProUGUI txtZunbei;
    public GameObject Fangzhu;
    public Transform pai;
    public Image imgNiu;
    public TextMeshProUGUI txtNiu;
    public Transform liangPai;
    public TextMeshProUGUI txtJiFen;
    public TextMeshProUGUI txtHuoDe;
}
