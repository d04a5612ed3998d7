/*
 * A language picker dialog. It shows one item row per entry of a fixed list of codes. It remembers
 * the code most recently broadcast by a row whose toggle turned on. On button press, it saves that
 * code to local storage, closes itself and all UI, and starts login again. Skin sprites are
 * swapped in on load. The language screen's own atlas bundle is recycled on close. Mask clicks are
 * ignored, so the button is the only exit shown here.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISelectLanguageCtrl : UICtrlBase
{
    public Button btn;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
public class UISelectLanguageScreen : ScreenBase
{
    private UISelectLanguageCtrl m_Ctrl;
    /// <summary>
    /// Set only by OnSelectLanguage, so it stays null until some row's toggle turns on.
    /// </summary>
    private string selectLan;
    /// <summary>
    /// Array order is the row order: index 0 shows "scn" and index 1 shows "tcn". The cell count is
    /// the array length.
    /// </summary>
    private string[] lanList = new string[2] {"scn","tcn"};
    public UISelectLanguageScreen(ScreenParameter parameter):base("UISelectLanguage", parameter) 
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISelectLanguageCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectlanguage"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectlanguage"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectlanguage"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISelectLanguageItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = lanList.Length;
        // Rows report a choice through this event, not by calling the screen directly.
        RegisterFEvent(EventManager.OnSelectLanguage.Register(OnSelectLanguage));
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        // The code is persisted under the Language key first; then this dialog and all other UI
        // close, and login starts again.
        LocalStore.SetStringValue(LocalName.Language, selectLan);
        CloseSelf();
        SingletonMono<GameUIManager>.Instance.CloseAllUI();
        SingletonTemplate<NetDataManager>.Instance.OnLogin();
        
    }

    private void OnSelectLanguage(string lan)
    {
        selectLan = lan;
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UISelectLanguageItemScreen _screenBase =screenBase as UISelectLanguageItemScreen;
        _screenBase.UpdateScreen(lanList[index]);
    }

    /// <summary>
    /// Left empty so that clicking outside the dialog does not close it.
    /// </summary>
    protected override void OnClickMask()
    {

    }

    protected override void OnClose()
    {
        base.OnClose();
        // Only this screen's own atlas bundle is recycled; the shared public bundle is not
        // touched.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectlanguage"));
    }
}
