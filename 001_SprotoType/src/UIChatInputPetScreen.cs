/*
 * Shows one pet in the chat input panel with name, level, portrait and element markers; clicking
 * broadcasts Pet mode with the stored id as text and the marker.
 */
using UnityEngine;
using SprotoType;

public class UIChatInputPetScreen : SubScreenBase
{
    private UIChatInputPetCtrl m_Ctrl;
    private long id;
    private string biaozhi;
    /// <summary>
    /// Portrait height handed to SetImageSize with MatchHeightAdaptive, alongside a width of 0.
    /// </summary>
    private float height = 93;
    public UIChatInputPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChatInputPetCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnClickChatInputItem.BroadcastMessage(EUIChatInputMode.Pet, id.ToString(), biaozhi);
        });
    }

    public void UpdateItem(PetInfo petInfo,long index,string _biaozhi)
    {
        biaozhi = _biaozhi;
        id = index;

        m_Ctrl.txtName.text = petInfo.name;
        m_Ctrl.txtLev.text = StringUtil.GetLevel(petInfo.trans,petInfo.level);
        m_Ctrl.imgIcon.sprite = UITool.GetPetStaticImage(petInfo.imageId);
        UITool.SetImageSize(m_Ctrl.imgIcon, EImageSizeType.MatchHeightAdaptive, new Vector2(0, height));
        // Each element marker shows only when that element's value is above 0, so a pet may show
        // several markers or none.
        m_Ctrl.imgEarth.SetActiveEx(petInfo.earth > 0);
        m_Ctrl.imgFire.SetActiveEx(petInfo.fire > 0);
        m_Ctrl.imgWater.SetActiveEx(petInfo.water > 0);
        m_Ctrl.imgWind.SetActiveEx(petInfo.wind > 0);
    }
}
