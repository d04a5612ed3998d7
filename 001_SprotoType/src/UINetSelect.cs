/*
 * Shows a popup list with one cell per string in UINetSelectScreenParam.content, plus a button
 * that closes it. The view is reskinned on load. OnInit then sets up the reusable layout, whose
 * update callback passes content[index] to each UINetSelectItemScreen cell.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UINetSelectScreenParam : ScreenParameter
{
    /// <summary>
    /// One string per list cell, shown in array order.
    /// </summary>
    public string[] content;
    public System.Action<int> onSelect;
    public UINetSelectScreenParam(string[] _content,System.Action<int> _onSelect)
    {
        content = _content;
        onSelect = _onSelect;
    }
}

public class UINetSelectCtrl:UICtrlBase
{
    public ReuseLayout reuseLayout;
    public Button btn;
    public UIImgHuanPi huanPi;
}


public class UINetSelectScreen : ScreenBase
{
    private UINetSelectCtrl m_Ctrl;
    /// <summary>
    /// Set in OnInit from the screen parameter.
    /// </summary>
    public UINetSelectScreenParam m_Param;

    public UINetSelectScreen(ScreenParameter parameter):base("UINetSelect",parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINetSelectCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        // The eight image slots are filled in prefab order from the public and popup bundles.
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_kuang_zhezhao");
    }
    protected override void OnInit()
    {
        base.OnInit();
        // The parameter must be a UINetSelectScreenParam with non-null content, because
        // content.Length is read without a check.
        m_Param = param as UINetSelectScreenParam;
        m_Ctrl.btn.onClick.AddListener(OnClick);

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UINetSelectItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Setting the cell count makes the layout create cells and call OnUpdateItem for each
        // index.
        m_Ctrl.reuseLayout.cellCount = m_Param.content.Length;
    }

    /// <summary>
    /// Cell index maps directly to the index in content.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase,int index)
    {
        (subScreenBase as UINetSelectItemScreen).UpdateScreen(m_Param.content[index]);
    }

    /// <summary>
    /// The button only closes the popup.
    /// </summary>
    private void OnClick()
    {
        CloseSelf();
    }
}
