/*
 * Inspector-assigned references: two tabs with texts linked to them, a paged reusable list with
 * arrow buttons and a page label, and a publish button.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UIXuanShangMyCtrl : UISubCtrlBase
{
    public ToggleBase tog1;
    public ToggleBase tog2;
    public List<TextMeshProUGUI> txts;

    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage;
    public Button btnFabu;
}
