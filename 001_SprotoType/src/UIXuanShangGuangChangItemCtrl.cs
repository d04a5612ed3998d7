/*
 * Inspector-assigned references for one bounty-market row. UIXuanShangGuangChangItemScreen fills
 * either the pet view or the item-list view, sets the reward, margin and finish-time texts, and
 * wires btn.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIXuanShangGuangChangItemCtrl : UISubCtrlBase
{
    public GameObject objPet;
    public GameObject ongItem;
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtNum;
    public ReuseLayout reuseLayout;
    public TextMeshProUGUI txtHuoBi;
    public TextMeshProUGUI txtSj;
    public TextMeshProUGUI txtbZj;
    public Button btn;
}
