/*
 * Shows one pet's details in a popup: OnLoadSuccessed casts the loaded control to
 * CommonPetInfoCtrl and sets three huanPi sprites from the uispr_public bundle. OnInit then draws
 * the pet from the petID parameter through a CommonPetScreen built around petCtrl, and fills the
 * type text with the pet's group name. OnInit reads m_Ctrl, which only OnLoadSuccessed assigns, so
 * it depends on the load callback having run first.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CommonPetInfoCtrl : UICtrlBase
{
    public CommonPetCtrl petCtrl = null;

    public TextMeshProUGUI type;
    
    public UIImgHuanPi huanPi;
}

public class CommonPetInfoScreenParameter : ScreenParameter
{
    public int petID;

    public CommonPetInfoScreenParameter(int _petID)
    {
        petID = _petID;
    }
}

public class CommonPetInfoScreen : ScreenBase
{
    private CommonPetInfoCtrl m_Ctrl;
    private CommonPetInfoScreenParameter m_Param;
    public CommonPetInfoScreen(ScreenParameter parameter) : base("CommonPetInfo", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = (CommonPetInfoCtrl) ctrl;
        OnHuanPi();
    }

    #region private void OnHuanPi() 更换UI贴图
    /// <summary>
    /// Indices 0 to 2 of huanPi.images are assigned, so the control's list needs at least three
    /// entries.
    /// </summary>
    private void OnHuanPi()
    {
        
        m_Ctrl.huanPi.images[0].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang"
            );
        
        m_Ctrl.huanPi.images[1].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu"
            );
        
        m_Ctrl.huanPi.images[2].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang"
            );
        

    }

    #endregion
    
    
    protected override void OnInit()
    {
        base.OnInit();
        // The cast throws if the screen was opened with a parameter of another type, so param must
        // be a CommonPetInfoScreenParameter.
        m_Param = (CommonPetInfoScreenParameter) param;
        CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl,null);
        commonPetScreen.UpdatePet(m_Param.petID,0,0,true,"");
        // When no PetData entry lists the pet, GetPetGroupName returns an empty string, and that
        // empty string is still passed to message 70882.
        m_Ctrl.type.text =
            LanguageUtil.GetLanguageMsgByID(70882, GetPetGroupName(m_Param.petID));
    }


    /// <summary>
    /// Returns the localized group name of the first PetData entry whose PetId list contains id,
    /// or an empty string when none does.
    /// </summary>
    private string GetPetGroupName(int id)
    {
        foreach (PetDataDefine dataDefine in Common.m_Configs.PetData)
        {
            foreach (long i in dataDefine.PetId)
            {
                // PetId holds longs, so id is widened for the compare. The first entry in config
                // order that lists it wins; for example, id 5 appearing in two entries yields the
                // earlier entry's group name.
                if (i == id)
                {
                    return LanguageUtil.GetLanguageMsgByID(dataDefine.GroupName);
                }
            }
            
        }
        return "";
    }
}
