/*
 * Inspector-assigned references for the bounty log screen: two record tabs, texts shown per tab, a
 * paged reusable list, arrow buttons, page label and publish button.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIXuanShangLogCtrl : UISubCtrlBase
{
    public ToggleBase tog1;
    public ToggleBase tog2;
    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage;
    public Button btnFabu;
    public List<TextMeshProUGUI> txts;
}
