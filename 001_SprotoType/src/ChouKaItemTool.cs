/*
 * Defines a lottery result cell whose effect object tracks its icon every frame, and a container
 * holding a list of those cells.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using System.Collections.Generic;
using TMPro;

public class ChouKaItemCtrl : MonoBehaviour
{
    public Image imgIcon;
    public TextMeshProUGUI LotteryName;
    public TextMeshProUGUI LotteryCount;
    public Transform texiao;
    public bool isPlayTeXiao;//是否播放特效

    public void Update()
    {
        // The effect shows only while the icon is active and the flag is set. Clearing either one
        // hides the effect on the next frame.
        if(GameObjectEx.GetActiveEx(imgIcon) && isPlayTeXiao)
        {
            GameObjectEx.SetActiveEx(texiao, true);
        }
        else
        {
            GameObjectEx.SetActiveEx(texiao, false);
        }
    }
}

public class ChouKaLottery : UISubCtrlBase
{
    public List<ChouKaItemCtrl> chouKaItems;
}
