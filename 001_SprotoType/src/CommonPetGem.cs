/*
 * Shows one equipment slot of a pet for the item type set on the control. InitScreen scans the
 * pet's petNewZfSave entries and looks up each item's config. On the first item whose type
 * matches, it shows that item's icon and wires the button to the item detail screen. With no
 * match, it shows the add image and wires the button to UIPetAddInstallScreen for that pet, role
 * and type.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommonPetGemCtrl : UISubCtrlBase
{
    public Image icon;
    public Image add;
    public Button btn;
    public ItemType itemType;
}

public class CommonPetGemScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo pet;
    public int index;
    public Role role;
    public CommonPetGemScreenParameter(SprotoType.PetInfo _pet, int _index,Role _role)
    {
        pet = _pet;
        index = _index;
        role = _role;
    }
}

public class CommonPetGemScreen : SubScreenBase
{
    private CommonPetGemCtrl m_Ctrl;
    private CommonPetGemScreenParameter m_Param;


    public CommonPetGemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as CommonPetGemCtrl;
        m_Param = param as CommonPetGemScreenParameter;

        // With no pet, the button keeps no listener and the images keep their prefab state.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        InitScreen();
    }

    private void InitScreen()
    {
        if (m_Param.pet != null)
        {
            var hasGem = false;
            foreach (var save in m_Param.pet.petNewZfSave)
            {
                var define = Common.m_Configs.GetItemByID(save.Value.itemId);
                if (define.type == (int)m_Ctrl.itemType)
                {
                    hasGem = true;
                    m_Ctrl.icon.sprite = UITool.GetItemSprite(define.imageId);
                    m_Ctrl.icon.SetActiveEx(true);
                    m_Ctrl.add.SetActiveEx(false);

                    // Listeners are cleared before each AddListener so the button only runs the
                    // handler for the current state.
                    m_Ctrl.btn.onClick.RemoveAllListeners();
                    m_Ctrl.btn.onClick.AddListener(()=>
                    {
                        UITool.OpenUIItemDetailsScreen(save.Value.itemId, save.Value, EUIItemMode.Used);
                    });
                    // Stopping at the first match means a second item of the same type is never
                    // shown.
                    break;
                }
            }

            if (!hasGem)
            {
                m_Ctrl.icon.SetActiveEx(false);
                m_Ctrl.add.SetActiveEx(true);

                m_Ctrl.btn.onClick.RemoveAllListeners();
                m_Ctrl.btn.onClick.AddListener(() =>
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIPetAddInstallScreen>(
                        new UIPetAddInstallScreenParameter(m_Param.pet.petId, m_Param.pet.petIndex, m_Param.role,
                            m_Ctrl.itemType), true);
                });
            }
        }
    }
}
