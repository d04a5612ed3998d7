/*
 * Inspector references for the nourish window, plus the parameter that opens it: the chosen item
 * id, the pet, and a type from 1 to 4 set by the left slot's position.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UINourishCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public List<TMPro.TextMeshProUGUI> txtPro;
    public Button btnNourish;

    public TMPro.TextMeshProUGUI txtName;

    public UIImgHuanPi huanPi;

}

public class UINourishScreenParameter : ScreenParameter
{
    public int itemId;
    public PetInfo petInfo;
    public int type;
    public UINourishScreenParameter(int _itemId, PetInfo _petInfo,int _type)
    {
        itemId = _itemId;
        petInfo = _petInfo;
        type = _type;

    }
}
