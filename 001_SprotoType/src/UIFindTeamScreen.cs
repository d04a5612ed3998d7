/*
 * Lets the player pick a destination map from those configured for far teams, and lists far teams
 * from FarTeamInfo. The constructor collects the map IDs whose Transfer config has farTeam set,
 * and the address layout shows one cell per ID. Picking an address through the OnSelectAddress
 * event hides the popup, shows the map name and stores curMapId, which is passed to every team
 * cell. A Team_TeamFarJoin.response message resizes and rebuilds the team list from
 * FarTeamInfo.Instance.FarTeamInfoList.
 */
using System.Collections.Generic;
using SprotoType;
using UnityEngine.Events;
using Framework.UI;

public class UIFindTeamScreen : SubScreenBase
{
    UIFindTeamCtrl m_Ctrl;
    long curMapId;
    List<long> m_MapIdList = new List<long>();
    public UIFindTeamScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIFindTeamCtrl;
        var configs = Common.m_Configs.Transfer;
        // Keeps config order, so address cell i shows m_MapIdList[i].
        for (int i = 0; i < configs.Count; i++)
        {
            if (configs[i].farTeam)
            {
                m_MapIdList.Add(configs[i].ID);
            }
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        MessageRoute.Reg(typeof(Team_TeamFarJoin.response), TeamFarListResponse);

        EventManager.OnSelectAddress.AddEventListener(OnSelectAddress);
        m_Ctrl.btnSelect.onClick.AddListener(OnClickSeleted);

        InitScreen();
    }


    void OnSelectAddress(int mapId)
    {
        m_Ctrl.adressGo.SetActive(false);
        var defines = Common.m_Configs.GetTransferByID(mapId);
        m_Ctrl.txtAdress.text = LanguageUtil.GetLanguageMsgByID(defines.nameId);
        curMapId = mapId;
    }



    void OnClickSeleted()
    {
        // The select button toggles the address popup open and closed.
        m_Ctrl.adressGo.SetActive(!m_Ctrl.adressGo.activeSelf);
    }



    void InitScreen()
    {
        m_Ctrl.adressReuseLayout.cellScreenBase = typeof(FindTeamAddressItemScreen);
        m_Ctrl.adressReuseLayout.onUpdateCell += OnUpdateAddressItem;
        m_Ctrl.adressReuseLayout.cellCount = m_MapIdList.Count;


        m_Ctrl.reuseLayout.cellScreenBase = typeof(FindTeamItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateFindItem;
        // The team list starts empty until the first Team_TeamFarJoin.response sets its count.
        m_Ctrl.reuseLayout.cellCount = 0;
    }


    public void TeamFarListResponse(MessageRouteArg arg)
    {
        m_Ctrl.reuseLayout.cellCount = FarTeamInfo.Instance.FarTeamInfoList.Count;
        m_Ctrl.reuseLayout.Rebuild(true);
    }

    void OnUpdateAddressItem(SubScreenBase subScreenBase, int index)
    {
        var screen = subScreenBase as FindTeamAddressItemScreen;

        screen.UpdateItem((int)m_MapIdList[index]);
    }

    void OnUpdateFindItem(SubScreenBase subScreenBase, int index)
    {
        var screen = subScreenBase as FindTeamItemScreen;
        // curMapId stays 0 until an address is picked.
        screen.UpdateItem(FarTeamInfo.Instance.FarTeamInfoList[index], curMapId);
    }



    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Team_TeamFarJoin.response), TeamFarListResponse);

        EventManager.OnSelectAddress.RemoveListener(OnSelectAddress);

    }
}
