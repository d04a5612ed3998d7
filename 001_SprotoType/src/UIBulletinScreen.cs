/*
 * Scrolls queued messages across a banner one at a time. SetString queues a string and, if the
 * banner is hidden, shows it and starts Move. Move shows the head of the queue and tweens it to
 * the end marker over 10 seconds. It then drops that string, resets the text to the start marker
 * and calls itself, hiding the banner once the queue is empty.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIBulletinScreen : ScreenBase
{
    UIBulletinCtrl m_Ctrl;
    List<string> allStr = new List<string>();
    public UIBulletinScreen(ScreenParameter parameter) : base("UIBulletin", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIBulletinCtrl;
        OnHuanPi();
    }
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibulletin"), "img_quanfu_beijing");

        GameObject vfxObj = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_quanfu"), m_Ctrl.trans);
        if (vfxObj)
        {
            vfxObj.transform.localPosition = Vector3.zero;
            vfxObj.transform.localScale = Vector3.one;
            vfxObj.transform.SetAsFirstSibling();
            vfxObj.SetActive(true);
        }
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.obj.SetActive(false);
        m_Ctrl.txt.text = "";
    }

    public void ShowHide(bool show)
    {
        GameObjectEx.SetActiveEx(m_Ctrl, show);
    }

    public void SetString(string str)
    {
        allStr.Add(str);
        // The container's active state serves as the "already scrolling" flag, so while a message
        // runs a new string only joins the queue.
        if(!m_Ctrl.obj.activeSelf)
        {
            m_Ctrl.obj.SetActive(true);
            Move();
        }
    }

    void Move()
    {
        if(allStr.Count>0)
        {
            m_Ctrl.txt.text = allStr[0];
            // Target x is the end marker minus the text's preferred width so the whole line passes
            // it; e.g. end x -400 and width 300 give -700.
            Vector3 endPos = new Vector3(m_Ctrl.end.transform.localPosition.x- m_Ctrl.txt.preferredWidth, m_Ctrl.end.transform.localPosition.y, m_Ctrl.end.transform.localPosition.z);

            var seq= DOTween.Sequence().SetTarget(this);
            seq.Append(m_Ctrl.txt.transform.DOLocalMove(endPos, 10, false));
            seq.AppendCallback(()=> {
                // Removal happens only after the tween, so allStr[0] is always the message on
                // screen.
                allStr.RemoveAt(0);
                m_Ctrl.txt.transform.localPosition = m_Ctrl.start.transform.localPosition;
                Move();
            });
        }
        else
        {
            m_Ctrl.obj.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        // Kills tweens targeted at this screen so the pending callback cannot call Move after
        // close.
        DOTween.Kill(this);
        base.OnClose();
        allStr.Clear();
    }
}
