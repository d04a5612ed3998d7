/*
 * Fills one pet cell in the collection grid: a 3D preview of the monster for the pet id, its name,
 * and either the collected pet's stats or a dimmed placeholder when the player has none. The
 * preview is registered under the key "PetBichu" plus the pet id. Each Updata hides the cell's
 * previous model and any model already under the new key before showing its own, and OnDestroy
 * hides the model under the last id's key. SetFangRu chooses between the upload button and the
 * done image from the photo dictionary. The button sends an upload request for the current pet id.
 */
using System.Collections.Generic;

public class UIShouJiPetItemScreen : SubScreenBase
{
    private UIShouJiPetItemCtrl m_Ctrl;
    private long petId;
    private SprotoType.smallPetInfo smallPetInfo;
    /// <summary>
    /// Camera module returned by the last ShowUIRoleToRawImage call; null before the first Updata.
    /// </summary>
    private UIRoleCameraModule module;
    public UIShouJiPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIShouJiPetItemCtrl;
        m_Ctrl.btnFangru.onClick.RemoveAllListeners();
        m_Ctrl.btnFangru.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        ClientSendProtocolMsg.SendUploadPetPhotoFromCollect(petId);
    }

    public void Updata(long _petId, SprotoType.smallPetInfo _smallPetInfo, Dictionary<long,SprotoType.photoPetInfo> photoPetInfos)
    {
        // This cell's own model goes, not its old key's: another cell may have taken that key.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(module);
        petId = _petId;
        smallPetInfo = _smallPetInfo;
        // The monster config for the pet id supplies the preview's imageId, even when the pet is
        // not owned.
        Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(petId);
        // Clears anything already shown under the new key, so the show call below starts from
        // nothing.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetBichu" + petId);
        module = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("PetBichu" + petId, m_Ctrl.raw,
                                                                        monster.imageId, 0, 1, 3).m_Module;
        m_Ctrl.raw.SetActiveEx(true);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(_petId);
        if (_smallPetInfo != null)
        {
            m_Ctrl.txtPoint.text = LanguageUtil.GetLanguageMsgByID(70276) + ":" + _smallPetInfo.score;
            m_Ctrl.setProperty.SetMonsterProperty(_smallPetInfo.earth, _smallPetInfo.water, _smallPetInfo.fire, _smallPetInfo.wind);
            m_Ctrl.txtHp.text = _smallPetInfo.hpMax.ToString();
            m_Ctrl.txtAtc.text = _smallPetInfo.physicalAttack.ToString();
            m_Ctrl.txtDef.text = _smallPetInfo.physicalDefense.ToString();
            m_Ctrl.txtAig.text = _smallPetInfo.agile.ToString();
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, _smallPetInfo.trans, _smallPetInfo.level);
            // Full colour and opacity for an owned pet, which undoes the dimmed tint a previous
            // Updata may have set.
            m_Ctrl.raw.color = new UnityEngine.Color(1, 1, 1, 1);
            SetFangRu(photoPetInfos);
        }
        else
        {
            m_Ctrl.txtPoint.text = LanguageUtil.GetLanguageMsgByID(70276) + ":0";
            m_Ctrl.setProperty.SetMonsterProperty(monster);
            m_Ctrl.txtHp.text = "0";
            m_Ctrl.txtAtc.text = "0";
            m_Ctrl.txtDef.text = "0";
            m_Ctrl.txtAig.text = "0";
            m_Ctrl.btnFangru.SetActiveEx(false);
            m_Ctrl.imgYiFangRu.SetActiveEx(false);
            m_Ctrl.txtLevel.text = "";
            // A dark, almost transparent tint marks a pet that is not owned.
            m_Ctrl.raw.color = new UnityEngine.Color(0.25f, 0.25f, 0.25f, 0.01f);
            m_Ctrl.btnFangru.SetActiveEx(false);
        }

    }

    public void SetFangRu(Dictionary<long,SprotoType.photoPetInfo> photoPetInfos)
    {
        // Only an owned pet can show the button or the done image; with no pet, both are hidden.
        if (smallPetInfo != null)
        {
            foreach (var item in photoPetInfos)
            {
                // A match needs the same petId and uploadType 2. The first match hides the button
                // and ends the search; if nothing matches, the button is shown.
                if (smallPetInfo.petId == item.Value.petId && item.Value.uploadType == 2)
                {
                    m_Ctrl.btnFangru.SetActiveEx(false);
                    m_Ctrl.imgYiFangRu.SetActiveEx(true);
                    return;
                }
            }

            m_Ctrl.btnFangru.SetActiveEx(true);
            m_Ctrl.imgYiFangRu.SetActiveEx(false);
        }
        else
        {
            m_Ctrl.btnFangru.SetActiveEx(false);
            m_Ctrl.imgYiFangRu.SetActiveEx(false);
        }


    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the preview under the last pet id's key; if Updata never ran, petId is still 0.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetBichu" + petId);
    }
}
