/// <summary>
/// Confirmation dialog for forgetting a pet skill. The parameter carries the skill, its level, pet
/// index, slot and rid. After load, the screen assigns seven sprites to huanPi images. OnInit then
/// wires the buttons and renders the skill in an embedded UICommonSkillScreen. Confirming sends the
/// forget request, closes the dialog and shows a tip naming the skill.
/// </summary>
public class UIDelSkillScreenParameter : ScreenParameter
{
    public Data.SkillDefine skillDefine;
    public int skillLeve;
    public long petIndex;
    public long skillId;
    public long rid;
    public int skillPos;

    public UIDelSkillScreenParameter(Data.SkillDefine _skillDefine, int _skillLevel, long petIndex, long skillId, int skillPos, long rid)
    {
        skillDefine = _skillDefine;
        skillLeve = _skillLevel;
        this.petIndex = petIndex;
        this.skillId = skillId;
        this.rid = rid;
        this.skillPos = skillPos;
    }
}

public class UIDelSkillScreen : ScreenBase
{
    private UIDelSkillCtrl m_Ctrl;
    private UIDelSkillScreenParameter m_Param;

    public UIDelSkillScreen(ScreenParameter parameter) : base("UIDelSkill", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnInit and OnHuanPi read m_Ctrl, so they rely on this assignment having run first.
        m_Ctrl = ctrl as UIDelSkillCtrl;
        OnHuanPi();
    }
    void OnHuanPi()
    {
        // images needs at least seven entries; each slot gets a fixed sprite from a named atlas
        // bundle.
        m_Ctrl.huanPi.images[0].image.sprite
      = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");


        m_Ctrl.huanPi.images[1].image.sprite
        = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");


        m_Ctrl.huanPi.images[2].image.sprite
        = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");


        m_Ctrl.huanPi.images[3].image.sprite
        = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_jineng-kuang");

        m_Ctrl.huanPi.images[4].image.sprite
        = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_chongwu_jinengkuang");

        m_Ctrl.huanPi.images[5].image.sprite
        = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");

        m_Ctrl.huanPi.images[6].image.sprite
        = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIDelSkillScreenParameter;
        // The close button goes to the base class; btnNo closes directly, and btnDel closes only
        // after sending.
        RegisterScreenClose(m_Ctrl.btnClose);

        m_Ctrl.btnNo.onClick.AddListener(() =>
        {
            CloseSelf();
        });

        m_Ctrl.btnDel.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendForgetPetSkill(m_Param.petIndex, m_Param.skillPos, m_Param.rid);
            CloseSelf();

            // The battle-skill key packs id and level: skill 25 at level 3 gives 25 * 1000 + 3 =
            // 25003, so levels must stay below 1000 to keep keys distinct.
            var skillBattleDefine = Common.m_Configs.GetSkillBattleByID(m_Param.skillId * 1000 + m_Param.skillLeve, null);
            // If the lookup finds nothing, no tip is shown, but the request has already been sent.
            if (skillBattleDefine != null && m_Ctrl.name != null)
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71238, SingletonTemplate<DataManager>.Instance.GetSkillName(skillBattleDefine)), true);

        });

        // The embedded skill view drives this dialog's own skillCtrl rather than a new object.
        UICommonSkillScreen commonSkillScreen = new UICommonSkillScreen(m_Ctrl.skillCtrl, new UICommonSkillScreenParameter(m_Param.skillDefine, m_Param.skillLeve, false, null));
        commonSkillScreen.Init();
    }
}
