/*
 * Left panel of the combine window. It holds the four mode tabs, the category tabs, a folding
 * list, a group of combine objects and the pet item area with its own layout.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIItemCombinLeftCtrl : UISubCtrlBase
{
    public NewTab togCombin;
    public NewTab togRefining;
    public NewTab togPet;
    public NewTab togItem;
    public UIItemCombinTab tabEquip;
    public UIItemCombinTab tabItem;
    public UIItemCombinTab tabGem;
    public UIItemCombinTab tabPet;
    public FoldReuseLayout reuseLayout;
    public List<GameObject> combin;
    public GameObject petItem;
    public ReuseLayout petItemLayout;
}
