/*
 * Parameter for opening the pet panel: the mode to show, plus an optional pet id that defaults to
 * -1.
 */
using UnityEngine;

using DG.Tweening;

using SprotoType;

using TMPro;



public class UIPetPanelScreenParam : ScreenParameter {

  public EUIPetMode mode;

  public int petid;

  public UIPetPanelScreenParam(EUIPetMode _mode, int _petid = -1) {
    mode = _mode;

    petid = _petid;
  }
}
