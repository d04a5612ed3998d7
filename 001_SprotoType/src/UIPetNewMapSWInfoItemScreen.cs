/*
 * Fills a two-column min/max table for one monster definition. Updata maps the monster's quality
 * to a pet type and asks PetLogic for the maximum and minimum growth values. It labels row 0 and
 * writes the values with two decimals into rows 1 to 5 of the control's txtMins and txtMaxs.
 */
using UnityEngine;

using UnityEngine.UI;



public class UIPetNewMapSWInfoItemScreen : SubScreenBase {

  private UIPetNewMapSWInfoItemCtrl m_Ctrl;



  public UIPetNewMapSWInfoItemScreen(UISubCtrlBase _ctrl,

                                     ScreenParameter parameter)

    : base(_ctrl, parameter) {}



  protected override void OnInit() {

    base.OnInit();

    // ctrl must be a UIPetNewMapSWInfoItemCtrl, since InitScreen reads m_Ctrl on the very next
    // step.
    this.m_Ctrl = this.ctrl as UIPetNewMapSWInfoItemCtrl;

    this.InitScreen();
  }



  /// <summary>
  /// Blanks every min and max text so that no stale values show before Updata runs.
  /// </summary>
  private void InitScreen() {

    foreach (var item in this.m_Ctrl.txtMins) {

      item.text = "";
    }

    foreach (var item in this.m_Ctrl.txtMaxs) {

      item.text = "";
    }
  }



  public void Updata(Data.MonsterDefine monsterDefine) {

    // Quality 0 maps to 1, 1 maps to 6 and 2 maps to 7; any other quality leaves the pet type at
    // 0.
    int pettype = 0;

    if (monsterDefine.quality == 0) {

      pettype = 1;

    } else if (monsterDefine.quality == 1) {

      pettype = 6;

    } else if (monsterDefine.quality == 2) {
      pettype = 7;
    }

    // Both lists need at least six entries, indexes 0 to 5, or the writes below go out of range.
    m_Ctrl.txtMins[0].text = "Min";
    m_Ctrl.txtMaxs[0].text = "Max";

    PetLogic petLogic = Singleton<PetLogic>.Instance;
    float fMach;
    float fMcrit;
    float fMmgc;
    float fMspeed;
    float fAach;
    float fAcrit;
    float fAmgc;
    float fAspeed;
    petLogic.CaclePetMaxGrow(
        (int)monsterDefine.ID, out fMach, out fMcrit, out fMmgc,
        out fMspeed,

        null, pettype);
    petLogic.CaclePetMinGrow((int)monsterDefine.ID, out fAach, out fAcrit,
                             out fAmgc, out fAspeed, null, pettype);

    m_Ctrl.txtMins[1].text = fAach.ToString("0.00");
    m_Ctrl.txtMins[2].text = fAcrit.ToString("0.00");
    m_Ctrl.txtMins[3].text = fAmgc.ToString("0.00");
    m_Ctrl.txtMins[4].text = fAspeed.ToString("0.00");
    // Row 5 sums only the last three values and leaves out the first; for example 1.20 + 0.80 +
    // 1.00 is shown as 3.00.
    m_Ctrl.txtMins[5].text = (fAcrit + fAmgc + fAspeed).ToString("0.00");

    m_Ctrl.txtMaxs[1].text = fMach.ToString("0.00");
    m_Ctrl.txtMaxs[2].text = fMcrit.ToString("0.00");
    m_Ctrl.txtMaxs[3].text = fMmgc.ToString("0.00");
    m_Ctrl.txtMaxs[4].text = fMspeed.ToString("0.00");
    // The max row is built the same way, from the values of the CaclePetMaxGrow call.
    m_Ctrl.txtMaxs[5].text = (fMcrit + fMmgc + fMspeed).ToString("0.00");
  }
}
