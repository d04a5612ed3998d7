/*
 * One icon button inside a floor row. Updata stores a config id and loads that entry's icon, and a
 * click opens the info popup for that id.
 */
using Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIFuBenItemItemCtrl : UISubCtrlBase
{
    public Button btn;
    public Image icon;
}
public class UIFuBenItemItemScreen : SubScreenBase
{
    UIFuBenItemItemCtrl m_Ctrl;
    int id;

    public UIFuBenItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFuBenItemItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // Ids of 0 or below open nothing, which also covers a cell never given an id.
            if (id > 0)
                SingletonMono<GameUIManager>.Instance.OpenUI<UIMoWangInfoScreen>(new UIMoWangInfoScreenParameter(id));
        });
    }

    public void Updata(int _id)
    {
        id = _id;
        MowangFubenSetDefine define = Common.m_Configs.GetMowangFubenSetByID(id);
        if (define != null)
        {
            m_Ctrl.icon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle("itemtypeicon", define.imageId.ToString());
        }
    }
}
