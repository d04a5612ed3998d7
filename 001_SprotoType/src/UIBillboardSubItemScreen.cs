/*
 * Drives one pet-head entry in a list. Initialization hides its selection marker. Each UpdataItem
 * call shows a monster's head sprite and rewires the button so that a click broadcasts that
 * monster, its optional pet data and the marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBillboardSubItemCtrl : UISubCtrlBase
{
    public Image icon;
    public Button btn;
    public GameObject select;
}

public class UIBillboardSubItemScreen : SubScreenBase
{
    UIBillboardSubItemCtrl m_Ctrl;


    public UIBillboardSubItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIBillboardSubItemCtrl;
        if (m_Ctrl.select != null)
        {
            m_Ctrl.select.SetActive(false);
        }
    }

    // 更新自己
    public void UpdataItem(Data.MonsterDefine monsterDefine, Data.PetDataDefine petData = null)
    {
        if (monsterDefine != null)
        {
            m_Ctrl.icon.sprite = UITool.GetHeadSprite(monsterDefine.imageId);
            // Clearing first keeps one handler per button, so refreshing a reused item does not
            // also broadcast earlier monsters. A null monsterDefine skips this block and leaves
            // the previous icon and handler in place.
            m_Ctrl.btn.onClick.RemoveAllListeners();
            m_Ctrl.btn.onClick.AddListener(() =>
            {
                EventManager.OnClickPetItem.BroadcastMessage(monsterDefine, petData, m_Ctrl.select);
            });

        }
    }
}
