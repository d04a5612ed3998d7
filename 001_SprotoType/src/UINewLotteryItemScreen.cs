/*
 * Drives one cell of the lottery grid. Updata loads the icon from lottery.imageId, picks one of
 * two overlay sprites by index parity and starts the overlay empty. OnGai(false) tweens the
 * overlay fill to 1 and then calls OnGaiComplete on the parent UINewLotteryScreen. UpdataItem
 * instead shows the cell fully covered by a given sprite straight away. Each tween sequence is
 * stored in sequences so OnDestroy can kill any that are still running.
 */
using System.Collections.Generic;
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UINewLotteryItemScreen : SubScreenBase
{
    UINewLotteryItemCtrl m_Ctrl;
    public Image imgGai => m_Ctrl.imgGai;
    public LotteryDefine lottery;
    public int index;
    private List<Sequence> sequences = new List<Sequence>();
    public UINewLotteryItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewLotteryItemCtrl;
    }
    public void Updata(LotteryDefine _lottery,int _index)
    {
        lottery = _lottery;
        index = _index;
        // Parity picks the overlay sprite: indices 0 and 2 get img_cjj_keng, 1 and 3 get
        // img_cjj_keng2, so neighbouring cells alternate.
        if(index % 2 == 0)
        {
            m_Ctrl.imgGai.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.
            Instance.GetABName("uispr_choujiang"), "img_cjj_keng");
        }
        else
        {
            m_Ctrl.imgGai.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.
            Instance.GetABName("uispr_choujiang"), "img_cjj_keng2");
        }
        // Fill starts at 0, so the overlay is invisible until OnGai animates it.
        m_Ctrl.imgGai.fillAmount = 0;
        m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.
        Instance.GetABName("uispr_choujiang"), lottery.imageId.ToString());
    }
    public void OnGai(bool b)
    {
        // Only false starts an animation; passing true does nothing.
        if (b == false)
        {
            Sequence sequence = DOTween.Sequence();
            // The first step tweens fillAmount from its current value to 1 over one second. The
            // second step targets 1 again, which adds one more second before completion fires.
            sequence.Append(DOTween.To(()=>m_Ctrl.imgGai.fillAmount,x=>m_Ctrl.imgGai.fillAmount = x, 1, 1));
            sequence.Append(DOTween.To(() => m_Ctrl.imgGai.fillAmount, x => m_Ctrl.imgGai.fillAmount = x, 1f, 1));
            // ctrl.parentScreen must be a UINewLotteryScreen; otherwise the cast gives null and
            // the call throws.
            sequence.OnComplete(()=> {
                (ctrl.parentScreen as UINewLotteryScreen).OnGaiComplete(); 
            });
            // Stored so OnDestroy can kill the sequence if the cell is destroyed mid-tween.
            sequences.Add(sequence);
        }
    }
    public void OnShowOrClose(bool show)
    {
        m_Ctrl.imgGai.SetActiveEx(show);
        m_Ctrl.imgIcon.SetActiveEx(show);
    }
    public void UpdataItem(LotteryDefine _lottery,Sprite sprite)
    {
        lottery = _lottery;
        m_Ctrl.imgGai.sprite = sprite;
        // Fill set to 1, so the given sprite covers the cell at once with no animation.
        m_Ctrl.imgGai.fillAmount = 1;
        m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.
        Instance.GetABName("uispr_choujiang"), lottery.imageId.ToString());
        OnShowOrClose(true);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Killing the sequences stops completion callbacks from reaching the parent after the cell
        // is gone; null entries are skipped.
        if (sequences != null && sequences.Count > 0)
        {
            foreach (var item in sequences)
            {
                if (item != null)
                    item.Kill();
            }
        }
        sequences.Clear();
        sequences = null;
    }
}
