/*
 * Widget references for one task cell: name, pet preview and level, count text, a requirement
 * template and its container, a tick button and a tick image.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIFaBuXuanShangItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public GameObject objPet;
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtLevel;
    public TextMeshProUGUI txtNum;
    public UIFaBuXuanShangItemItemCtrl itemItemCtrl;
    public Transform trans;
    public Button btn;
    public Image imgGou;
}
