/*
 * Holds the pet detail popup's widgets: the shared pet card, close and put-in buttons, four stat
 * texts, score, star image, element display and reskinnable images.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISacrificePetCtrl : UICtrlBase
{
    public CommonPetCtrl        petCtrl;
    public Button               btnClose;
    public TextMeshProUGUI      hp;
    public TextMeshProUGUI      def;
    public TextMeshProUGUI      atc;
    public TextMeshProUGUI      agi;
    public UISetProperty        property;
    public TextMeshProUGUI      score;
    public Image                level;
    public Button               putIn;
    public UIImgHuanPi huanPi;
}
