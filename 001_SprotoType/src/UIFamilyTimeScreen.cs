/*
 * Shows when a guild manor is fought. The parameter carries the manor entry, and OnLoadSuccessed
 * binds the view and swaps sprites. OnInit then fills the header from the manor's config and adds
 * one row per matching schedule entry. Rows are cloned from a template that is hidden first, so
 * only the clones appear, each driven by its own UIFamilyTimeItemScreen.
 */
using Data;
using UnityEngine;
using SprotoType;

public class UIFamilyTimeScreenParameter : ScreenParameter
{
    /// <summary>
    /// Manor list entry whose manorId and nextFightTime the screen reads; it must not be null.
    /// </summary>
    public NewGuildManorListInfo newGuild;
    public UIFamilyTimeScreenParameter(NewGuildManorListInfo _newGuild)
    {
        newGuild = _newGuild;
    }
}
public class UIFamilyTimeScreen : ScreenBase
{
    private UIFamilyTimeCtrl m_Ctrl;
    private UIFamilyTimeScreenParameter m_Param;
    public UIFamilyTimeScreen(ScreenParameter parameter) 
        : base("UIFamilyTime", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIFamilyTimeCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_tanchu_anse");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_zhuangshi_zhuzhan");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), "img_zhuangshi_zhuzhan");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // param must be a UIFamilyTimeScreenParameter. Any other type gives null, and the later
        // m_Param reads throw.
        m_Param = param as UIFamilyTimeScreenParameter;
        m_Ctrl.timeItemCtrl.SetActiveEx(false);

        // manorId is narrowed to int for the config lookup. The returned define supplies the icon
        // sprite name and the name message ID.
        ManorSetDefine manorSetDefine = Common.m_Configs.GetManorSetByID((int)m_Param.newGuild.manorId);
        m_Ctrl.icon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"), manorSetDefine.giftImg);
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(manorSetDefine.manorName);
        // txtTime is optional on the view; without it the next fight time is simply not shown.
        if (m_Ctrl.txtTime != null)
        {
            m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(m_Param.newGuild.nextFightTime, false, false, false);
        }
        
        // Every manorFight config entry with this manorId becomes one row, in config order. If
        // none match, the list stays empty.
        foreach (var item in Common.m_Configs.GetConfig().manorFight)
        {
            if (item.manorId == m_Param.newGuild.manorId)
            {
                var ctrl = Object.Instantiate(m_Ctrl.timeItemCtrl, m_Ctrl.Layout);
                // Row screens are created directly and initialised by hand, so Init must run
                // before Updata for m_Ctrl to be set.
                UIFamilyTimeItemScreen screen = new UIFamilyTimeItemScreen(ctrl);
                screen.Init();
                screen.Updata(item.week, item.hour, item.min);
                ctrl.SetActiveEx(true);
            }
        }
    }

}
