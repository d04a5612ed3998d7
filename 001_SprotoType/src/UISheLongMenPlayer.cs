/*
 * A plain holder for one player seat's widgets: images, texts and transforms that other code fills
 * and shows. It declares no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class UISheLongMenPlayer : UISubCtrlBase
{
    public Image imgIcon;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtNO;
    public Image imgHuoBi;
    public TextMeshProUGUI txtHuoBi;
    public Image imgXian;
    public TextMeshProUGUI txtType;

    public TextMeshProUGUI txtDaDi;
    public TextMeshProUGUI txtKanPai;

    public Transform paiTran;
    public TextMeshProUGUI txtQi;

    public Transform LiangPai;
    public Transform kanPai;
    public Transform jifen;

    public Image imgFangZhu;
    public Transform daoJiShi;

    public Image zongOrno;
}
