/*
 * Drives a paged pet depot view that switches between the private and the public depot of one
 * role. Tabs, arrows and the expansion button send requests through ClientSendProtocolMsg. The
 * reply arrives on the GetNewPetDepotInfo event, replaces the cached pet dictionary and rebuilds a
 * recycled list of 20 cells, which OnUpdateItem fills as UIPetNewRespotiItemScreen instances. Each
 * depot keeps its own 1-based page index: the arrows wrap it, SetMode clamps it and ShowDepotPlace
 * copies it onto the role.
 */
using SprotoType;


using System.Collections.Generic;

using System.Linq;


using UnityEngine;

using UnityEngine.UI;



/// <summary>
/// Opening arguments for the screen: which depot tab starts on, and whose depots are shown.
/// </summary>
public class UIPetNewRespotiScreenParameter : ScreenParameter {

  public EUIBagRespotiMode mode;

  public Role role;



  public UIPetNewRespotiScreenParameter(EUIBagRespotiMode mode, Role role) {
    this.mode = mode;

    this.role = role;
  }
}



public class UIPetNewRespotiScreen : SubScreenBase {

  private UIPetNewRespotiCtrl m_Ctrl;

  private UIPetNewRespotiScreenParameter m_Param;

  /// <summary>
  /// The current tab, which keeps the enum's default until SetMode runs; OnLock, both arrows and
  /// the reply filter branch on it.
  /// </summary>
  private EUIBagRespotiMode Mode;

  /// <summary>
  /// Holds the pets of the page on screen and is replaced whole by each matching reply; cell
  /// indexes follow its enumeration order.
  /// </summary>
  private Dictionary<long, SprotoType.PetInfo> allInfo;

  private Role role;

  /// <summary>
  /// Pages are numbered from 1, and each depot has its own index, so switching tabs returns to the
  /// page last seen there.
  /// </summary>
  private int respotiPetDepotIndex = 1;

  private int respotiPublicDepotIndex = 1;



  public UIPetNewRespotiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)

    : base(_ctrl, parameter) {}



  protected override void OnInit() {

    base.OnInit();

    m_Ctrl = ctrl as UIPetNewRespotiCtrl;

    m_Param = param as UIPetNewRespotiScreenParameter;

    // The parameter must be a UIPetNewRespotiScreenParameter; otherwise m_Param is null and this
    // line throws a NullReferenceException.
    role = m_Param.role;

    ClientSendProtocolMsg.SendPublicDepotSafeFlg(
        ClientSendProtocolMsg.EPublicDepotSafeFlgType.Pet, role.roleAttr.rid);

    // Starts empty so that OnUpdateItem can read Count before any reply has arrived.
    allInfo = new Dictionary<long, SprotoType.PetInfo>();

    // Listeners are attached before InitScreen sets the tabs, so the tab handlers already exist
    // when the starting tab is turned on.
    InitEvent();

    InitScreen();
  }



  private void InitEvent() {

    EventManager.RegSprotoEvent<Pet_NewPetDepotUnlock.response>(
        NewPetDepotUnlockResponse);

    EventManager.OnFiveOpen.AddEventListener(OnFiveOpen);

    EventManager.GetNewPetDepotInfo.AddEventListener(GetNewPetDepotInfo);

    // A tab reports both turning on and turning off; only the tab that turns on changes the mode,
    // so one switch sends one request.
    m_Ctrl.tabPrivate.onValueChanged.AddListener((bool v) => {
      if (v) {
        SetMode(EUIBagRespotiMode.Private);
      }
    });

    m_Ctrl.tabPublic.onValueChanged.AddListener((bool v) => {
      if (v) {
        SetMode(EUIBagRespotiMode.Public);
      }
    });

    m_Ctrl.btnExpansion.onClick.AddListener(OnLock);

    m_Ctrl.btnLeft.onClick.AddListener(OnLeft);

    m_Ctrl.btnRight.onClick.AddListener(OnRight);
  }



  /// <summary>
  /// Offers one more page for the current depot. Below the configured maximum, a yes/no box shows
  /// the diamond price. On the first button the unlock is sent only if GetCurrency returns true,
  /// with false for private and true for public; otherwise message 70678 is shown. At the maximum,
  /// message 10000177 is shown instead.
  /// </summary>
  private void OnLock() {

    Data.ConfigDefine configDef = Common.m_Configs.GetConfig();

    if (Mode == EUIBagRespotiMode.Private) {

      if (configDef.maxPetDepotPlace > role.roleAttr.petDepotPlace) {

        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
            new UIConfirmMsgBoxScreenParam(
                string.Format(
                    LanguageUtil.GetLanguageMsgByID(10000176),
                    configDef.unlockPetDepotPrice),

                (EResult rest) => {

                  if (rest == EResult.FirstButton) {

                    if (SingletonTemplate<DataManager>.Instance.GetCurrency(
                            ECurrecyType.Diamond,
                            configDef.unlockPetDepotPrice,
                            role.roleAttr.rid)) {

                      ClientSendProtocolMsg.SendNewPetDepotUnlock(
                          false, role.roleAttr.rid);

                    } else {
                      UITool.ShowRollTipMsgBox(
                          LanguageUtil.GetLanguageMsgByID(70678), true);
                    }
                  }
                },
                null, EBoxStyle.YesNo, true),
            true);
      } else {

        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000177), true);
      }
    } else {

      // Uses the same flow with the public depot's own limit, price and page count.
      if (configDef.P_maxPetDepotPlace > role.roleAttr.pPetDepotPlace) {

        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
            new UIConfirmMsgBoxScreenParam(
                string.Format(
                    LanguageUtil.GetLanguageMsgByID(10000176),
                    configDef.P_unlockPetDepotPrice),

                (EResult rest) => {

                  if (rest == EResult.FirstButton) {

                    if (SingletonTemplate<DataManager>.Instance.GetCurrency(
                            ECurrecyType.Diamond,
                            configDef.P_unlockPetDepotPrice,
                            role.roleAttr.rid)) {

                      ClientSendProtocolMsg.SendNewPetDepotUnlock(
                          true, role.roleAttr.rid);

                    } else {
                      UITool.ShowRollTipMsgBox(
                          LanguageUtil.GetLanguageMsgByID(70678), true);
                    }
                  }
                },
                null, EBoxStyle.YesNo, true),
            true);
      } else {

        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000177), true);
      }
    }
  }



  /// <summary>
  /// Steps back one page and wraps from the first page to the last: with 3 pages, 1 becomes 0 and
  /// then 3. A depot with a single page does nothing. The label changes at once, while the pets
  /// come with the reply.
  /// </summary>
  private void OnLeft() {

    if (Mode == EUIBagRespotiMode.Private) {

      if (role.roleAttr.petDepotPlace == 1)
        return;

      respotiPetDepotIndex--;

      if (respotiPetDepotIndex < 1) {

        respotiPetDepotIndex = (int)role.roleAttr.petDepotPlace;
      }

      ClientSendProtocolMsg.SendGetNewPetDepotInfo(
          respotiPetDepotIndex, false, role.roleAttr.rid, false);

      ShowDepotPlace();
    } else {

      if (role.roleAttr.pPetDepotPlace == 1)
        return;

      respotiPublicDepotIndex--;

      if (respotiPublicDepotIndex < 1) {

        respotiPublicDepotIndex = (int)role.roleAttr.pPetDepotPlace;
      }

      ClientSendProtocolMsg.SendGetNewPetDepotInfo(
          respotiPublicDepotIndex, true, role.roleAttr.rid, false);

      ShowDepotPlace();
    }
  }



  /// <summary>
  /// Steps forward one page and wraps past the last: with 3 pages, 3 becomes 4 and then 1. It has
  /// the same single-page guard and immediate label update as OnLeft.
  /// </summary>
  private void OnRight() {

    if (Mode == EUIBagRespotiMode.Private) {

      if (role.roleAttr.petDepotPlace == 1)
        return;

      respotiPetDepotIndex++;

      if (respotiPetDepotIndex > role.roleAttr.petDepotPlace) {

        respotiPetDepotIndex = 1;
      }

      ClientSendProtocolMsg.SendGetNewPetDepotInfo(
          respotiPetDepotIndex, false, role.roleAttr.rid, false);

      ShowDepotPlace();
    } else {

      if (role.roleAttr.pPetDepotPlace == 1)
        return;

      respotiPublicDepotIndex++;

      if (respotiPublicDepotIndex > role.roleAttr.pPetDepotPlace) {

        respotiPublicDepotIndex = 1;
      }

      ClientSendProtocolMsg.SendGetNewPetDepotInfo(
          respotiPublicDepotIndex, true, role.roleAttr.rid, false);

      ShowDepotPlace();
    }
  }



  /// <summary>
  /// Copies the current page onto the role and shows a prefix text plus page/total, such as 2/5 for
  /// page 2 of 5.
  /// </summary>
  private void ShowDepotPlace() {

    if (Mode == EUIBagRespotiMode.Private) {

      role.curPetDepotPage = respotiPetDepotIndex;

      m_Ctrl.txtNum.text =
          LanguageUtil.GetLanguageMsgByID(70360) +
          respotiPetDepotIndex.ToString() + "/" +
          role.roleAttr.petDepotPlace.ToString();
    } else {

      role.curPetPublicDepotPage = respotiPublicDepotIndex;

      m_Ctrl.txtNum.text =
          LanguageUtil.GetLanguageMsgByID(70361) +
          respotiPublicDepotIndex.ToString() + "/" +
          role.roleAttr.pPetDepotPlace.ToString();
    }
  }



  /// <summary>
  /// Stores the mode and, when a role is set, requests that depot's page and broadcasts the new
  /// mode. The page is first lowered to the page count, so page 4 becomes 3 when only 3 pages
  /// exist. The label waits for the reply.
  /// </summary>
  private void SetMode(EUIBagRespotiMode _mode) {

    Mode = _mode;

    if (role != null) {

      switch (Mode) {

        case EUIBagRespotiMode.Private:
          if (respotiPetDepotIndex > role.roleAttr.petDepotPlace) {
            respotiPetDepotIndex = (int)role.roleAttr.petDepotPlace;
          }

          ClientSendProtocolMsg.SendGetNewPetDepotInfo(
              respotiPetDepotIndex, false, role.roleAttr.rid, false);

          EventManager.OnClickRespotiMode.BroadcastMessage(
              EUIBagRespotiMode.Private);
          break;

        case EUIBagRespotiMode.Public:
          if (respotiPublicDepotIndex > role.roleAttr.pPetDepotPlace) {
            respotiPublicDepotIndex = (int)role.roleAttr.pPetDepotPlace;
          }

          ClientSendProtocolMsg.SendGetNewPetDepotInfo(
              respotiPublicDepotIndex, true, role.roleAttr.rid, false);

          EventManager.OnClickRespotiMode.BroadcastMessage(
              EUIBagRespotiMode.Public);
          break;
      }
    }
  }



  /// <summary>
  /// Sets up the recycled list with cells built as UIPetNewRespotiItemScreen, then turns on the tab
  /// that matches the opening mode.
  /// </summary>
  private void InitScreen() {

    m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetNewRespotiItemScreen);

    m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;

    // The cell count stays at 20 however many pets arrive; cells past allInfo.Count are drawn
    // empty.
    m_Ctrl.reuseLayout.cellCount = 20;

    m_Ctrl.tabPrivate.isOn = (m_Param.mode == EUIBagRespotiMode.Private);

    m_Ctrl.tabPublic.isOn = (m_Param.mode == EUIBagRespotiMode.Public);
  }



  /// <summary>
  /// Accepts a reply only for this role, only when it is not flagged isAll, and only when its
  /// public flag matches the current tab, so a late reply for the other tab is dropped.
  /// </summary>
  private void GetNewPetDepotInfo(long rid,
                                  NewPet_GetNewPetDepotInfo.response response) {

    if (rid == role.roleAttr.rid && !response.isAll) {
      if (((Mode == EUIBagRespotiMode.Public && response.isPublic) ||
           (Mode == EUIBagRespotiMode.Private && !response.isPublic))) {
        allInfo = response.petInfoList;

        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);

        ShowDepotPlace();
      }
    }
  }

  /// <summary>
  /// Switches the role on display. The current role's rid is read, so role must already be set, and
  /// a matching rid is ignored. Otherwise the safe flag is requested for the new role and the
  /// current tab's page is fetched again, clamped by SetMode.
  /// </summary>
  public void SetRole(Role _role) {

    if (role.roleAttr.rid == _role.roleAttr.rid) {

      return;
    }

    role = _role;

    ClientSendProtocolMsg.SendPublicDepotSafeFlg(
        ClientSendProtocolMsg.EPublicDepotSafeFlgType.Pet, role.roleAttr.rid);

    SetMode(Mode);
  }



  /// <summary>
  /// Broadcasts the current mode again without sending any request.
  /// </summary>
  public void SetP() {

    EventManager.OnClickRespotiMode.BroadcastMessage(Mode);
  }



  /// <summary>
  /// Reloads the current page when the event belongs to this role.
  /// </summary>
  private void OnFiveOpen(long rid) {

    if (rid == role.roleAttr.rid) {

      SetMode(Mode);
    }
  }



  /// <summary>
  /// Redraws the page label after an unlock reply, reading the page totals from role.roleAttr.
  /// </summary>
  private void NewPetDepotUnlockResponse(
      Pet_NewPetDepotUnlock.response response) {

    if (response != null) {

      ShowDepotPlace();
    }
  }



  /// <summary>
  /// Fills one recycled cell: cell i takes the i-th entry of allInfo and passes its key, narrowed
  /// to int, as the item index. With 3 pets, cells 0 to 2 show pets and cells 3 to 19 get null and
  /// are hidden.
  /// </summary>
  private void OnUpdateItem(SubScreenBase screenBase, int index) {

    UIPetNewRespotiItemScreen itemScreen =
        screenBase as UIPetNewRespotiItemScreen;

    if (allInfo.Count > index) {

      itemScreen.UpdataItem(allInfo.ElementAt(index).Value,
                            (int)allInfo.ElementAt(index).Key);
    } else {

      itemScreen.UpdataItem(null, 0);
    }
  }

  /// <summary>
  /// Removes the three event-manager listeners added in InitEvent, so a destroyed screen no longer
  /// handles replies.
  /// </summary>
  protected override void OnDestroy() {

    base.OnDestroy();

    EventManager.UnRegSprotoEvent<Pet_NewPetDepotUnlock.response>(
        NewPetDepotUnlockResponse);

    EventManager.OnFiveOpen.RemoveListener(OnFiveOpen);

    EventManager.GetNewPetDepotInfo.RemoveListener(GetNewPetDepotInfo);
  }
}
