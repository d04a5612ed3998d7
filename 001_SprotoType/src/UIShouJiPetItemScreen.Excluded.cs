/*
 * Fills one pet cell from a smallPetInfo and shows its photo status, which is held in a dictionary
 * keyed by pet id. Updata stores the id and the dictionary. When a pet is given, it fills the
 * model preview, texts and properties; when none is given, it blanks them and blocks clicks. It
 * always ends by calling SetFangRu, which sets whether the done image and the button are visible
 * from the entry's getStatus. The button sends one of two requests for the stored id: a reward
 * request when the matching entry has getStatus 1, and an upload otherwise. Clicks do nothing
 * until an Updata with a non-null pet has set hasPermission.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIShouJiPetItemScreen : SubScreenBase
{
    private UIShouJiPetItemCtrl m_Ctrl;
    private photoPetInfo photoPetInfo;
    /// <summary>
    /// Set only by Updata: true when a pet was given, false otherwise. The click handler returns
    /// early while it is false.
    /// </summary>
    private bool hasPermission;
    private long id;
    private Dictionary<long, photoPetInfo> photoPetInfos = new Dictionary<long, photoPetInfo>();
    /// <summary>
    /// override
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiPetItemCtrl;
        // The handler reads id, hasPermission and photoPetInfo at click time, so it acts on
        // whatever the last Updata and SetFangRu stored.
        m_Ctrl.btnFangru.onClick.AddListener(() =>
       {
           if (!hasPermission)
           {
               return;
           }
           if (photoPetInfo != null && photoPetInfo.getStatus == 1)
           {
               ClientSendProtocolMsg.SendGetPetCollectPhotoReward(id);
           }
           else
           {
               ClientSendProtocolMsg.SendUploadPetPhotoFromPetInfo(id);
           }

       });
        UpdateView();
    }
    /// <summary>
    /// 设置防如图鉴状态
    /// </summary>
    /// <param name="photoPetInfos"></param>
    public void SetFangRu(Dictionary<long, photoPetInfo> photoPetInfos)
    {
        this.photoPetInfos = photoPetInfos;
        // Reset first, so an id with no entry, or id 0, sends the click handler down the upload
        // path.
        photoPetInfo = null;
        if (id != 0)
        {
            if (photoPetInfos.ContainsKey(id))
            {
                photoPetInfo = photoPetInfos[id];
                // getStatus 1 shows the done image with a swapped sprite and keeps the button, so
                // a click then requests the reward.
                if (photoPetInfos[id].getStatus == 1)
                {
                    m_Ctrl.imgYiFangRu.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName(UIAtlasName.uispr_petshow), "img_jiaoyisuo_aoxian2");

                    GameObjectEx.SetActiveEx(m_Ctrl.imgYiFangRu, true);
                    GameObjectEx.SetActiveEx(m_Ctrl.btnFangru.gameObject, true);
                }
                else if (photoPetInfos[id].getStatus == 2)
                {
                    GameObjectEx.SetActiveEx(m_Ctrl.imgYiFangRu, true);
                    GameObjectEx.SetActiveEx(m_Ctrl.btnFangru.gameObject, false);
                }
                else if (photoPetInfos[id].getStatus == 0)
                {
                    GameObjectEx.SetActiveEx(m_Ctrl.imgYiFangRu, false);
                    GameObjectEx.SetActiveEx(m_Ctrl.btnFangru.gameObject, true);
                }

            }
            else
            {
                // An id with no entry is shown like getStatus 0: button on, done image off.
                GameObjectEx.SetActiveEx(m_Ctrl.imgYiFangRu, false);
                GameObjectEx.SetActiveEx(m_Ctrl.btnFangru.gameObject, true);
            }
        }
        else
        {
            // With id 0 only the done image is hidden; the button keeps whatever state it had.
            GameObjectEx.SetActiveEx(m_Ctrl.imgYiFangRu, false);
        }
    }

    public void Updata(long petIdNow, smallPetInfo _pet, Dictionary<long, photoPetInfo> _photoPetInfos)
    {
        photoPetInfos = _photoPetInfos;
        // Stored before the texts are filled, because the name lookup below and SetFangRu both key
        // on it.
        id = petIdNow;
        if (_pet != null)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.btnFangru, true);
            hasPermission = true;
            GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(UIDefine.UIShouJiPet, m_Ctrl.raw, _pet.imageId, 0, 1, 3, 0, 0, -1, true);
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31042, _pet.trans);
            m_Ctrl.setProperty.SetProperty(_pet.level, _pet.quality, _pet.physicalAttack, _pet.spellAttack, _pet.physicalDefense, _pet.spellDefense, 0);

            string name = _pet.name;
            // With a non-zero id, the shown name comes from config: the incubation table when it
            // holds the id, otherwise GetPetNewById. With id 0, the pet's own name is shown.
            if (id != 0)
            {
                if (Common.m_Configs.m_PetIncubation.ContainsKey(id))
                {
                    name = SingletonTemplate<UITemplateManager>.Instance.GetUITemplate(UIDefine.UIShouJiPet).GetTemplateInstance<TextTemplate>("txtName").content;
                    m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(Common.m_Configs.m_PetIncubation[id].name);
                }
                else
                {
                    name = SingletonTemplate<UITemplateManager>.Instance.GetUITemplate(UIDefine.UIShouJiPet).GetTemplateInstance<TextTemplate>("txtCarry").content;
                    m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(Common.m_Configs.GetPetNewById(id).Name);
                }

            }
            else
            {
                m_Ctrl.txtName.text = name;
            }
            m_Ctrl.txtHp.text = _pet.hpMax.ToString();
            m_Ctrl.txtAtc.text = _pet.physicalAttack.ToString();
            m_Ctrl.txtDef.text = _pet.physicalDefense.ToString();
            m_Ctrl.txtAig.text = _pet.agile.ToString();

            // The score is the sum of the two attack and two defence values; for example, 10, 20,
            // 30 and 40 show the label followed by ":100".
            m_Ctrl.txtPoint.text = LanguageUtil.GetLanguageMsgByID(70276) + ":" +
                (_pet.physicalAttack +
               _pet.spellAttack +
               _pet.physicalDefense +
               _pet.spellDefense).ToString();
            GameObjectEx.SetActiveEx(m_Ctrl.raw, true);

        }
        else
        {
            // SetFangRu below sets this again from the dictionary if the id has an entry.
            photoPetInfo = null;
            GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
            hasPermission = false;
            m_Ctrl.txtName.text = "";
            m_Ctrl.txtLevel.text = "";
            m_Ctrl.txtPoint.text = "";
            m_Ctrl.txtHp.text = "";
            m_Ctrl.txtAtc.text = "";
            m_Ctrl.txtDef.text = "";
            m_Ctrl.txtAig.text = "";


        }
        // Runs after both branches, so the photo status is refreshed on every Updata.
        SetFangRu(photoPetInfos);
    }





}
