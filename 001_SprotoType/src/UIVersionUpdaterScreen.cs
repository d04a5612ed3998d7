/*
 * Drives an update progress screen built from the "UIVersionUpdater" prefab. OnLoadSuccessed takes
 * the loaded controller and swaps in three sprites from one atlas bundle. OnInit then shows the
 * parameter's text with an empty progress bar and blank labels. Callers push later state through
 * SetContent and SetDownloadInfo, which both rely on the controller set in OnLoadSuccessed.
 * OnClose recycles the same atlas bundle that the sprites were loaded from.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Carries the text that InitScreen puts in the content label when the screen opens.
/// </summary>
public class UIVersionUpdaterScreenParam : ScreenParameter
{
    public string txtContent;
    public float progress;

    public UIVersionUpdaterScreenParam(string txt)
    {
        this.txtContent = txt;
    }
}

public class UIVersionUpdaterScreen : ScreenBase
{
    private UIVersionUpdaterCtrl m_Ctrl;
    private UIVersionUpdaterScreenParam m_Param;

    public UIVersionUpdaterScreen(ScreenParameter parameter) : base("UIVersionUpdater", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIVersionUpdaterCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Each index must match an entry in the prefab's huanPi.images, and fewer than three
        // entries throws when indexed.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiversionupdater"), "img_genghuanxianlu");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiversionupdater"), "img_genghuan_diban");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiversionupdater"), "img_genghuan_jinyantiao");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIVersionUpdaterScreenParam;

        InitEvent();
        InitScreen();

    }

    private void InitEvent()
    {

    }

    private void OnClickChange()
    {
        string[] listInfo = new string[2] { "Line A", "Line B" };
        SingletonMono<GameUIManager>.Instance.OpenUI<UINetSelectScreen>(new UINetSelectScreenParam(listInfo, (index) =>
        {
        }), true);
    }

    private void InitScreen()
    {
        m_Ctrl.txtContent.text = m_Param.txtContent;
        m_Ctrl.txtInfo.text = "";
        m_Ctrl.txtProgress.text = "";
        m_Ctrl.imgProgress.fillAmount = 0;
    }

    public void SetContent(string content)
    {
        m_Ctrl.txtContent.text = content;
    }

    public void SetDownloadInfo(float progress, string txtInfo)
    {
        // Values above 1 are capped, so 1.5 shows a full bar. {0:P} multiplies by 100 in the
        // current culture's percent format, so 0.256 reads about "25.60 %".
        if (progress > 1.0f) progress = 1.0f;
        m_Ctrl.imgProgress.fillAmount = progress;
        m_Ctrl.txtInfo.text = txtInfo;
        m_Ctrl.txtProgress.text = string.Format(@"{0:P}", progress);
    }

    protected override void OnClose()
    {
        base.OnClose();
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiversionupdater"));
    }
}
