/*
 * Shows the info popup for one config entry. After load it reskins three image slots from the
 * public atlas, and on init it fills the name, description and icon from the entry named by the
 * parameter id.
 */
using DG.Tweening;
using Framework;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMoWangInfoScreen : ScreenBase {
    private UIMoWangInfoCtrl m_Ctrl;
    private UIMoWangInfoScreenParameter m_Param;

    public UIMoWangInfoScreen(ScreenParameter parameter) : base("UIMoWangInfo", parameter) {
    }

    protected override void OnLoadSuccessed() {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIMoWangInfoCtrl;
        HuanPi();
    }

    private void HuanPi() {
        m_Ctrl.huanPi.images[0].image.sprite =
            UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_public"), "img_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite =
            UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_kong");
        m_Ctrl.huanPi.images[2].image.sprite =
            UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(
                UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
    }

    protected override void OnInit() {
        base.OnInit();
        m_Param = param as UIMoWangInfoScreenParameter;
        // Nothing is filled when the id has no config entry, so the prefab texts remain.
        Data.MowangFubenSetDefine _define = Common.m_Configs.GetMowangFubenSetByID(m_Param.id, null);
        if (_define != null) {
            // tcn selects the Tn texts and any other value the Cn ones, the same rule the dungeon
            // screen uses.
            var local = LocalStore.GetStringValue(LocalName.Language, 0L);
            m_Ctrl.txtName.text = local == "tcn" ? _define.nameTn : _define.nameCn;
            m_Ctrl.txtInfo.text = local == "tcn" ? _define.descriptionTn : _define.descriptionCn;
            // Icons come from the itemtypeicon bundle by image id, the same source the dungeon
            // item cells use.
            m_Ctrl.icon.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle("itemtypeicon",
                _define.imageId.ToString());
        }
    }
}
