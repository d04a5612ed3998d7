/*
 * Exposes the close button, four stat text fields, per-gem controls and a skin component for a gem
 * panel screen.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIPetGemCtrl : UICtrlBase
{
    public Button btnClose;

	public TextMeshProUGUI txtHp;
	public TextMeshProUGUI txtAtc;
	public TextMeshProUGUI txtDef;
	public TextMeshProUGUI txtAig;

	public List<CommonPetGemCtrl> gemCtrls;

    public UIImgHuanPi huanPi;
}
