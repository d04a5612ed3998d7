/*
 * Inspector references for the battle role info panel: the name, HP, MP, mount and attribute
 * texts, a buff item template under bufRoot, the root that gets positioned, a details panel and
 * reskin images.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBattleRoleInfoCtrl : UICtrlBase
{
    public TextMeshProUGUI           txtName;
    public TextMeshProUGUI           txtAttr;
    public BattleRoleInfoBuffItemCtrl roleInfoBuffItemCtrl;
    public Transform                 bufRoot;
    public Transform                 root;
    public GameObject                 details;
    public TextMeshProUGUI           txtDetails;
    public TextMeshProUGUI           txtHp;
    public TextMeshProUGUI           txtMp;
    public TextMeshProUGUI           texRide;
    public TextMeshProUGUI           buffName;
    public UIImgHuanPi huanPi;

}
