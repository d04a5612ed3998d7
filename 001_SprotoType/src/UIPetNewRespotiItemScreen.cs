/*
 * Fills one cell of the pet depot list from a PetInfo, or hides the cell when given null. Clicks
 * are reported through the OnClickPetWarehouse event with the pet, the cell's selection marker and
 * its index.
 */
using SprotoType;



using UnityEngine;

using UnityEngine.UI;



public class UIPetNewRespotiItemScreen : SubScreenBase {

  private UIPetNewRespotiItemCtrl m_Ctrl;

  private PetInfo petInfo;

  private int index;

  private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;



  public UIPetNewRespotiItemScreen(UISubCtrlBase _ctrl,

                                   ScreenParameter parameter)

    : base(_ctrl, parameter) {}



  protected override void OnInit() {

    base.OnInit();

    m_Ctrl = ctrl as UIPetNewRespotiItemCtrl;

    // The marker starts hidden; this screen never shows it itself and only passes it along in
    // OnClick.
    m_Ctrl.select.SetActive(false);

    m_Ctrl.btn.onClick.AddListener(OnClick);
  }



  public void UpdataItem(PetInfo info, int index) {

    if (info != null) {

      petInfo = info;

      this.index = index;



      // With star upgrades on, the level line gets a bracketed star text and a line break before
      // message 31007, which is filled with trans and level.
      if (SingletonTemplate<DataManager>.Instance.isOpenPetUpStar) {

        m_Ctrl.level.text =
            "[" + m_PetLogic.GetPetStarText(petInfo.petStar, petInfo.petId) +
            "]" + "\n" +

            string.Format(LanguageUtil.GetLanguageMsgByID(31007),
                          petInfo.trans, petInfo.level);
      } else {

        m_Ctrl.level.text =
            LanguageUtil.GetLanguageMsgByID(31007, petInfo.trans, petInfo.level);
      }



      // A custom name is used when one is set; otherwise the name is looked up from the pet id.
      if (!string.IsNullOrEmpty(petInfo.name)) {

        m_Ctrl._name.text = petInfo.name;
      } else {

        m_Ctrl._name.text = StringUtil.GetPetNameById(petInfo.petId);
      }



      m_Ctrl.icon.sprite = UITool.GetHeadSprite(petInfo.imageId);

      GameObjectEx.SetActiveEx(m_Ctrl.btn, true);

      GameObjectEx.SetActiveEx(m_Ctrl.petCtrl, true);
    } else {

      // Empty cell: the pet widget and button are hidden and the marker is cleared, while petInfo
      // and index keep their previous values.
      GameObjectEx.SetActiveEx(m_Ctrl.petCtrl, false);

      GameObjectEx.SetActiveEx(m_Ctrl.btn, false);

      m_Ctrl.select.SetActive(false);
    }
  }



  private void OnClick() {

    EventManager.OnClickPetWarehouse.BroadcastMessage(petInfo, m_Ctrl.select,
                                                      index);
  }
}
