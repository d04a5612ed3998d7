/// <summary>
/// 整容货币
/// </summary>
public class UIZhengRonHuoBiScreen : SubScreenBase
{
    private UIZhengRonHuoBiCtrl m_Ctrl;
    /// <summary>
    /// Kept across Updata calls, so refreshing the icon and amount preserves the current highlight.
    /// </summary>
    private bool isSelect;
    public ECurrecyType type;
    public int pay;
    public UIZhengRonHuoBiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIZhengRonHuoBiCtrl;
        // Clearing listeners first keeps repeated OnInit calls from stacking OnClick
        // registrations.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // UIZhengRongScreen reacts by storing this entry as the chosen currency and deselecting
        // every other entry; this entry then highlights itself on the next line.
        EventManager.OnZhengRongHuoBi.BroadcastMessage(this);
        OnSelect(true);
    }

    public void Updata(ECurrecyType _type, int  num)
    {
        type = _type;
        pay = num;
        // A type outside these three cases keeps the previous sprite, while the amount text below
        // still updates.
        switch (type)
        {
            case ECurrecyType.Diamond:
                m_Ctrl.imgIcon.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"denar"); 
                break;
            case ECurrecyType.OnLine:
                m_Ctrl.imgIcon.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"gold"); 
                break;
            case ECurrecyType.Medal:
                m_Ctrl.imgIcon.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"lockDenar"); 
                break;
        }
        m_Ctrl.txtNum.text = num.ToString();
        // Reapplies the stored state so a refreshed control shows the correct marker.
        OnSelect(isSelect);
    }

    public void OnSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.imgSelect.SetActiveEx(selected);
    }
}
