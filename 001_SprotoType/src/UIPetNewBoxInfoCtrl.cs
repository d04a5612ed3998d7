/*
 * Holds the Inspector-assigned widgets for UIPetNewBoxInfoScreen: two mode toggles and panels, a
 * reusable skill list, swap buttons and a detail sub-control.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPetNewBoxInfoCtrl : UISubCtrlBase
{
    public ToggleBase tog1;
    public ToggleBase tog2;

    public GameObject objJn;
    public GameObject objXq;
    public ReuseLayout reuseLayout;
    public Image imgSkill;
    public Button btnJiaoHuan;
    public Button btnQuXiao;


    public UIPetNewBoxInfoXQCtrl xQCtrl;
}
