/*
 * Fills one top-up cell from a NewReChargeNomalDefine, choosing between a standard layout for
 * rechargeType 0 and the imgTe layout for any other type. A click opens UIPayChooseScreen with
 * that same definition. The click does nothing until Updata has run, since zanZhuScreen stays null
 * until then.
 */
using UnityEngine;

public class UINewStonePayZanZhuItemScreen : SubScreenBase
{
    UINewStonePayZanZhuItemCtrl m_Ctrl;


    private Data.NewReChargeNomalDefine nomalDefine;
    public UINewStonePayZanZhuItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    UINewStonePayZanZhuScreen zanZhuScreen;
    private Role role;
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStonePayZanZhuItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (zanZhuScreen!=null)
            {
                // The pay screen receives the full definition, so the price and rewards there come
                // from the same record this cell shows.
                SingletonMono<GameUIManager>.Instance.OpenUI<UIPayChooseScreen>(new UIPayChooseScreenParameter(nomalDefine), true);
            }
        });
    }
    public void Updata(Data.NewReChargeNomalDefine _nomalDefine, Role _role, UINewStonePayZanZhuScreen _zanZhuScreen)
    {
        zanZhuScreen = _zanZhuScreen;
        role = _role;
        nomalDefine = _nomalDefine;

        if (nomalDefine.rechargeType ==0)
        {
            m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), nomalDefine.img);
            m_Ctrl.imgIcon.SetNativeSize();
            m_Ctrl.txtPice.text = nomalDefine.hbType + nomalDefine.price;
            m_Ctrl.txtNum.text = nomalDefine.getDenar.ToString();

            // The bonus group shows only when the first extra reward is a currency (currencyType
            // above zero); later entries are not shown.
            if (nomalDefine.extraReward.Count>0&&nomalDefine.extraReward[0].currencyType>0)
            {
                m_Ctrl.imgZs.sprite = UITool.GetCurrencyImage(nomalDefine.extraReward[0].currencyType);
                m_Ctrl.txtZS.text = nomalDefine.extraReward[0].currencyValue.ToString();

                string language = LocalStore.GetStringValue(LocalName.Language, 0);
                // Config text stores line breaks as a literal backslash-n, which Replace turns
                // into real newlines. Any language other than these two leaves txtBi as it was.
                if (language == "scn")
                {
                    m_Ctrl.txtBi.text = nomalDefine.extra_Cn.Replace(@"\n", "\n");
                }
                else if (language == "tcn")
                {
                    m_Ctrl.txtBi.text = nomalDefine.extra_Tn.Replace(@"\n", "\n");
                }
                GameObjectEx.SetActiveEx(m_Ctrl.imgGet, true);
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.imgGet, false);
            }
            GameObjectEx.SetActiveEx(m_Ctrl.imgTe, false);
        }
        else
        {
            // Other types show the first daily reward's amount beside getDenar and the price, or
            // "0" when the config lists no daily reward.
            if (nomalDefine.getEveryDayReward.Count > 0)
            {
                m_Ctrl.txtFan.text = nomalDefine.getEveryDayReward[0].itemNum.ToString();
            }
            else
            {
                m_Ctrl.txtFan.text = "0";
            }

            m_Ctrl.txtGet.text = nomalDefine.getDenar.ToString();
            m_Ctrl.txtTePice.text = nomalDefine.hbType + nomalDefine.price;
            GameObjectEx.SetActiveEx(m_Ctrl.imgTe, true);
        }
    }
}
