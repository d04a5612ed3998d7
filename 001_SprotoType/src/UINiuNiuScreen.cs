/*
 * Runs one card table as a phase machine kept in niuType: ready, bet, deal, reveal and settle,
 * then back to ready through the Next button. OnInit builds one player sub-screen per seat. It
 * fills seat 5 with the local role and the other seats with random names, orders the seats for
 * dealing and opens the ready phase. The public OnPlayerZunBei and OnPlayerTouzhu count replies in
 * typeNum and move on once every seat in the deal order has answered. Chips and cards move with
 * DOTween tweens, while timed steps run as coroutines on ctrl or as Scheduler countdowns, all of
 * which OnClose stops.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINiuNiuScreen : ScreenBase
{
    // ---组件---//
    private UINiuNiuCtrl m_Ctrl;
    // ---私有变量
    private NiuNiuType niuType;
    /// <summary>
    /// Every seat in m_Ctrl.niuPlayerCtrls order, rebuilt by InitScreen.
    /// </summary>
    List<UINiuNiuPlayerScreen> niuPlayerScreens =new List<UINiuNiuPlayerScreen>();
    /// <summary>
    /// Host first, then the following seats that have a player, wrapping round; fixes both deal
    /// order and how many replies end a phase.
    /// </summary>
    List<UINiuNiuPlayerScreen> niuniuFapai = new List<UINiuNiuPlayerScreen>();
    /// <summary>
    /// Same seats as niuniuFapai, ranked by hand after dealing; payouts go in this order.
    /// </summary>
    List<UINiuNiuPlayerScreen> BiNiu = new List<UINiuNiuPlayerScreen>();
    private bool iSTest =true;
    Coroutine coroutine;
    Coroutine jiesuan;
    /// <summary>
    /// The 52 card ids; OnFaPai draws from a copy, so this list stays whole between rounds.
    /// </summary>
    List<string> pais = new List<string>() {
        "a-1", "a-2", "a-3", "a-4", "a-5", "a-6", "a-7", "a-8", "a-9", "a-10", "a-11", "a-12", "a-13",
        "b-1", "b-2", "b-3", "b-4", "b-5", "b-6", "b-7", "b-8", "b-9", "b-10", "b-11", "b-12", "b-13",
        "c-1", "c-2", "c-3", "c-4", "c-5", "c-6", "c-7", "c-8", "c-9", "c-10", "c-11", "c-12", "c-13",
        "d-1", "d-2", "d-3", "d-4", "d-5", "d-6", "d-7", "d-8", "d-9", "d-10", "d-11", "d-12", "d-13"
};
    /// <summary>
    /// Seconds left, shared by the betting and reveal countdowns, each of which resets it to 15.
    /// </summary>
    private int daojis = 15;
    Scheduler touzhu;
    Scheduler openPai;
    /// <summary>
    /// Chip images still in flight; MoveHuoBi removes each one as it lands.
    /// </summary>
    List<Image> images = new List<Image>();
    public UINiuNiuScreen(ScreenParameter parameter) : base("UINiuNiu", parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINiuNiuCtrl;

        InitEvent();
        InitScreen();
        // Seat 5 is made host and filled with the local role's data; the buttons act on this seat,
        // so the layout must supply at least six player controls.
        niuPlayerScreens[5].Fangzhu = true;
        for (int i = 0; i < niuPlayerScreens.Count; i++)
        {
            if (i != 5)
            {
                niuPlayerScreens[i].Updata(i, 999999, UnityEngine.Random.Range(1, 13), StringUtil.RandomName());
            }
            else
            {
                var role = Singleton<Role>.Instance;
                niuPlayerScreens[i].Updata(i, 999999, (int)role.roleAttr.headId, role.roleAttr.name);
            }
        }

        // Deal order must exist before OnZunBei, because phase replies are counted against
        // niuniuFapai.Count.
        OnSetPlayerSort();
        OnZunBei();
    }
    /// <summary>
    /// How many seats in niuniuFapai have answered in the current phase; reset to 0 when the phase
    /// advances.
    /// </summary>
    private int typeNum;
    /// <summary>
    /// Pot: grows with every stake in OnPlayerTouzhu and shrinks as OnJieShun pays out.
    /// </summary>
    int Dichi;
    #region 事件
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnZunbei.onClick.AddListener(() =>
        {
            // Only the ready phase reacts; niuType switches before the seat reports ready, so a
            // second click does nothing.
            if (niuType == NiuNiuType.ZhunBei)
            {
                niuType = NiuNiuType.Touzhu;
                niuPlayerScreens[5].OnZhunBei(true);


                GameObjectEx.SetActiveEx(m_Ctrl.btnZunbei, false);
                // A local balance of 1 or less is topped up so the seat can still bet.
                if (niuPlayerScreens[5].Myhuobi <= 1)
                {
                    niuPlayerScreens[5].AddHuobi(999999);
                }
            }
        });
        m_Ctrl.btnTouzhu.onClick.AddListener(() =>
        {
            if (niuType == NiuNiuType.Touzhu)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UITouZhuScreen>(new UITouZhuScreenParameter(1, niuPlayerScreens[5].Myhuobi, XiaXian, (int stake) =>
                {
                    // The countdown may already have placed the minimum stake and left the betting
                    // phase, so a late confirm is dropped.
                    if (niuType != NiuNiuType.Touzhu)
                        return;
                    GameObjectEx.SetActiveEx(m_Ctrl.btnTouzhu, false);
                    niuType = NiuNiuType.JiaZhu;
                    niuPlayerScreens[5].OnTouZhu(stake);

                }), true);

            }
        });
        m_Ctrl.btnLiangPai.onClick.AddListener(() =>
        {
            OnJieSuan();
        });
        m_Ctrl.btnNext.onClick.AddListener(() =>
        {
            // Seats are reset for the new round before the ready phase restarts.
            foreach (var item in niuniuFapai)
            {
                item.OnJieSuan();
            }

            OnZunBei();
        });
    }
    #endregion
    #region 窗口显示
    private void InitScreen()
    {
        niuPlayerScreens.Clear();
        ClearSubScreens<UINiuNiuPlayerScreen>();
        foreach (var niuPlayerCtrl in m_Ctrl.niuPlayerCtrls)
        {
            var m_PlayerScreen = CreateSubScreen<UINiuNiuPlayerScreen>(niuPlayerCtrl);
            niuPlayerScreens.Add(m_PlayerScreen);
        }
    }
    #endregion
    /// <summary>
    /// Minimum stake; passed to the stake dialog and bet automatically for seat 5 when the
    /// countdown ends.
    /// </summary>
    int XiaXian;
    #region 准备
    private void OnZunBei()
    {
        // Pot returns to 0 and every betting, reveal and Next control is hidden until its phase.
        niuType = NiuNiuType.ZhunBei;
        Dichi = 0;
        GameObjectEx.SetActiveEx(m_Ctrl.huobi, false);
        m_Ctrl.txtFanghao.text = "";
        m_Ctrl.txtXiaxian.text = "";
        m_Ctrl.txtDichi.text = Dichi.ToString();
        GameObjectEx.SetActiveEx(m_Ctrl.imgDaojis.transform.parent, false);
        GameObjectEx.SetActiveEx(m_Ctrl.pai, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnZunbei, true);
        GameObjectEx.SetActiveEx(m_Ctrl.btnJiazhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnNoJiazhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnTouzhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnLiangPai, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnNext, false);
        // In test mode the room label and minimum stake are fixed at 1 and every non-local seat
        // readies itself, leaving only the local seat to ready.
        if (iSTest)
        {
            XiaXian = 1;
            m_Ctrl.txtFanghao.text = "1";
            m_Ctrl.txtXiaxian.text = XiaXian.ToString();
        }
        if (iSTest)
        {
            for (int i = 0; i < niuPlayerScreens.Count; i++)
            {
                if (!niuPlayerScreens[i].isMe)
                {
                    niuPlayerScreens[i].OnZhunBei(true);
                }
            }
        }
    }
    /// <summary>
    /// Clears the same labels as OnZunBei, but leaves niuType and the Dichi field unchanged and
    /// also hides the ready button.
    /// </summary>
    private void OnNotZunBei()
    {
        m_Ctrl.txtFanghao.text = "";
        m_Ctrl.txtXiaxian.text = "";
        m_Ctrl.txtDichi.text = "0";
        GameObjectEx.SetActiveEx(m_Ctrl.imgDaojis.transform.parent, false);
        GameObjectEx.SetActiveEx(m_Ctrl.pai, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnZunbei, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnJiazhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnNoJiazhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnTouzhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnLiangPai, false);
    }
    #endregion
    #region 投注
    private void OnTouzhu()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.pai, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgDaojis.transform.parent, true);
        m_Ctrl.txtDaohis.text = "";
        GameObjectEx.SetActiveEx(m_Ctrl.btnZunbei, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnJiazhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnNoJiazhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnTouzhu, true);
        // Stop any earlier countdown so only one ticks.
        if (touzhu != null)
            touzhu.StopScheduler();
        daojis = 15;
        m_Ctrl.txtDaohis.text = daojis.ToString();
        touzhu = Scheduler.Get(ctrl, -1, 1, OnTouzhuDaoJis).StartScheduler();
        // In test mode each non-local seat bets 100 at once.
        if (iSTest)
        {
            for (int i = 0; i < niuPlayerScreens.Count; i++)
            {
                if (!niuPlayerScreens[i].isMe)
                {
                    niuPlayerScreens[i].OnTouZhu(100);
                }
            }
        }
    }
    /// <summary>
    /// Each chip is hidden and dropped from images after its tween time. When the last one lands
    /// and typeNum equals the seat count, betting is over and dealing starts, or outside test mode
    /// the raise buttons appear. During payouts typeNum is already back to 0, so the check does not
    /// fire there.
    /// </summary>
    private void MoveHuoBi(Image img, Vector3 vector, float time)
    {
        img.transform.DOMove(vector, time);
        Scheduler.DaleyScheduler(time, () =>
        {
            images.Remove(img);
            GameObjectEx.SetActiveEx(img, false);
            if (images.Count == 0 && typeNum == niuniuFapai.Count)
            {
                typeNum = 0;
                if (iSTest)
                {
                    niuType = NiuNiuType.Fapai;
                    OnInitFaPai();
                    // An earlier deal coroutine is stopped so two deals never run at once.
                    if (coroutine != null)
                        ctrl.StopCoroutine(coroutine);
                    coroutine = ctrl.StartCoroutine(OnFaPai());
                }
                else
                {
                    OnJiaZhu();
                }


            }
        });
    }
    private void OnTouzhuDaoJis()
    {
        // One step per tick; at 0 the local seat is given the minimum stake and the phase moves to
        // raising.
        daojis--;
        m_Ctrl.txtDaohis.text = daojis.ToString();
        if (daojis <= 0)
        {
            if (touzhu != null)
                touzhu.StopScheduler();
            GameObjectEx.SetActiveEx(m_Ctrl.btnTouzhu, false);
            niuType = NiuNiuType.JiaZhu;
            niuPlayerScreens[5].OnTouZhu(XiaXian);
        }
    }
    #endregion
    #region 加注
    /// <summary>
    /// Shows the raise and no-raise buttons; reached only when test mode is off.
    /// </summary>
    private void OnJiaZhu()
    {
        GameObjectEx.SetActiveEx(m_Ctrl.btnJiazhu, true);
        GameObjectEx.SetActiveEx(m_Ctrl.btnNoJiazhu, true);
        GameObjectEx.SetActiveEx(m_Ctrl.btnTouzhu, false);
    }
    #endregion
    #region 发牌
    /// <summary>
    /// Ends betting: stops its countdown and shows the deck image that cards fly from.
    /// </summary>
    private void OnInitFaPai()
    {
        if (touzhu != null)
            touzhu.StopScheduler();
        GameObjectEx.SetActiveEx(m_Ctrl.btnJiazhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnNoJiazhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.btnTouzhu, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgDaojis.transform.parent, false);
        GameObjectEx.SetActiveEx(m_Ctrl.pai, true);
    }

    /// <summary>
    /// Example with six seated players and the host at 5: the order is 5, 0, 1, 2, 3, 4. The host
    /// is added even without the player flag; other seats need it.
    /// </summary>
    private void OnSetPlayerSort()
    {
        niuniuFapai.Clear();
        int fangzhuIndex = 0;
        for (int i = 0; i < niuPlayerScreens.Count; i++)
        {
            if (niuPlayerScreens[i].Fangzhu)
            {
                niuniuFapai.Add(niuPlayerScreens[i]);
                fangzhuIndex = i;
                break;
            }
        }
        if (fangzhuIndex + 1 < niuPlayerScreens.Count)
        {
            for (int i = fangzhuIndex + 1; i < niuPlayerScreens.Count; i++)
            {
                if (niuPlayerScreens[i].player)
                {
                    niuniuFapai.Add(niuPlayerScreens[i]);
                }
            }
        }
        if (fangzhuIndex > 0)
        {
            for (int i = 0; i < fangzhuIndex; i++)
            {
                if (niuPlayerScreens[i].player)
                {
                    niuniuFapai.Add(niuPlayerScreens[i]);
                }
            }
        }
    }
    /// <summary>
    /// Deals in two passes. First, five rounds of card images fly from the deck to each seat 0.05 s
    /// apart (six seats make 30 cards, about 1.5 s). Then, after 0.5 s, each seat gets five
    /// distinct ids drawn at random without replacement.
    /// </summary>
    IEnumerator OnFaPai()
    {
        var newPais = new List<string>();
        newPais.AddRange(pais);
        for (int i = 0; i < 5; i++)
        {
            foreach (var item in niuniuFapai)
            {
                var img = Image.Instantiate(m_Ctrl.pai, item.FaPai);
                img.transform.position = m_Ctrl.pai.transform.position;
                MovePai(img, item.FaPai.position, item.size);
                yield return new WaitForSeconds(0.05f);
            }
        }
        yield return new WaitForSeconds(0.5f);
        foreach (var item in niuniuFapai)
        {
            var itemPai = new List<string>();
            for (int i = 0; i < 5; i++)
            {
                var onepai = UnityEngine.Random.Range(0, newPais.Count);
                itemPai.Add(newPais[onepai]);
                newPais.RemoveAt(onepai);
            }
            item.SetPai(itemPai);
            item.OnZhankai();
        }
        BiNiu.Clear();
        BiNiu.AddRange(niuniuFapai) ;
        // Higher niu ranks first; equal niu is broken by higher ZuiDapaiMian. Ties on both have no
        // fixed order, since List.Sort is unstable.
        BiNiu.Sort((UINiuNiuPlayerScreen a, UINiuNiuPlayerScreen b) =>
        {
            if (a.niu != b.niu)
                return b.niu.CompareTo(a.niu);
            return b.ZuiDapaiMian.CompareTo(a.ZuiDapaiMian);
        });
    }
    /// <summary>
    /// Moves and scales the card over 0.5 s to the seat's holder position and size.
    /// </summary>
    private void MovePai(Image img, Vector3 vector, Vector2 vector2)
    {
        img.transform.DOMove(vector, 0.5f);
        img.transform.DOScale(vector2, 0.5f);
    }


    #endregion
    #region 开牌
    /// <summary>
    /// Public entry to the reveal phase: shows the reveal button and a fresh 15 s countdown that
    /// settles the round by itself if nobody presses it.
    /// </summary>
    public void ShowOpenPai()
    {
        niuType = NiuNiuType.LiangPai;
        GameObjectEx.SetActiveEx(m_Ctrl.btnLiangPai, true);
        GameObjectEx.SetActiveEx(m_Ctrl.pai, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgDaojis.transform.parent, true);
        if (openPai != null)
            openPai.StopScheduler();
        daojis = 15;
        m_Ctrl.txtDaohis.text = daojis.ToString();
        openPai = Scheduler.Get(ctrl, -1, 1, OnOpenPaiDaoJis).StartScheduler();
    }
    private void OnOpenPaiDaoJis()
    {
        daojis--;
        m_Ctrl.txtDaohis.text = daojis.ToString();
        if (daojis <= 0)
        {
            if (openPai != null)
                openPai.StopScheduler();
            OnJieSuan();
        }
    }
    #endregion
    #region 玩家数据
    public void OnPlayerZunBei()
    {
        // Counts one ready seat; when every seat in deal order is ready, betting opens and the
        // count restarts.
        typeNum++;
        if (typeNum == niuniuFapai.Count)
        {
            typeNum = 0;
            OnTouzhu();
        }
    }

    /// <summary>
    /// Adds the stake to the pot and sends min(stake, 10) chips from the seat at index in
    /// niuPlayerScreens to the pot, so 3 gives 3 chips and 100 gives 10. Inactive children of
    /// huobiTrans are reused before new chips are made. Whether betting is complete is checked in
    /// MoveHuoBi, so the phase waits for the chips to land.
    /// </summary>
    public void OnPlayerTouzhu(int _num, int index)
    {
        typeNum++;
        Dichi += _num;
        m_Ctrl.txtDichi.text = Dichi.ToString();
        int chipCount = 0;
        if (_num < 10)
        {
            chipCount = _num;
        }
        else
        {
            chipCount = 10;
        }
        for (int i = 0; i < chipCount; i++)
        {
            Image image = null;
            for (int j = 0; j < m_Ctrl.huobiTrans.childCount; j++)
            {
                if (!m_Ctrl.huobiTrans.GetChild(j).gameObject.activeSelf)
                {
                    image = m_Ctrl.huobiTrans.GetChild(j).GetComponent<Image>();
                    break;
                }
            }
            if (image == null)
            {
                image = Image.Instantiate(m_Ctrl.huobi, m_Ctrl.huobiTrans);
            }
            image.transform.position = niuPlayerScreens[index].ctrl.transform.position;
            GameObjectEx.SetActiveEx(image, true);
            images.Add(image);
            MoveHuoBi(image, m_Ctrl.huobiTrans.position, 0.3f + i * 0.2f);
        }
    }
    #endregion
    #region 结算
    /// <summary>
    /// Reached from the reveal button or when the countdown ends; stopping openPai keeps the timer
    /// from settling a second time, and a running payout coroutine is replaced.
    /// </summary>
    private void OnJieSuan()
    {
        if (openPai != null)
            openPai.StopScheduler();
        niuType = NiuNiuType.Jiesuan;
        GameObjectEx.SetActiveEx(m_Ctrl.btnLiangPai, false);
        GameObjectEx.SetActiveEx(m_Ctrl.imgDaojis.transform.parent, false);
        foreach (var item in niuniuFapai)
        {
            item.OnLiangpai();
        }

        if (jiesuan != null)
            ctrl.StopCoroutine(jiesuan);
        jiesuan = ctrl.StartCoroutine(OnJieShun());
    }
    IEnumerator OnJieShun()
    {
        yield return new WaitForSeconds(0.5f);
        GameObjectEx.SetActiveEx(m_Ctrl.huobi, true);
        foreach (var item in BiNiu)
        {
            // Each seat in ranked order takes (BeiShu + 1) * XiaZhu, capped by what is left in the
            // pot. Example: with a pot of 600, a first seat with BeiShu 2 and XiaZhu 100 takes
            // 300. A next seat with BeiShu 3 wants 400 but gets the remaining 300, and later seats
            // get 0.
            int payout = (item.BeiShu + 1) * item.XiaZhu;
            if (payout >= Dichi)
                payout = Dichi;
            Dichi -= payout;
            m_Ctrl.txtDichi.text = Dichi.ToString();
            item.AddHuobi(payout);
            item.ShowJIeSuanNum(payout);
            int chipCount = 0;
            if (payout > 10)
            {
                chipCount = 10;
            }
            else
            {
                chipCount = payout;
            }
            for (int i = 0; i < chipCount; i++)
            {
                Image image = null;
                for (int j = 0; j < m_Ctrl.huobiTrans.childCount; j++)
                {
                    if (!m_Ctrl.huobiTrans.GetChild(j).gameObject.activeSelf)
                    {
                        image = m_Ctrl.huobiTrans.GetChild(j).GetComponent<Image>();
                        break;
                    }
                }
                if (image == null)
                {
                    image = Image.Instantiate(m_Ctrl.huobi, m_Ctrl.huobiTrans);
                }
                image.transform.position = m_Ctrl.huobiTrans.position;
                GameObjectEx.SetActiveEx(image, true);
                images.Add(image);
                MoveHuoBi(image, item.ctrl.transform.position, 0.3f + i * 0.2f);
            }
            // The 1 s pause separates the chip flights of paid seats; seats paid nothing follow at
            // once.
            if (payout > 0)
                yield return new WaitForSeconds(1);
        }

        // Next appears only after every ranked seat is handled, so a new round cannot start
        // mid-payout.
        GameObjectEx.SetActiveEx(m_Ctrl.btnNext, true);
    }
    #endregion
    /// <summary>
    /// Stops the deal and payout coroutines and the betting and reveal countdowns so none runs after
    /// the screen closes.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        if (coroutine != null)
            ctrl.StopCoroutine(coroutine);
        if (touzhu != null)
            touzhu.StopScheduler();
        if (jiesuan != null)
            ctrl.StopCoroutine(jiesuan);
        if (openPai != null)
            openPai.StopScheduler();
    }
}
