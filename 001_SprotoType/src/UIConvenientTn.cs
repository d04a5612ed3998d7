using UnityEngine.UI;
using UnityEngine;

// 便捷菜单原生
public class UIConvenientTn : UICtrlBase
{
    // 关闭
    public Button btnClose;
    // 支票
    public Button chenque;
    // 社群
    public Button association;
    // 官方网站
    public Button discord;
    // 传送
    public Button transmit;
    // 兑换钻石
    public Button exchange;
    // 游戏公告
    public Button log;
    // 任务
    public Button btnTask;
    // 在线客服
    public Button btnLine;

    /// <summary>
    /// Slot order is fixed by OnHuanPi in UIConvenientTnScreen. Reordering the prefab slots swaps
    /// their sprites.
    /// </summary>
    public UIImgHuanPi huanPi;
}
