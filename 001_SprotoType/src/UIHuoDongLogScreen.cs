/*
 * Lists activity log records in a reusable scroll layout whose cells are UIHuoDongLogItemScreen
 * rows. OnInit registers the response handler, sets up the empty layout, then requests the
 * records. OnRoleLevelActivityRecord stores the response's rankList, sets the cell count and
 * rebuilds the layout. OnClose removes that handler.
 */
using SprotoType;
using System.Collections.Generic;

public class UIHuoDongLogCtrl : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public ReuseLayout reuse;
    public UIImgHuanPi huanPi;
}

public class UIHuoDongLogScreen : ScreenBase
{
    private UIHuoDongLogCtrl m_Ctrl;
    /// <summary>
    /// Rows backing the layout; cell index i shows element i.
    /// </summary>
    private List<RoleLevelActivityLogInfo> strNames = new List<RoleLevelActivityLogInfo>();

    public UIHuoDongLogScreen(ScreenParameter parameter) : base("UIHuoDongLog", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIHuoDongLogCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Sets the five huanPi slots by position; one of them comes from the uispr_active popup
    /// bundle, which UIHuoDongScreen also uses.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_changtiao");
        m_Ctrl.huanPi.images[3].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibourse"), "img_zuzhan_mutouban");
        m_Ctrl.huanPi.images[4].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_cow"), "img_hengtiao");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Registration comes before the request so the handler is in place before the reply.
        InitEvent();
        InitScreen();

        ClientSendProtocolMsg.SendRoleLevelActivityRecord();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<Activity_RoleLevelActivityRecord.response>(OnRoleLevelActivityRecord);

        RegisterScreenClose(m_Ctrl.btnClose);
    }

    private void InitScreen()
    {
        m_Ctrl.reuse.cellScreenBase = typeof(UIHuoDongLogItemScreen);
        m_Ctrl.reuse.onUpdateCell = OnUpdate;
        // Zero cells until records arrive, so OnUpdate never indexes the initial empty list.
        m_Ctrl.reuse.cellCount = 0;
    }

    void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UIHuoDongLogItemScreen).Updata(index, strNames[index]);
    }


    void OnRoleLevelActivityRecord(Activity_RoleLevelActivityRecord.response response)
    {
        strNames = response.rankList;
        // A missing rankList becomes an empty list, so the layout is rebuilt with zero cells
        // instead of reading null.
        if (strNames == null)
        {
            strNames = new List<RoleLevelActivityLogInfo>();
        }
        // The count must be set before Rebuild so each bound index has a record.
        m_Ctrl.reuse.cellCount = strNames.Count;
        m_Ctrl.reuse.Rebuild(true);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Activity_RoleLevelActivityRecord.response>(OnRoleLevelActivityRecord);
    }
}
