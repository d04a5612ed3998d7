/*
 * Shows a pet's growth ranges and its growth arguments against their caps in a popup. The caller
 * passes a PetInfo and a Transform whose local position the panel copies. OnLoadSuccessed binds
 * m_Ctrl and reskins the background. OnInit positions the panel and calls ShowInfo. ShowInfo
 * writes min~max growth into rows 1 to 5, using PetLogic's max and min calculations. It then
 * compares the pet's four arguments with a cap, which comes from the monster config, a star-level
 * override, or the isMM value of 50.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using SprotoType;
using Data;

public class UINewGrowthCtrl : UICtrlBase
{
    /// <summary>
    /// ShowInfo writes indexes 1 to 9. The list must therefore hold at least ten entries.
    /// </summary>
    public List<TextMeshProUGUI> symbolTexts;
    public Transform pos;

    public UIImgHuanPi huanPi;
}
public class UINewGrowthScreenParameter : ScreenParameter
{
    public PetInfo info;
    public Transform pos;

    public UINewGrowthScreenParameter(PetInfo _info, Transform transform)
    {
        info = _info;
        pos = transform;
    }
}
public class UINewGrowthScreen : ScreenBase
{
    UINewGrowthCtrl m_Ctrl;
    UINewGrowthScreenParameter m_Param;
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;

    public UINewGrowthScreen(ScreenParameter parameter) : base("UINewGrowth", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewGrowthCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
    }

    protected override void OnInit() 
    {
        base.OnInit();
        m_Param = param as UINewGrowthScreenParameter;
        // Only localPosition is copied, so the result is relative to each transform's own parent.
        m_Ctrl.pos.localPosition = m_Param.pos.localPosition;

        ShowInfo(m_Param.info);
    }
    
    private void ShowInfo(PetInfo info)
    {
        long monsterId = info.petId;

        float _min_vit, _max_vit, _min_atk, _max_atk, _min_def, _max_def, _min_dex, _max_dex;
        
        // Each call fills four out values, in the order vitality, attack, defence, dexterity. The
        // long petId is cast to int for both calls.
        m_PetLogic.CaclePetMaxGrow((int)monsterId, out _max_vit, out _max_atk, out _max_def, out _max_dex, info);
        m_PetLogic.CaclePetMinGrow((int)monsterId, out _min_vit, out _min_atk, out _min_def, out _min_dex, info);
        // F2 gives two decimals: a min of 1.234 and a max of 2.5 display as "1.23~2.50".
        m_Ctrl.symbolTexts[1].text = string.Format("{0:F2}~{1:F2}", _min_vit, _max_vit);
        m_Ctrl.symbolTexts[2].text = string.Format("{0:F2}~{1:F2}", _min_atk, _max_atk);
        m_Ctrl.symbolTexts[3].text = string.Format("{0:F2}~{1:F2}", _min_def, _max_def);
        m_Ctrl.symbolTexts[4].text = string.Format("{0:F2}~{1:F2}", _min_dex, _max_dex);

        // Sums the attack, defence and dexterity ranges, leaving vitality out. Mins of 1.00, 1.20
        // and 0.80 give a lower bound of 3.00.
        m_Ctrl.symbolTexts[5].text = string.Format("{0:F2}~{1:F2}", _min_atk + _min_def + _min_dex, _max_atk + _max_def + _max_dex);


        // If no monster config exists for the id, rows 6 to 9 keep whatever text they already had.
        MonsterDefine _monsterDefine = Common.m_Configs.GetMonsterByID(monsterId);
        if (_monsterDefine != null)
        {
            // Each cap is the config argument plus 2, so a config vitArg of 8 gives a cap of 10.
            int vitArg = _monsterDefine.growArg.vitArg + 2;
            int atkArg = _monsterDefine.growArg.atkArg + 2;
            int defArg = _monsterDefine.growArg.defArg + 2;
            int dexArg = _monsterDefine.growArg.dexArg + 2;

            // Stars 2 to 5 replace all four caps with that star's row, looked up by info.imageId
            // rather than petId. Star 1, or any value above 5, keeps the base caps.
            if (info.petStar > 1)
            {
                UpStarDefine upStarDefine = Common.m_Configs.GetUpStarByID(info.imageId);
                if (info.petStar == 2)
                {
                    vitArg = upStarDefine.upStarArg2.vitArg + 2;
                    atkArg = upStarDefine.upStarArg2.atkArg + 2;
                    defArg = upStarDefine.upStarArg2.defArg + 2;
                    dexArg = upStarDefine.upStarArg2.dexArg + 2;
                }
                else if (info.petStar == 3)
                {
                    vitArg = upStarDefine.upStarArg3.vitArg + 2;
                    atkArg = upStarDefine.upStarArg3.atkArg + 2;
                    defArg = upStarDefine.upStarArg3.defArg + 2;
                    dexArg = upStarDefine.upStarArg3.dexArg + 2;
                }
                else if (info.petStar == 4)
                {
                    vitArg = upStarDefine.upStarArg4.vitArg + 2;
                    atkArg = upStarDefine.upStarArg4.atkArg + 2;
                    defArg = upStarDefine.upStarArg4.defArg + 2;
                    dexArg = upStarDefine.upStarArg4.dexArg + 2;
                }
                else if (info.petStar == 5)
                {
                    vitArg = upStarDefine.upStarArg5.vitArg + 2;
                    atkArg = upStarDefine.upStarArg5.atkArg + 2;
                    defArg = upStarDefine.upStarArg5.defArg + 2;
                    dexArg = upStarDefine.upStarArg5.dexArg + 2;
                }
            }

            // This runs after the star step, so for these monsters 50 overrides every other cap.
            if (Singleton<PetLogic>.Instance.isMM((int)monsterId))
            {
                vitArg = 50;
                atkArg = 50;
                defArg = 50;
                dexArg = 50;
            }

            string vitStr = "";
            // MAX appears only when the value equals the cap exactly. A value of 10 against a cap
            // of 10 gives "10/10  MAX", with MAX in red TextMesh Pro rich text. A value above or
            // below the cap shows no marker.
            if (vitArg == info.vitArg)
            {
                vitStr = "<color=#ff0800>MAX</color>";
            }
            else
            {
                vitStr = "";
            }
            m_Ctrl.symbolTexts[6].text = string.Format("{0}/{1}  {2}", info.vitArg, vitArg, vitStr);

            string atkStr = "";
            if (atkArg == info.atkArg)
            {
                atkStr = "<color=#ff0800>MAX</color>";
            }
            else
            {
                atkStr = "";
            }
            m_Ctrl.symbolTexts[7].text = string.Format("{0}/{1}  {2}", info.atkArg, atkArg,atkStr);

            string defStr = "";
            if (defArg == info.defArg)
            {
                defStr = "<color=#ff0800>MAX</color>";
            }
            else
            {
                defStr = "";
            }
            m_Ctrl.symbolTexts[8].text = string.Format("{0}/{1}  {2}", info.defArg, defArg, defStr);

            string dexStr = "";
            if (dexArg == info.dexArg)
            {
                dexStr = "<color=#ff0800>MAX</color>";
            }
            else
            {
                dexStr = "";
            }
            m_Ctrl.symbolTexts[9].text = string.Format("{0}/{1}  {2}", info.dexArg, dexArg,dexStr);

            // When trans is above zero, rows 6 to 9 are overwritten with the bare argument values,
            // so no cap or MAX marker is shown.
            if (info.trans > 0)
            {
                m_Ctrl.symbolTexts[6].text = info.vitArg.ToString();
                m_Ctrl.symbolTexts[7].text = info.atkArg.ToString();
                m_Ctrl.symbolTexts[8].text = info.defArg.ToString();
                m_Ctrl.symbolTexts[9].text = info.dexArg.ToString();
            }
        }
    }
}
