/*
 * Shows one pet in the quick-pick panel with head sprite, name and properties; clicking broadcasts
 * Pet mode with the pet's key as text and the marker.
 */
using UnityEngine;
using SprotoType;
public class UIChatEasyPetScreen : SubScreenBase
{
    private UIChatEasyPetCtrl m_Ctrl;
    private long id;
    private string biaozhi;
    public UIChatEasyPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChatEasyPetCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnClickChatInputItem.BroadcastMessage(EUIChatInputMode.Pet, id.ToString(), biaozhi);
        });
    }

    public void Updata(PetInfo petInfo,long index, string _biaozhi)
    {
        biaozhi = _biaozhi;
        // With UIChatEasyScreen as caller this is the key from Role's pet collection, not the list
        // position, so the broadcast names the pet itself.
        id = index;

        m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(petInfo.imageId);
        m_Ctrl.txt.text = petInfo.name;
        m_Ctrl.setProperty.SetProperty(petInfo);
    }
}
