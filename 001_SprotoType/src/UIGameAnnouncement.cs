/*
 * Builds a tabbed announcement window from the Notice config list. InitScreen clones one template
 * button per notice and gives each a selection marker as child 0. OnInit then shows the first tab.
 * A click hides the previous marker, shows the clicked tab's marker and fills the text with that
 * notice's description.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UIGameAnnouncementCtrl : UICtrlBase
{
    public Button btnClose;
    public TMPro.TextMeshProUGUI mTxtContent;

    public Transform trans;
    public Button btn;
    public UIImgHuanPi huanPi;
}

public class UIGameAnnouncementScreen : ScreenBase
{
    private UIGameAnnouncementCtrl m_Ctrl;

    private GameObject select = null;
    /// <summary>
    /// Read once when the screen object is created; the tab order follows this list.
    /// </summary>
    private List<NoticeDefine> noticeDefines = Common.m_Configs.Notice;
    private List<Button> buttons = new List<Button>();
    public UIGameAnnouncementScreen(ScreenParameter parameter)
        : base("UIAnnouncement",parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIGameAnnouncementCtrl;
        OnHuanPi();
        RegisterScreenClose(m_Ctrl.btnClose);
    }


    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        // Only image slots 0, 2, 4 and 5 are reskinned; the other slots keep their prefab sprites.
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_announcement"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_announcement"), "renwutu3");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitScreen();
        // Selects the first tab by default; this needs at least one notice entry, since with none
        // buttons[0] is out of range.
        OnClick(0, buttons[0].transform.GetChild(0).gameObject);
    }

    private void InitScreen()
    {
        for (int i = 0; i < noticeDefines.Count; i++)
        {
            // Each tab is a copy of the template button, parented under trans.
            Button btn = Object.Instantiate(m_Ctrl.btn, m_Ctrl.trans);
            btn.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = DataManager.Instance.GetNoticeName(noticeDefines[i].ID);
            // Child 0 is the tab's selection marker and starts hidden.
            btn.transform.GetChild(0).gameObject.SetActiveEx(false);
            // Copying i into a local gives each click handler its own index, not the loop's final
            // value.
            int index = i;
            btn.onClick.AddListener(() =>
             {
                 OnClick(index, btn.transform.GetChild(0).gameObject);
             });
            btn.SetActiveEx(true);
            buttons.Add(btn);
        }
    }

    private void OnClick(int index,GameObject _select)
    {
        // Only one marker is shown at a time; the previous tab's marker is hidden first.
        if (select != null)
        {
            select.SetActive(false);
        }
        select = _select;
        select.SetActive(true);
        m_Ctrl.mTxtContent.text = DataManager.Instance.GetNoticeDes(noticeDefines[index].ID);
    }

    protected override void OnClose()
    {
        base.OnClose();
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_announcement"));
    }

    
}
