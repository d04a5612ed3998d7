/*
 * Holds only scene references and no logic: a reuse layout, toggles, left and right buttons with
 * page text, and three buttons with their image lists.
 */
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class UIXuanShangGuangChangCtrl: UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public List<ToggleBase> togs;
    public Button btnLeft,btnRight;
    public TextMeshProUGUI txtPage;

    public Button btnFaBu;
    public Button btnBC;
    public List<Image> imgBC;
    public Button btnSX;
    public List<Image> imgSX;
}
