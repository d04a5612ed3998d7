/// <summary>
/// Builds a pet gem panel. When the layout loads, it puts fixed atlas sprites into the huanPi image
/// slots. On init, it fills four stat texts and creates one CommonPetGemScreen sub-screen per gem
/// slot. OnLoadSuccessed stores the cast controller in m_Ctrl, and OnInit and InitScreen both
/// dereference it, so they need the load step to have run first. The parameter's pet supplies both
/// the stat breakdown and the sub-screens, and its role is passed through unchanged to every
/// sub-screen.
/// </summary>
public class UIPetGemScreen : ScreenBase
{
    /// <summary>
    /// Set only in OnLoadSuccessed; it stays null if ctrl is not a UIPetGemCtrl, and every later
    /// member would then throw on first use.
    /// </summary>
    private UIPetGemCtrl m_Ctrl;
    /// <summary>
    /// Set in OnInit from param; it is null when param is not a UIPetGemScreenParameter, which
    /// makes InitScreen throw at its first access.
    /// </summary>
    private UIPetGemScreenParameter m_Param;

    public UIPetGemScreen(ScreenParameter parameter) : base("UIPetGem", parameter)
    {
    }

    /// <summary>
    /// The base call runs before the cast so that ctrl is populated when it is read.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIPetGemCtrl;
        // Called right after m_Ctrl is assigned because it indexes into m_Ctrl.huanPi directly.
        OnHuanPi();
    }

    /// <summary>
    /// Assigns a hard-coded sprite to each of huanPi.images[0] through [46], so the list needs at
    /// least 47 entries. Each assignment resolves its bundle name again through GetABName.
    /// </summary>
    private void OnHuanPi()
    {
        // Slots 0–2 come from the uispr_public bundle; every later slot comes from uispr_uipet.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");

        // Slots 3–6 all share the same sprite.
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        // From slot 7 on, sprites repeat in groups of four (mingwen1, mingwen3, jiahao3,
        // mingwen1). For example, slots 11–14 match 7–10. Ten groups cover slots 7–46.
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[30].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[31].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[32].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[33].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[34].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[35].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[36].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[37].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[38].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[39].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[40].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[41].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        m_Ctrl.huanPi.images[42].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[43].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
        m_Ctrl.huanPi.images[44].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen3");
        m_Ctrl.huanPi.images[45].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "btn_jiahao3");
        // Last slot assigned; a huanPi list shorter than 47 entries fails before reaching here.
        m_Ctrl.huanPi.images[46].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipet"), "img_chongwu_mingwen1");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Read before InitScreen, which dereferences m_Param.pet without a null check.
        m_Param = param as UIPetGemScreenParameter;
        // Uses m_Ctrl, so a failed controller cast throws here.
        RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
    }

    /// <summary>
    /// Stat texts are written only when the pet reports HasZfSave; otherwise they keep whatever
    /// text they already had. Sub-screens are rebuilt either way.
    /// </summary>
    private void InitScreen()
    {
        if (m_Param.pet.HasZfSave)
        {
            // Running totals of the zfSave bonuses for the four stats, each starting at zero.
            long hp = 0, atc = 0, def = 0, aig = 0;
            // HasZfSave can be true while zfSave is null; the sums then stay zero and each line
            // shows the full stat plus (0).
            if (m_Param.pet.zfSave != null)
            {
                for (int i = 0; i < m_Param.pet.zfSave.Count; i++)
                {
                    // A zero bonus adds nothing, so the nonzero checks leave the totals the same
                    // as plain addition would.
                    if (m_Param.pet.zfSave[i].hpMaxFix != 0)
                    {
                        hp += m_Param.pet.zfSave[i].hpMaxFix;
                    }
                    if (m_Param.pet.zfSave[i].physicalAttackFix != 0)
                    {
                        atc += m_Param.pet.zfSave[i].physicalAttackFix;
                    }
                    if (m_Param.pet.zfSave[i].physicalDefenseFix != 0)
                    {
                        def += m_Param.pet.zfSave[i].physicalDefenseFix;
                    }
                    if (m_Param.pet.zfSave[i].agileFix != 0)
                    {
                        aig += m_Param.pet.zfSave[i].agileFix;
                    }
                }
            }
            // Each base value is the pet's stored total minus the summed bonus. For example, hpMax
            // 1200 with entries of 100 and 50 gives hp 150 and hpBase 1050.
            long hpBase = m_Param.pet.hpMax - hp;
            long atcBase = m_Param.pet.physicalAttack - atc;
            long defBase = m_Param.pet.physicalDefense - def;
            long aigBase = m_Param.pet.agile - aig;
            // Produces rich text such as "1050 + (<color=#ff0000>150</color>)", with the bonus
            // part colored differently for each stat.
            m_Ctrl.txtHp.text = hpBase.ToString() + " + (<color=#ff0000>"+ hp.ToString() + "</color>)";
            m_Ctrl.txtAtc.text = atcBase.ToString() + " + (<color=#00D2FF>" + atc.ToString() + "</color>)";
            m_Ctrl.txtDef.text = defBase.ToString() + " + (<color=#fcff01>" + def.ToString() + "</color>)";
            m_Ctrl.txtAig.text = aigBase.ToString() + " + (<color=#13fc13>" + aig.ToString() + "</color>)";
        }
     
        // Runs before the loop that creates the new CommonPetGemScreen instances.
        this.ClearSubScreens<CommonPetGemScreen>();
        // The number of sub-screens follows gemCtrls.Count, not anything stored on the pet.
        for (int i = 0; i < m_Ctrl.gemCtrls.Count; i++)
        {
            // Passes i as the slot index, so with four gemCtrls the sub-screens receive 0 through
            // 3, each bound to the matching control and sharing the same pet and role.
            this.CreateSubScreen<CommonPetGemScreen>(m_Ctrl.gemCtrls[i], new CommonPetGemScreenParameter(m_Param.pet, i, m_Param.role));
        }
    }
}
