/*
 * Lets the player pick one of ten icons and hands the choice back to the caller. The screen fills
 * a ReuseLayout with ten item cells, and each cell shows UITool.GetMail for its number, 1 to 10.
 * Clicking a cell broadcasts its number and check mark through OnMailHead; the screen then
 * previews that icon, moves the check mark to it and remembers the number. The confirm button
 * passes the remembered number to the parameter's callback and closes the screen. The file also
 * declares the controls and the parameter of the new-mail screen.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Playables;
using UnityEngine.Events;
using TMPro;

public class UIModifyIconScreen : ScreenBase
{
    UIModifyIconCtrl m_Ctrl;
    UIModifyIconScreenParameter m_Param;
    Image gou;
    /// <summary>
    /// Defaults to 1, so confirming without clicking any cell returns the first icon.
    /// </summary>
    int index = 1;
    public UIModifyIconScreen(ScreenParameter parameter) : base("UIModifyIcon", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIModifyIconCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        UIAtlasManager atlasManager = SingletonTemplate<UIAtlasManager>.Instance;
        m_Ctrl.huanPi.images[0].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_modifyicon"), "renwutu");
        m_Ctrl.huanPi.images[4].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_mail"), "mail_head_00");
        m_Ctrl.huanPi.images[5].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[6].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_modifyicon"), "renwutu");
        m_Ctrl.huanPi.images[7].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_mail"), "mail_head_01");
        m_Ctrl.huanPi.images[8].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[9].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_modifyicon"), "img_sy_gou");
        m_Ctrl.huanPi.images[10].image.sprite = atlasManager.LoadUISpriteFromAbAssetBundle(atlasManager.GetABName("uispr_public"), "btn_131");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIModifyIconScreenParameter;
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnMailHead.AddEventListener(OnMailHead);
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // A null action is skipped, and the screen still closes.
            m_Param.action?.Invoke(index);
            CloseSelf();
        });
        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIModifyIconItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdate;
        // The layout numbers cells 0 to 9, and onUpdate turns them into icons 1 to 10.
        m_Ctrl.reuseLayout.cellCount = 10;
    }

    private void onUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UIModifyIconItemScreen).Updata(index + 1);
    }

    private void OnMailHead (int _index, Image _gou)
    {
        index = _index;
        m_Ctrl.imgIcon.sprite = UITool.GetMail(index);

        // Only one check mark is visible: the previous one is hidden before the newly clicked
        // cell's mark is shown.
        if (gou != null)
        {
            gou.SetActiveEx(false);
        }
        gou = _gou;
        gou.SetActiveEx(true);
    }
    #region 事件处理
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnMailHead.RemoveListener(OnMailHead);

        // The listener is removed before the modifyicon bundle loaded in OnHuanPi is released.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_modifyicon"));
    }


    #endregion
}
public class UIModifyIconItemCtrl : UISubCtrlBase
{
    public Image icon;
    public Image gou;
    public Button btn;
}
public class UIModifyIconItemScreen : SubScreenBase
{
    UIModifyIconItemCtrl m_Ctrl;
    /// <summary>
    /// Stays -1 until Updata runs, and the click handler ignores any index not above 0, so a cell
    /// that was never filled sends nothing.
    /// </summary>
    int index = -1;
    public UIModifyIconItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifyIconItemCtrl;
        m_Ctrl.gou.SetActiveEx(false);
        // Clearing first keeps a reused cell from adding a second handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (index > 0)
            {
                EventManager.OnMailHead.BroadcastMessage(index, m_Ctrl.gou);
            }
        });
    }

    public void Updata(int _index)
    {
        index = _index;
        m_Ctrl.icon.sprite = UITool.GetMail(index);
    }
}

public class UINewMailCtrl : UICtrlBase
{
    public ToggleBase toggle1;
    public ToggleBase toggle2;
    public ReuseLayout reuseLayout;
    public ReuseLayout reuseStranger;
    public GameObject fObj;
    public GameObject sObj;
    
    public UINewMailRightCtrl rightCtrl;
    public Button btnClose;
    public Button btnBlack;
    public Button btnChatSet;
    public UINewMailItemCtrl mailItemXTCtrl;
    public TextMeshProUGUI txtName;
    public Image imgIcon;
    public Image HaoYouPoint;
    public Image MoShengRPoint;
    public UIImgHuanPi huanPi;
}

/// <summary>
/// Carries a tab number and a uid; this file only stores them.
/// </summary>
public class UINewMailScreenParameter : ScreenParameter
{
    public int tab;
    public long uid;
    public UINewMailScreenParameter(int tab,long _uid)
    {
        this.tab = tab;
        this.uid = _uid;
    }
}
