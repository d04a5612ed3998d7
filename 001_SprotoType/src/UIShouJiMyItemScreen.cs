/*
 * Drives one cell of the 16-slot pet photo album: UIShouJiMyItemCtrl holds the cell's scene
 * references, and UIShouJiMyItemScreen either fills them from a photo record or clears them for an
 * empty slot. The parent album calls Updata for each cell and passes itself, so that a later click
 * can check whether swap mode is on. A click opens the submit screen for an empty slot, asks to
 * delete a photo, or broadcasts onClickZhaoXiang so the parent can pair two slots into one move.
 * Each cell renders its pet model under a key built from its one-based slot and hides that model
 * on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Data;

/// <summary>
/// Scene references for one album cell; UIShouJiMyItemScreen casts its ctrl to this type in OnInit.
/// </summary>
public class UIShouJiMyItemCtrl : UISubCtrlBase
{
    public Image select;
    public RawImage raw;
    public Image imgAdd;
    public UISetProperty setProperty;
    public TextMeshProUGUI txtLevel;
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtPoint;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAig;
    public Button btn;
}
public class UIShouJiMyItemScreen : SubScreenBase
{
    private UIShouJiMyItemCtrl m_Ctrl;

    private SprotoType.photoPetInfo photoPetInfo;
    /// <summary>
    /// One-based album slot, which Updata sets to the layout's zero-based cell index plus one; this
    /// value is sent to the server and broadcast to the parent.
    /// </summary>
    private int index;
    /// <summary>
    /// Parent album, set only by Updata; OnClick reads its JiaoHuan flag, so Updata must run before
    /// the cell is clicked.
    /// </summary>
    UIShouJiMyScreen jiMyScreen;
    public UIShouJiMyItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The cast gives null if the control is not a UIShouJiMyItemCtrl, and the following lines
        // would then throw.
        m_Ctrl = ctrl as UIShouJiMyItemCtrl;

        // The highlight starts hidden; the parent shows and hides it through the GameObject passed
        // in the onClickZhaoXiang broadcast.
        m_Ctrl.select.SetActiveEx(false);
        // Runtime listeners are cleared first, so OnClick is the only one left on the button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    /// <summary>
    /// The result depends on the slot and the parent's mode: an empty slot outside swap mode opens
    /// the submit screen for this slot; any slot in swap mode broadcasts itself to the parent, with
    /// a null photo if the slot is empty; a filled slot outside swap mode asks for confirmation.
    /// </summary>
    private void OnClick()
    {
        if (photoPetInfo == null)
        {
            if (!jiMyScreen.JiaoHuan)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIShouJiMyTiJiaoScreen>(new UIShouJiMyTiJiaoScreenParameter(index), true);
            }
            else
            {
                EventManager.onClickZhaoXiang.BroadcastMessage(photoPetInfo, index, m_Ctrl.select.gameObject);
            }
        }
        else
        {
            if (jiMyScreen.JiaoHuan)
            {
                EventManager.onClickZhaoXiang.BroadcastMessage(photoPetInfo, index, m_Ctrl.select.gameObject);
            }
            else
            {
                // Deletion is sent only when the dialog returns EResult.Yes; the album redraws
                // after the delete reply re-requests the photo list.
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(80057), delegate (EResult result)
                {
                    if (result == EResult.Yes)
                    {
                        ClientSendProtocolMsg.SendDeletePetPhoto(index);
                    }
                }, null, EBoxStyle.YesNo, true), true);
            }
        }
    }
    public void Updata(SprotoType.photoPetInfo _photoPetInfo,int _index,UIShouJiMyScreen _jiMyScreen)
    {
        photoPetInfo = _photoPetInfo;
        // Example: the layout's first cell arrives as _index 0, so index becomes 1 and the model
        // key becomes PetZhaoXiang1.
        index = _index+1;
        jiMyScreen = _jiMyScreen;
        if (photoPetInfo != null)
        {
            MonsterDefine monster = Common.m_Configs.GetMonsterByID(photoPetInfo.petId);
            // Hiding the key before showing it makes a reused cell drop the model it rendered
            // earlier before it shows the new pet.
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetZhaoXiang" + index.ToString());
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("PetZhaoXiang" + index.ToString(), m_Ctrl.raw, monster.imageId, 0, 1, 3, 0,0,0, true, 2f, EUnityLayer.NewUiRole);

            m_Ctrl.raw.SetActiveEx(true);
            m_Ctrl.setProperty.SetMonsterProperty(photoPetInfo.earth, photoPetInfo.water, photoPetInfo.fire, photoPetInfo.wind);
            m_Ctrl.setProperty.SetActiveEx(true);
            m_Ctrl.imgAdd.SetActiveEx(false);
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, photoPetInfo.trans,photoPetInfo.level);
            m_Ctrl.txtPoint.text = photoPetInfo.score.ToString();
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(photoPetInfo.petId);
            m_Ctrl.txtHp.text = photoPetInfo.hpMax.ToString();
            m_Ctrl.txtAtc.text = photoPetInfo.physicalAttack.ToString();
            m_Ctrl.txtDef.text = photoPetInfo.physicalDefense.ToString();
            m_Ctrl.txtAig.text = photoPetInfo.agile.ToString();

            // A new CommonPetScreen is wrapped around the shared petCtrl on every Updata, only to
            // fill that control for petId.
            CommonPetScreen c_pet = new CommonPetScreen(m_Ctrl.petCtrl, null);
            c_pet.UpdatePet(photoPetInfo.petId);
            m_Ctrl.petCtrl.SetActiveEx(true);
        }
        else
        {
            // For an empty slot, the model view, element bars, level and stats are hidden or
            // blanked, and the add marker is shown.
            m_Ctrl.raw.SetActiveEx(false);
            m_Ctrl.setProperty.SetActiveEx(false);
            m_Ctrl.imgAdd.SetActiveEx(true);
            m_Ctrl.txtLevel.text = "";
            m_Ctrl.txtPoint.text = "";
            m_Ctrl.txtName.text = "";
            m_Ctrl.txtHp.text = "";
            m_Ctrl.txtAtc.text = "";
            m_Ctrl.txtDef.text = "";
            m_Ctrl.txtAig.text = "";

            m_Ctrl.petCtrl.SetActiveEx(false);
        }

    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Releases the model rendered under this cell's key, using the last index that Updata set.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetZhaoXiang" + index.ToString());
    }

}
