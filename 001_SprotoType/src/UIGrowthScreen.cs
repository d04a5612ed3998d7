/*
 * Shows a popup with a pet's growth ranges and per-stat aptitude caps. The parameter supplies the
 * PetInfo and a transform whose localPosition places the panel. OnInit uses m_Ctrl, which
 * OnLoadSuccessed sets along with the background sprite, so load must finish before init. ShowInfo
 * fills symbolTexts slots 1 through 9 from PetLogic results and the monster and star config
 * tables.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIGrowthCtrl : UICtrlBase
{
    public List<TextMeshProUGUI> symbolTexts;
    public Transform pos;
    public UIImgHuanPi huanPi;
}

public class UIGrowthScreenParameter : ScreenParameter
{
    public PetInfo info;
    public Transform pos;
    public UIGrowthScreenParameter(PetInfo _info,Transform transform)
    {
        info = _info;
        pos = transform;
    }
}

public class UIGrowthScreen : ScreenBase
{
    private UIGrowthCtrl m_Ctrl;
    private UIGrowthScreenParameter m_Param;
    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    
    public UIGrowthScreen(ScreenParameter parameter) : base("UIGrowth",parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIGrowthCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIGrowthScreenParameter;
        m_Ctrl.pos.localPosition = m_Param.pos.localPosition;
        ShowInfo(m_Param.info);
    }

    private void ShowInfo(PetInfo info)
    {
        long realId = info.petId;
        float min_growth, max_growth;
        float min_quality, max_quality;
        float min_genius, max_genius;
        float min_trainval, max_trainval;
        
        // PetLogic returns the max and min values for growth, quality, genius and trainval through
        // out parameters. The petId is cast to int for these calls.
        m_PetLogic.CaclePetMaxGrow((int) realId, out max_growth, out max_quality, out max_genius, out max_trainval, info);
        m_PetLogic.CaclePetMinGrow((int) realId, out min_growth, out min_quality, out min_genius, out min_trainval, info);

        m_Ctrl.symbolTexts[1].text = string.Format("{0:F2}~{1:F2}", min_growth,max_growth);
        m_Ctrl.symbolTexts[2].text = string.Format("{0:F2}~{1:F2}", min_quality, max_quality);
        m_Ctrl.symbolTexts[3].text = string.Format("{0:F2}~{1:F2}", min_genius,max_genius);
        m_Ctrl.symbolTexts[4].text = string.Format("{0:F2}~{1:F2}", min_trainval, max_trainval);
        // Slot 5 sums quality, genius and trainval. For example, ranges of 1.00~1.20, 0.50~0.60
        // and 0.30~0.40 show as "1.80~2.20".
        m_Ctrl.symbolTexts[5].text = string.Format("{0:F2}~{1:F2}", min_quality+min_genius+min_trainval,max_quality+max_genius+max_trainval);

        // When no monster config exists, slots 6–9 are left unchanged.
        MonsterDefine monser = Common.m_Configs.GetMonsterByID(realId);
        if (monser!=null)
        {
            // Each cap is the config value plus 2. The monster's own growArg is used for star 1 or
            // any star above 5.
            int vitArg = monser.growArg.vitArg + 2;
            int atkArg = monser.growArg.atkArg + 2;
            int defArg = monser.growArg.defArg + 2;
            int dexArg = monser.growArg.dexArg + 2;
            // Stars 2 to 5 replace the caps with the matching upStarArg row. That row comes from
            // the up-star config looked up by imageId, not petId.
            if (info.petStar > 1)
            {
                var item = Common.m_Configs.GetUpStarByID(info.imageId);
                if (info.petStar == 2)
                {
                    vitArg = item.upStarArg2.vitArg + 2;
                    atkArg = item.upStarArg2.atkArg + 2;
                    defArg = item.upStarArg2.defArg + 2;
                    dexArg = item.upStarArg2.dexArg + 2;
                }
                else if (info.petStar == 3)
                {
                    vitArg = item.upStarArg3.vitArg + 2;
                    atkArg = item.upStarArg3.atkArg + 2;
                    defArg = item.upStarArg3.defArg + 2;
                    dexArg = item.upStarArg3.dexArg + 2;
                }
                else if (info.petStar == 4)
                {
                    vitArg = item.upStarArg4.vitArg + 2;
                    atkArg = item.upStarArg4.atkArg + 2;
                    defArg = item.upStarArg4.defArg + 2;
                    dexArg = item.upStarArg4.dexArg + 2;
                }
                else if (info.petStar == 5)
                {
                    vitArg = item.upStarArg5.vitArg + 2;
                    atkArg = item.upStarArg5.atkArg + 2;
                    defArg = item.upStarArg5.defArg + 2;
                    dexArg = item.upStarArg5.dexArg + 2;
                }
            }
            // Pets for which isMM is true get a cap of 50 on all four stats, overriding the star
            // values.
            if (Singleton<PetLogic>.Instance.isMM((int) realId))
            {
                vitArg = 50;
                atkArg = 50;
                defArg = 50;
                dexArg = 50;
            }

            // Each line reads "current/cap" and adds a red MAX when the two are equal. For
            // example, a config vitArg of 46 gives a cap of 48, so a pet with 48 shows "48/48
            // MAX".
            string max = "";
            if (vitArg == info.vitArg)
            {
                max = "<color=#ff0800>MAX</color>";
            }
            else
            {
                max = "";
            }

            m_Ctrl.symbolTexts[6].text = string.Format("{0}/{1}  {2}", info.vitArg,vitArg, max);

            if (atkArg == info.atkArg)
            {
                max = "<color=#ff0800>MAX</color>";
            }
            else
            {
                max = "";
            }
            
            m_Ctrl.symbolTexts[7].text = string.Format("{0}/{1}  {2}", info.atkArg,atkArg, max);
            if (defArg == info.defArg)
            {
                max = "<color=#ff0800>MAX</color>";
            }
            else
            {
                max = "";
            }
            m_Ctrl.symbolTexts[8].text = string.Format("{0}/{1}  {2}", info.defArg,defArg,max);
            if (dexArg == info.dexArg)
            {
                max = "<color=#ff0800>MAX</color>";
            }
            else
            {
                max = "";
            }
            m_Ctrl.symbolTexts[9].text = string.Format("{0}/{1}  {2}", info.dexArg,dexArg,max);

            // When trans is above 0, the four lines are overwritten to show only the current
            // values.
            if (info.trans>0)
            {
                m_Ctrl.symbolTexts[6].text = info.vitArg.ToString();
                m_Ctrl.symbolTexts[7].text = info.atkArg.ToString();
                m_Ctrl.symbolTexts[8].text = info.defArg.ToString();
                m_Ctrl.symbolTexts[9].text = info.dexArg.ToString();
            }
        }
        
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
