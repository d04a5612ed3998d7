/*
 * Runs the command list from UIWaiGuaScreen as a coroutine on a singleton MonoBehaviour. Init
 * groups every TransferDefine by its group, keeps the condition list of transfer 9999 and
 * subscribes to the transfer response. SetData stores the lists, stops any run in progress and
 * starts a new one when there are commands. StarJaoBen works through them in order. MoveTo sets
 * the main role's target and waits until its position matches. Transfer sends a map-transfer
 * request and waits until OnTransferTo clears TransferTo. Buy sends a purchase and moves on
 * without waiting.
 */
using Data;
using SprotoType;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WaiGuaJiaoBen : SingletonMono<WaiGuaJiaoBen>
{
    Coroutine coroutine;
    List<WaiGuaJiaoBengType> waiGuaJiaoBengTypes = new List<WaiGuaJiaoBengType>();
    List<WaiGuaMoveTo> waiGuaMoveTos = new List<WaiGuaMoveTo>();
    List<WaiGuaTransfer> waiGuaTransfers = new List<WaiGuaTransfer>();
    List<WaiGuaBuy> waiGuaBuys = new List<WaiGuaBuy>();
    RoleNormalEvent RoleNormalEvent;
    /// <summary>
    /// Lists of TransferDefine keyed by group, in config order, so a position within a group can
    /// select one transfer.
    /// </summary>
    Dictionary<int, List<TransferDefine>> transferDefines = new Dictionary<int, List<TransferDefine>>();
    List<TransferDefine> curTransferDefines;
    private List<Data.transrequireInfo> transrequireInfos;
    bool TransferTo = false;
    public override void Init()
    {
        base.Init();
        TransferDefine transfer = Common.m_Configs.GetTransferByID(9999);
        // A Transfer command's leftId indexes this list.
        transrequireInfos = transfer.condtion;
        foreach (var item in Common.m_Configs.Transfer)
        {
            if (!transferDefines.ContainsKey(item.group))
            {
                transferDefines[item.group] = new List<TransferDefine>();
            }
            transferDefines[item.group].Add(item);
        }
        EventManager.RegSprotoEvent<Transfer_TransferTo.response>(OnTransferTo);
    }
    public void SetData(List<WaiGuaJiaoBengType> _waiGuaJiaoBengTypes, List<WaiGuaMoveTo> _waiGuaMoveTos,
        List<WaiGuaTransfer> _waiGuaTransfers, List<WaiGuaBuy> _waiGuaBuys)
    {
        waiGuaJiaoBengTypes = _waiGuaJiaoBengTypes;
        waiGuaMoveTos = _waiGuaMoveTos;
        waiGuaTransfers = _waiGuaTransfers;
        waiGuaBuys = _waiGuaBuys;
        RoleNormalEvent = Singleton<MainLogic>.Instance.m_MainRoleScript;
        // Stopping the previous coroutine keeps only one run active at a time.
        if (coroutine != null)
        {
            base.StopCoroutine(coroutine);
        }
        if (waiGuaJiaoBengTypes.Count > 0)
        {
            coroutine = base.StartCoroutine(StarJaoBen());
        }
    }
    private IEnumerator StarJaoBen()
    {
        for (int i = 0; i < waiGuaJiaoBengTypes.Count; i++)
        {
            switch (waiGuaJiaoBengTypes[i].type)
            {
                case 1:
                    {
                        Singleton<Role>.Instance.roleAttr.targetPos.x = waiGuaMoveTos[waiGuaJiaoBengTypes[i].index].x;
                        Singleton<Role>.Instance.roleAttr.targetPos.y = waiGuaMoveTos[waiGuaJiaoBengTypes[i].index].y;
                        RoleNormalEvent.MoveTo(ERoleMoveMode.Local);
                        // There is no timeout: if the role never reaches the cell, the coroutine
                        // waits here until SetData stops it.
                        while (RoleNormalEvent.m_curPos.x!=waiGuaMoveTos[waiGuaJiaoBengTypes[i].index].x|| waiGuaMoveTos[waiGuaJiaoBengTypes[i].index].y != RoleNormalEvent.m_curPos.y)
                        {
                            yield return null;
                        }
                    }
                    break;
                case 2:
                    {
                        // leftId picks a condition whose groupId selects a group, and rightId
                        // picks the transfer within that group. For example, leftId 2 with groupId
                        // 7 and rightId 0 sends the ID of the first transfer in group 7.
                        int transId = (int)transrequireInfos[waiGuaTransfers[waiGuaJiaoBengTypes[i].index].leftId].groupId;
                        curTransferDefines = transferDefines[transId];
                        // The flag is raised before the request goes out, so the wait loop below
                        // starts in the waiting state.
                        TransferTo = true;
                        ClientSendProtocolMsg.SendMapTransferTo(curTransferDefines[waiGuaTransfers[waiGuaJiaoBengTypes[i].index].rightId].ID);
                        while (TransferTo)
                        {
                            yield return null;
                        }
                    }
                    break;
                case 3:
                    {
                        // currency is used as the shop-mall group, and index picks the entry
                        // within it.
                        long shopMallId = SingletonTemplate<DataManager>.Instance.GetShopMallByGroup(waiGuaBuys[waiGuaJiaoBengTypes[i].index].currency)[waiGuaBuys[waiGuaJiaoBengTypes[i].index].index].ID;
                        if (Common.m_Configs.GetItemByID(shopMallId).overlay==0)
                        {
                            Singleton<ItemLogic>.Instance.GetBagNum();
                        }
                        ClientSendProtocolMsg.SendBuyShopMallItem(shopMallId, waiGuaBuys[waiGuaJiaoBengTypes[i].index].count);
                    }
                    break;
            }
        }
    }
    void OnTransferTo(Transfer_TransferTo.response response)
    {
        TransferTo = false;
    }
    public override void UnInit()
    {
        base.UnInit();
        // Removes the response handler registered in Init.
        EventManager.UnRegSprotoEvent<Transfer_TransferTo.response>(OnTransferTo);
    }
}
