/*
 * Scene references for the mail attachment screen: reusable lists for pets, bag items and chosen
 * attachments, an item or pet preview with level, quantity buttons, an input field, and a skin
 * image.
 */
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UIMailEnclosureCtrl : UICtrlBase
{
    public ReuseLayout reusePet;
    public ReuseLayout reuseBag;
    public UICommonItemCtrl itemCtrl;
    public GameObject pet;
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtLevel;
    public Button btnSubtract;
    public Button btnAdd;
    public TextMeshProUGUI txtNum;
    public Button btnPut;
    public ReuseLayout reusePut;
    public TMP_InputField inputField;
    public Button btn;
    public Button btnClose;
    public Transform pos;
    public Button btnInput;
    public UIImgHuanPi huanPi;
}
