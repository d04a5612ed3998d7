/*
 * Inspector-assigned references for one log row. UIXuanShangLogItemScreen fills the pet or
 * item-list requirement and the reward, margin, date, state and result texts.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIXuanShangLogItemCtrl : UISubCtrlBase
{
    public GameObject objPet;
    public GameObject objItem;
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtLevel;
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI txtBC;
    public TextMeshProUGUI txtBZJ;
    public TextMeshProUGUI txtSJ;
    public TextMeshProUGUI txtZT;
    public TextMeshProUGUI txtAll;
}
