/*
 * Drives one scroll cell: Update writes the index from the stored cell parameter into the
 * control's text, and Actived tints that text red.
 */
using UnityEngine;

public class ItemScreen: SubScreenBase
{
    ItemCtrl itemCtrl;
    ScrollCellParameter mp;
    public ItemScreen(UISubCtrlBase _ctrl, ScrollCellParameter parameter) : base(_ctrl, parameter)
    {
        itemCtrl = _ctrl as ItemCtrl;
        mp = parameter;
    }

    public void Update()
    {
        itemCtrl.mTxt.text = mp.index.ToString();
    }
    public void Actived()
    {
        itemCtrl.mTxt.color = Color.red;
    }
}
