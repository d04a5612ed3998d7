/*
 * Holds the UI references for one pet skill slot: icon, frame, add, lock and select widgets, and
 * number text.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;

public class UIPetSkillItemCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public Image imgKuang;
    public Button btnAdd;
    public Button btn;
    public List<Image> imgs;
    public TextMeshProUGUI txtNum;
    public Image select;
    public Image imgLock;
    public Button btnLock;
}
