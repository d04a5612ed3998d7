/*
 * Holds the component references for a paged market list: a reusable layout, page buttons and
 * label, a publish button, and the btnBC toggle with two indicator images.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class UINewXuanShangZXCtrl : UISubCtrlBase
{
    // 属性字段
    public ReuseLayout reuseLayout;      // 重用布局
    public Button btnLeft;              // 左侧按钮
    public Button btnRight;             // 右侧按钮
    public TextMeshProUGUI txtPage;      // 文本：页码
    public Button btnFaBu;              // 按钮：发布
    public Button btnBC;                // 按钮：B按钮
    public List<Image> imgBC;           // 图片列表：B按钮
}
