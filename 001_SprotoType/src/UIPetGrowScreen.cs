/*
 * Shows a pet's growth details from the PetInfo passed in the screen parameter. When the prefab
 * finishes loading, it stores the typed ctrl and swaps sprites onto a fixed list of images. On
 * init it wires the close button and calls ShowInfo once. ShowInfo combines PetLogic calculations
 * (min/max growth, per-stat growth rates) with config tables (monster grow args, up-star args,
 * per-trans level caps) to fill text rows. Those rows hold stat ranges, current and capped args,
 * initial and current stats, and a projected stat set and score at a forecast level.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIPetGrowScreen : ScreenBase
{
    /// <summary>
    /// Set only in OnLoadSuccessed by an as-cast, so it is null until the load callback has run or
    /// if the loaded ctrl is of another type.
    /// </summary>
    private UIPetGrowCtrl m_Ctrl;
    /// <summary>
    /// Set in OnInit; ShowInfo reads its info field, so the parameter given to the constructor must
    /// be a UIPetGrowScreenParameter carrying a filled PetInfo.
    /// </summary>
    private UIPetGrowScreenParameter m_Param;
    /// <summary>
    /// Fetched from the singleton when the screen object is constructed; every growth figure in
    /// ShowInfo goes through this instance.
    /// </summary>
    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;

    public UIPetGrowScreen(ScreenParameter parameter) : base("UIPetGrow", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Must come before OnHuanPi below and before OnInit, since both dereference m_Ctrl and
        // nothing else in this class assigns it.
        m_Ctrl = ctrl as UIPetGrowCtrl;
       
        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites to images 0 through 47 of huanPi. For each one it resolves an atlas bundle
    /// name with GetABName and loads a named sprite from that bundle. The pairing is purely
    /// positional, so the images list needs at least 48 entries, and reordering it in the prefab
    /// changes which image gets which sprite.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_xiangqing");
        // Index 1 is the only entry that comes from the uispr_public bundle.
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        // From index 22 to 25 the alternation seen in the entries before stops, and every image
        // gets btn_chongwu_dikuang.
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        // The same sprite name is loaded from uispr_newspaper here but from uispr_uipet at indices
        // 31, 36 and 41, so the bundle, not just the sprite name, decides which asset appears.
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_zhankuang_di2");
        // The last two entries use sprite names that appear nowhere else in this list.
        m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_yucekuang");
        m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhuangshi_yuce");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Reads param only now, after the base init; ShowInfo below depends on this cast
        // succeeding.
        m_Param = param as UIPetGrowScreenParameter;
        RegisterScreenClose(m_Ctrl.btnClose);
        // This is the only call to ShowInfo in the class, so the texts reflect the PetInfo as it
        // was at init and are not refreshed afterwards.
        ShowInfo(m_Param.info);
    }

    /// <summary>
    /// Fills every text group of the ctrl from one PetInfo. It computes growth ranges and growth
    /// rates through PetLogic and reads arg caps from the monster and up-star configs. It reads the
    /// forecast level from the per-trans level table. Each later group is independent of the
    /// earlier text, but the four growth rates feed both the growth row and the forecast.
    /// </summary>
    private void ShowInfo(SprotoType.PetInfo info)
    {
        long petId = info.petId;
        float minVit, maxVit, maxAtk, maxDef, maxDex, minAtk, minDef, minDex;

        // Both calls narrow petId to int and fill their out values in vit, atk, def, dex order;
        // the min results are formatted against the max results below.
        m_PetLogic.CaclePetMaxGrow((int)petId, out maxVit, out maxAtk, out maxDef, out maxDex, info);
        m_PetLogic.CaclePetMinGrow((int)petId, out minVit, out minAtk, out minDef, out minDex, info);

        // Each range is shown with two decimals, e.g. min 1.234 and max 2.5 give "1.23~2.50".
        m_Ctrl.symbolTexts[0].text = string.Format("{0:F2}~{1:F2}", minVit, maxVit);
        m_Ctrl.symbolTexts[1].text = string.Format("{0:F2}~{1:F2}", minAtk, maxAtk);
        m_Ctrl.symbolTexts[2].text = string.Format("{0:F2}~{1:F2}", minDef, maxDef);
        m_Ctrl.symbolTexts[3].text = string.Format("{0:F2}~{1:F2}", minDex, maxDex);
        // The total range adds only attack, defense and dex, leaving vitality out, e.g. mins 1.1,
        // 1.2, 1.3 give a lower bound of 3.60.
        m_Ctrl.symbolTexts[4].text = string.Format("{0:F2}~{1:F2}", minAtk + minDef + minDex, maxAtk + maxDef + maxDex);

        // When no monster entry exists for petId, rows 5 to 8 are never written and keep whatever
        // text the prefab had.
        Data.MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(petId);
        if (monsterDefine != null)
        {
            // Each cap is the config arg plus 2, e.g. a vitArg of 18 gives a displayed cap of 20.
            int maxVitalArg = monsterDefine.growArg.vitArg + 2;
            int maxAtkArg = monsterDefine.growArg.atkArg + 2;
            int maxDefArg = monsterDefine.growArg.defArg + 2;
            int maxDexArg = monsterDefine.growArg.dexArg + 2;

            // Stars 2 to 5 replace all four caps with the matching upStarArg row, looked up by
            // imageId rather than petId. A star above 5 matches no branch and keeps the
            // monster-based caps.
            if (info.petStar > 1) //升星  
            {
                Data.UpStarDefine define = Common.m_Configs.GetUpStarByID(info.imageId);
                if (info.petStar == 2)
                {
                    maxVitalArg = define.upStarArg2.vitArg + 2;
                    maxAtkArg = define.upStarArg2.atkArg + 2;
                    maxDefArg = define.upStarArg2.defArg + 2;
                    maxDexArg = define.upStarArg2.dexArg + 2;
                }
                else if (info.petStar == 3)
                {
                    maxVitalArg = define.upStarArg3.vitArg + 2;
                    maxAtkArg = define.upStarArg3.atkArg + 2;
                    maxDefArg = define.upStarArg3.defArg + 2;
                    maxDexArg = define.upStarArg3.dexArg + 2;
                }
                else if (info.petStar == 4)
                {
                    maxVitalArg = define.upStarArg4.vitArg + 2;
                    maxAtkArg = define.upStarArg4.atkArg + 2;
                    maxDefArg = define.upStarArg4.defArg + 2;
                    maxDexArg = define.upStarArg4.dexArg + 2;
                }
                else if (info.petStar == 5)
                {
                    maxVitalArg = define.upStarArg5.vitArg + 2;
                    maxAtkArg = define.upStarArg5.atkArg + 2;
                    maxDefArg = define.upStarArg5.defArg + 2;
                    maxDexArg = define.upStarArg5.dexArg + 2;
                }
            }

            // Runs after the star logic, so when isMM is true the fixed cap of 50 wins whatever
            // the star count.
            if (m_PetLogic.isMM((int)petId))
            {
                maxVitalArg = 50;
                maxAtkArg = 50;
                maxDefArg = 50;
                maxDexArg = 50;
            }

            string args;
            // The tag appears only on exact equality with the cap, e.g. vitArg 20 with cap 20
            // gives "20/20  " followed by a coloured MAX via TextMeshPro rich text, while 19 gives
            // "19/20  " with nothing after.
            if (maxVitalArg == info.vitArg)
                args = "<color=#ff0800>MAX</color>";
            else
                args = "";
            m_Ctrl.symbolTexts[5].text = string.Format("{0}/{1}  {2}", info.vitArg, maxVitalArg, args);

            if(maxAtkArg == info.atkArg)
                args = "<color=#ff0800>MAX</color>";
            else
                args = "";
            m_Ctrl.symbolTexts[6].text = string.Format("{0}/{1}  {2}", info.atkArg, maxAtkArg, args);

            if (maxDefArg == info.defArg)
                args = "<color=#ff0800>MAX</color>";
            else
                args = "";
            m_Ctrl.symbolTexts[7].text = string.Format("{0}/{1}  {2}", info.defArg, maxDefArg, args);

            if (maxDexArg == info.dexArg)
                args = "<color=#ff0800>MAX</color>";
            else
                args = "";
            m_Ctrl.symbolTexts[8].text = string.Format("{0}/{1}  {2}", info.dexArg, maxDexArg, args);

            // For a pet with trans above zero the four rows are overwritten with the bare arg
            // values, dropping the cap and any MAX tag written just above.
            if (info.trans > 0)
            {
                m_Ctrl.symbolTexts[5].text = info.vitArg.ToString();
                m_Ctrl.symbolTexts[6].text = info.atkArg.ToString();
                m_Ctrl.symbolTexts[7].text = info.defArg.ToString();
                m_Ctrl.symbolTexts[8].text = info.dexArg.ToString();
            }
        }

        // Unity's object truth test checks only the first element; the row's other four entries
        // are assumed to be assigned whenever the first one is.
        if (m_Ctrl.initial[0])
        {
            m_Ctrl.initial[0].text = info.initInfo.level.ToString();
            m_Ctrl.initial[1].text = info.initInfo.hp.ToString();
            m_Ctrl.initial[2].text = info.initInfo.physicalAttack.ToString();
            m_Ctrl.initial[3].text = info.initInfo.physicalDefense.ToString();
            m_Ctrl.initial[4].text = info.initInfo.agile.ToString();
        }

        if (m_Ctrl.now[0])
        {
            m_Ctrl.now[0].text = info.level.ToString();
            m_Ctrl.now[1].text = info.hpMax.ToString();
            m_Ctrl.now[2].text = info.physicalAttack.ToString();
            m_Ctrl.now[3].text = info.physicalDefense.ToString();
            m_Ctrl.now[4].text = info.agile.ToString();
        }

        // These four rates are computed once and used both for the growth row and for every
        // forecast value below.
        float AtkGrow = m_PetLogic.CaclePetPhysicalAttackGrow(info);
        float DefGrow = m_PetLogic.CaclePetPhysicalDefenseGrow(info);
        float HpGrow = m_PetLogic.CaclePetHpGrow(info);
        float AgileGrow = m_PetLogic.CaclePetAgileGrow(info);

        if (m_Ctrl.growth[2])
        {
            m_Ctrl.growth[2].text = string.Format("{0:F2}", AtkGrow);
            m_Ctrl.growth[3].text = string.Format("{0:F2}", DefGrow);
            m_Ctrl.growth[1].text = string.Format("{0:F2}", HpGrow);
            m_Ctrl.growth[4].text = string.Format("{0:F2}", AgileGrow);
            // Slot 0 of the growth row holds the trans count followed by a localized text, not a
            // rate; slots 1 to 4 are hp, attack, defense and agile.
            m_Ctrl.growth[0].text = string.Format("{0}{1}", info.trans, LanguageUtil.GetLanguageMsgByID(10000179L));
        }

        // The 140 is always replaced below. The level comes from petMaxLevel indexed by trans and
        // is clamped to the last entry, e.g. with 3 entries a trans of 5 reads index 2.
        int forecastLevel = 140;
        Data.ConfigDefine config = Common.m_Configs.GetConfig();
        if (info.trans >= config.petMaxLevel.Count)
        {
            forecastLevel = config.petMaxLevel[config.petMaxLevel.Count - 1];
        }
        else forecastLevel = config.petMaxLevel[(int)info.trans];

        if(m_Ctrl.forecast[0])
        {
            m_Ctrl.forecast[0].text = string.Format("{0}", forecastLevel);
            // Each forecast is the initial stat plus the rate times the levels gained, truncated
            // to int, e.g. hp 100 at level 1 with rate 2.5 and forecast level 140 gives 100 +
            // (int)347.5 = 447.
            m_Ctrl.forecast[1].text = string.Format("{0}", info.initInfo.hp + (int)((forecastLevel - info.initInfo.level) * HpGrow));
            m_Ctrl.forecast[2].text = string.Format("{0}", info.initInfo.physicalAttack + (int)((forecastLevel - info.initInfo.level) * AtkGrow));
            m_Ctrl.forecast[3].text = string.Format("{0}", info.initInfo.physicalDefense + (int)((forecastLevel - info.initInfo.level) * DefGrow));
            m_Ctrl.forecast[4].text = string.Format("{0}", info.initInfo.agile + (int)((forecastLevel - info.initInfo.level) * AgileGrow));
        }

        // Recomputed with the same formula so the score below is available even when the forecast
        // row is not present in the prefab.
        float forecastHp = info.initInfo.hp + (int)((forecastLevel - info.initInfo.level) * HpGrow);
        float forecastAtk = info.initInfo.physicalAttack + (int)((forecastLevel - info.initInfo.level) * AtkGrow);
        float forecastDef = info.initInfo.physicalDefense + (int)((forecastLevel - info.initInfo.level) * DefGrow);
        float forecastAgile = info.initInfo.agile + (int)((forecastLevel - info.initInfo.level) * AgileGrow);

        // Hp counts a quarter as much as the other stats, e.g. hp 447, attack 300, defense 200,
        // agile 150 give floor(111.75 + 650) = 761.
        int forecast = (int)Mathf.Floor(forecastHp / 4f + forecastAtk + forecastDef + forecastAgile);

        // The cutoff is the fixed level 140, not forecastLevel; at or above it the pet's own score
        // is shown instead of the projection.
        if(info.level >= 140)
        {
            m_Ctrl.txtAll.text = info.score.ToString();
        }
        else
        {
            m_Ctrl.txtAll.text = forecast.ToString();
        }
    }
}
