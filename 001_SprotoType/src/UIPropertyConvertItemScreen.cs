/*
 * Shows one pet entry: Updata looks up the monster definition by id, puts its static image in the
 * icon and passes its four element values to the property widget.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIPropertyConvertItemCtrl : UISubCtrlBase
{
    public Image icon;
    public UISetProperty property;
}

public class UIPropertyConvertItemScreen :SubScreenBase
{
    private UIPropertyConvertItemCtrl m_Ctrl;
    public UIPropertyConvertItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPropertyConvertItemCtrl;
    }
    /// <summary>
    /// If no definition exists for the id, nothing changes, so the cell keeps whatever it showed
    /// before.
    /// </summary>
    public void Updata(long petId)
    {
        var petDef = Common.m_Configs.GetMonsterByID(petId);

        if (petDef == null) return;

        m_Ctrl.icon.sprite = UITool.GetPetStaticImage(petDef.imageId);
        UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(120f, 180f));
        // Only the four element fields are copied into a fresh PetInfo; its other fields keep
        // their defaults.
        var petInfo = new PetInfo();
        petInfo.earth = petDef.property.earth;
        petInfo.water = petDef.property.water;
        petInfo.fire = petDef.property.fire;
        petInfo.wind = petDef.property.wind;

        m_Ctrl.property.SetProperty(petInfo);
    }
}
