using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// References for one list row: a title, an item template and the parent for clones.
/// </summary>
public class UIBillboardLuckyRightItemCtrl : UISubCtrlBase
{
    /// <summary>
    /// 套装名字
    /// </summary>
    public TMPro.TextMeshProUGUI txtTile;
    /// <summary>
    /// 物品模板
    /// </summary>
    public UICommonItemCtrl itemCtrl;
    /// <summary>
    /// 克隆物体父节点
    /// </summary>
    public Transform trans;
}
