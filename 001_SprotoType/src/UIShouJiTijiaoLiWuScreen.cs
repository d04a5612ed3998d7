/*
 * Builds the reward panel for one collection star tier. Updata clears the container and finds the
 * dictionary entry whose key is the tier index plus one. It shows that entry's point value, taken
 * from its first element, and makes one reward cell per element, with a click that may send a
 * claim for that tier. The star images then mark which of the three tiers is shown.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;

public class UIShouJiTijiaoLiWuScreen : SubScreenBase
{
    private UIShouJiTijiaoLiWuCtrl m_Ctrl;

    public UIShouJiTijiaoLiWuScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiTijiaoLiWuCtrl;
    }
    
    public void Updata(long id, Dictionary<int, List<PetDataInfo>> PetDataInfos, int index, bool canClaim, long getScId)
    {
        // Old cells are removed first, so repeated calls do not stack rewards from earlier tiers.
        m_Ctrl.trans.DelChildren();
        foreach (var item in PetDataInfos)
        {
            // Keys are one-based while index is zero-based: index 0 matches key 1 and index 2
            // matches key 3. If no key matches, the container stays empty and the point text is
            // unchanged.
            if (item.Key == index+1)
            {
                m_Ctrl.txtPoint.text = item.Value[0].point.ToString();
                foreach (var subItem in item.Value)
                {
                    var go = GameObject.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.trans);
                    // The reward cell is the first child of the new prefab copy; children 1 and 2
                    // are the markers toggled below.
                    UICommonItemCtrl itemCtrl = go.GetChild(0).GetComponent<UICommonItemCtrl>();
                    // The click handler compares this tier key with getScId and sends it with the
                    // claim.
                    int idx = item.Key;
                    var commonItemScn = new UICommonItemScreen(itemCtrl, new UICommonItemScreenParameter(() =>
                    {
                        // A click sends the claim only when canClaim is true and this tier is not
                        // getScId.
                        if (canClaim && idx != getScId)
                        {
                            ClientSendProtocolMsg.SendGetPetCollectReward(id, idx);
                        }
                    }));
                    commonItemScn.Init();
                    commonItemScn.UpdateItemById(subItem.itemId, subItem.itemNum); 
                    if (canClaim)
                    {
                        // The tier matching getScId shows child 2, and the others show child 1.
                        // When canClaim is false, both stay hidden.
                        if (getScId == item.Key)
                        {
                            go.GetChild(1).SetActiveEx(false);
                            go.GetChild(2).SetActiveEx(true);
                        }
                        else
                        {
                            go.GetChild(1).SetActiveEx(true);
                            go.GetChild(2).SetActiveEx(false); 
                        }
                    }
                    else
                    {
                        go.GetChild(1).SetActiveEx(false);
                        go.GetChild(2).SetActiveEx(false);
                    }
                    go.SetActiveEx(true);
                }
                // Only one key can match, so the search stops after that tier is built.
                break;
            }
        }
        // Exactly one of the three star images shows for index 0 to 2; any other index hides all
        // three.
        m_Ctrl.imgStar[0].SetActiveEx(index == 0);
        m_Ctrl.imgStar[1].SetActiveEx(index == 1);
        m_Ctrl.imgStar[2].SetActiveEx(index == 2);
    }
}
