/*
 * Opens the dialog for changing the family declaration, skins it and wires its confirm button.
 * OnLoadSuccessed binds m_Ctrl and sets the sprites. OnInit reads m_Ctrl, so it expects that step
 * to have run first. It hooks up closing, adds the confirm check and shows the cost from config.
 * Confirm sends the text and closes only when both the length check and the currency check pass.
 */
using Data;
using UnityEngine.UI;

public class UIFamilyManifestoScreen : ScreenBase
{
    UIFamilyManifestoCtrl m_Ctrl;

    public UIFamilyManifestoScreen(ScreenParameter parameter) : base("UIFamilyManifesto", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIFamilyManifestoCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Each slot index is tied to one sprite, so reordering the huanPi images changes which
        // widget gets which.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();
        RegisterScreenClose(m_Ctrl.btnClose);
        // Config is read once and captured by the click handler, so the cost shown and the cost
        // checked come from the same entry.
        var config = Common.m_Configs.GetConfig();
        m_Ctrl.btn.onClick.AddListener(() => {
            // Text must pass StringUtil.StringLenght with bounds 1 and 50. Otherwise message 70450
            // is shown and nothing is sent.
            if (StringUtil.StringLenght(1, 50, m_Ctrl.inputField.text))
            {
                // GetCurrency decides on the configured cost. False shows message 70678 and keeps
                // the dialog open.
                if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)config.familyDecDiyCost.currencyType, config.familyDecDiyCost.currencyValue, 0L))
                {
                    ClientSendProtocolMsg.SendNewGuildChangeDeclar(m_Ctrl.inputField.text);
                    CloseSelf();
                }
                else
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
                }
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70450), true);
            }
        });
        m_Ctrl.icon.sprite = UITool.GetCurrencyImage(config.familyDecDiyCost.currencyType);
        m_Ctrl.txtNum.text = config.familyDecDiyCost.currencyValue.ToString();
    }
}
