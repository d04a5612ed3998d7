/*
 * Scene references for the chat input's attachment panel: close button, emoji, item and pet tabs,
 * each with content object and recycled list, plus root and skin holder.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIChatInputCtrl : UICtrlBase
{
    public Button btnClose;

    /// <summary>
    /// 切换表情
    /// </summary>
    public ToggleBase togEmoji;
    public ToggleBase togItem;
    public ToggleBase togPet;
    
    /// <summary>
    /// 表情界面
    /// </summary>
    public GameObject goEmoji;
    public GameObject goItem;
    public GameObject goPet;

    /// <summary>
    /// 重用
    /// </summary>
    public ReuseLayout reuseLayoutEmoji;
    public ReuseLayout reuseLayoutItem;
    public ReuseLayout reuseLayoutPet;

    public Transform root;
    public UIImgHuanPi huanPi;
}
