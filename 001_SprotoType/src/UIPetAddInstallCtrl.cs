/*
 * Holds the inspector references for the gem-install screen: the list layout, the detail panel and
 * the empty-state objects. It also holds the parameter that tells that screen which pet and role
 * to use and which gem item type to list.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using TMPro;

public class UIPetAddInstallCtrl : UICtrlBase
{
    public ReuseLayout reuseLayout;
    public GameObject Gem;
    public UIItemGemRightCtrl gemRightCtrl;
    public GameObject noGem;
    public UnityEngine.UI.Button btnNoGem;
    public UIImgHuanPi huanPi;
}

public class UIPetAddInstallScreenParameter : ScreenParameter
{
    public long petId;
    public long petIndex;
    public Role role;
    public ItemType itemType;
    public UIPetAddInstallScreenParameter(long id, long _petIndex,Role _role, ItemType _itemType)
    {
        petId = id;
        petIndex = _petIndex;
        role = _role;
        itemType = _itemType;
    }
}
