/*
 * Drives the clan-war panel. On init it places an animation object under btnZhanBao, wires three
 * buttons to the video and newspaper screens, sets up the reusable list with zero cells, and
 * requests the war list from the server. The response handler replaces the cached dictionary and
 * rebuilds the list. Each visible cell is then filled by index from that dictionary. The response
 * listener is registered in OnInit and removed in OnDestroy.
 */
using System.Collections.Generic;
using System.Linq;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;

public class UIFamilyClanWarsScreen : SubScreenBase
{
    private UIFamilyClanWarsCtrl m_Ctrl;
    private Dictionary<long,NewGuildWarListInfo> newGuild=new Dictionary<long, NewGuildWarListInfo>();
    public UIFamilyClanWarsScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFamilyClanWarsCtrl;
        var zhanb = Object.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "spr_zhanbao_big"),m_Ctrl.btnZhanBao.transform);
        // Instantiate parents the object under the button. Resetting position and scale and moving
        // it to the first sibling draws it behind the button's other children.
        if (zhanb)
        {
            zhanb.transform.localPosition=Vector3.zero;
            zhanb.transform.localScale=Vector3.one;
            zhanb.transform.SetAsFirstSibling();
            zhanb.SetActive(true);
        }
        // The handler and the cell callback are set before the request so they exist when the
        // response arrives.
        InitEvent();
        InitScreen();
        ClientSendProtocolMsg.SendNewGuildWarInfo();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<NewGuild_NewGuildWarInfo.response>(NewGuildWarInfo);
        m_Ctrl.btnZhiBo.onClick.AddListener(() =>
        {
            // btnZhiBo and btnChongBo open the same video screen and differ only in the parameter
            // they pass.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyVideoScreen>(new UIFamilyVideoScreenParameter(1));
        });
        m_Ctrl.btnChongBo.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyVideoScreen>(new UIFamilyVideoScreenParameter(2));
        });
        m_Ctrl.btnZhanBao.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewspaperScreen>();
        });
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIFamilyClanWarsItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdateFindItem;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// ElementAt walks the dictionary on each call, so index n maps to the nth entry in enumeration
    /// order. The key is passed along with the value.
    /// </summary>
    private void OnUpdateFindItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UIFamilyClanWarsItemScreen).Updata(newGuild.ElementAt(index).Value,newGuild.ElementAt(index).Key);
    }

    private void NewGuildWarInfo(NewGuild_NewGuildWarInfo.response response)
    {
        if (response!=null)
        {
            newGuild.Clear();
            // The server's dictionary replaces the cached one, so the cell count and later index
            // lookups follow the new list.
            newGuild = response.warList;
            m_Ctrl.reuseLayout.cellCount = newGuild.Count;
            m_Ctrl.reuseLayout.Rebuild(true);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<NewGuild_NewGuildWarInfo.response>(NewGuildWarInfo);
    }
}
