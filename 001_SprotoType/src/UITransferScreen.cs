/*
 * Screen that, when its button is clicked, moves the local role to a typed map and position and
 * rebuilds the map.
 */
using DG.Tweening;
using TMPro;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;

public class UITransferScreen : ScreenBase
{
    private UITransferCtrl m_Ctrl;

    public UITransferScreen(ScreenParameter parameter) : base("UITransfer", parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UITransferCtrl; 

        m_Ctrl.btn.onClick.AddListener(() => { 
            // Nothing happens unless all three fields hold text, and long.Parse throws on text
            // that is not a whole number. The role's map and position are written before
            // MapCreateByTool is started as a Geming coroutine.
            if(!string.IsNullOrEmpty(m_Ctrl.inputFieldMap.text) && !string.IsNullOrEmpty(m_Ctrl.inputFieldX.text) && !string.IsNullOrEmpty(m_Ctrl.inputFieldY.text))
            {
                long mapID = long.Parse(m_Ctrl.inputFieldMap.text);
                long posX = long.Parse(m_Ctrl.inputFieldX.text);
                long posY = long.Parse(m_Ctrl.inputFieldY.text);
                Singleton<Role>.Instance.roleAttr.map = mapID;
                Singleton<Role>.Instance.roleAttr.nowPos.x = posX;
                Singleton<Role>.Instance.roleAttr.nowPos.y = posY;
                SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, Singleton<MapLogic>.Instance.MapCreateByTool());
            }
        });
    }
}
