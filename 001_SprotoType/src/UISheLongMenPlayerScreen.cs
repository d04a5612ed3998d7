/*
 * Drives one seat of a card table view: it shows the seat's player, stake, coins, cards and score
 * digits, and reports each step back to the parent UISheLongMenScreen. The parent feeds state
 * through Updata, SetPai and SetLongMen, then steps the round with OnTouZhu, OnZhankai, OnChaoZuo,
 * OnMeCaoZuo and OnSheLongMenJIeGuo. Flips run as coroutines on ctrl and timed waits as Scheduler
 * objects, each kept in a field so a repeat call or OnDestroy can stop it. Seat index 5 is the
 * local player, and card strings are split on "-" with the second part parsed as an integer rank.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UISheLongMenPlayerScreen : SubScreenBase
{
    private UISheLongMenPlayer m_Ctrl;
    public bool Fangzhu;
    public bool player;
    private Coroutine coroutine;
    private Coroutine longMncoroutine;
    public int Myhuobi;
    public int XiaZhu = 100;
    public int Index = -1;
    public bool isMe;
    /// <summary>
    /// Card scale per seat, read through size by Index: seat 5 draws at full scale and the other
    /// seven at 0.57. Index must be 0 to 7, so reading size while Index is still -1, before Updata
    /// runs, throws.
    /// </summary>
    private List<Vector2> sizes = new List<Vector2>()
        { new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f), new Vector2(1,1),new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f) };
    public List<string> pais = new List<string>();
    public string longMen;
    public Transform FaPai
    {
        get { return m_Ctrl.paiTran; }
    }
    public Transform KanPai
    {
        get { return m_Ctrl.kanPai; }
    }
    public Transform XianTr
    {
        get { return m_Ctrl.imgXian.transform; }
    }
    public Transform HuoBiTr
    {
        get { return m_Ctrl.imgIcon.transform; }
    }
    public Vector2 size
    {
        get { return sizes[Index]; }
    }
    /// <summary>
    /// diFen is the amount set when the seat plays on, getFen is the signed score that SetFeng
    /// draws, and type is the result code 1 to 4 from OnSheLongMenJIeGuo.
    /// </summary>
    int diFen;
    int getFen;
    int type;
    Scheduler XianShouDaoJiShiSc;
    public UISheLongMenPlayerScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISheLongMenPlayer;
        InitScreen();
    }

    /// <summary>
    /// Puts every widget in its empty state before a player is bound. The null checks allow
    /// LiangPai and daoJiShi to be absent from a seat's prefab.
    /// </summary>
    private void InitScreen()
    {
        OnZhunBei(false);
        m_Ctrl.imgIcon.SetActiveEx(false);
        m_Ctrl.txtName.text = "";
        m_Ctrl.txtNO.text = "";
        m_Ctrl.txtHuoBi.text = "";
        m_Ctrl.imgXian.SetActiveEx(false);
        m_Ctrl.txtType.text = "";
        m_Ctrl.txtDaDi.text = "";
        m_Ctrl.txtKanPai.text = "";
        m_Ctrl.txtQi.SetActiveEx(false);
        m_Ctrl.imgFangZhu.SetActiveEx(false);
        m_Ctrl.zongOrno.SetActiveEx(false);
        for (int i = 0; i < m_Ctrl.jifen.childCount; i++)
        {
            m_Ctrl.jifen.GetChild(i).SetActiveEx(false);
        }
        if (m_Ctrl.LiangPai != null)
        {
            m_Ctrl.LiangPai.SetActiveEx(false);
        }
        if (m_Ctrl.daoJiShi)
        {
            m_Ctrl.daoJiShi.SetActiveEx(false);
        }
    }

    public void OnZhunBei(bool ready)
    {
        // Only the ready case notifies the parent, so the resets in OnKaiShi and InitScreen send
        // nothing.
        if (ready)
        {
            m_Ctrl.txtType.text = "已准备";
            (ctrl.parentScreen as UISheLongMenScreen).OnPlayerZunBei();
        }
        else
        {
            m_Ctrl.txtType.text = "等待准备";
        }

    }

    public void OnTouZhu(int num)
    {
        // The stake is kept in XiaZhu because folding and scoring later subtract it or cap by it.
        // Coins drop by the stake at once.
        XiaZhu = num;
        m_Ctrl.txtType.text = "等待看牌";
        m_Ctrl.txtDaDi.text = num.ToString();
        Myhuobi -= num;
        m_Ctrl.txtHuoBi.text = Myhuobi.ToString();
        (ctrl.parentScreen as UISheLongMenScreen).OnPlayerTouzhu(num, Index);
    }

    /// <summary>
    /// Resets the seat for a new round but keeps player data and coins. jifen children cloned by
    /// SetFeng stay in place and are only hidden.
    /// </summary>
    public void OnKaiShi()
    {
        OnZhunBei(false);
        m_Ctrl.zongOrno.SetActiveEx(false);
        m_Ctrl.imgXian.SetActiveEx(false);
        m_Ctrl.txtDaDi.text = "";
        m_Ctrl.txtKanPai.text = "";
        DelPai();
        if (m_Ctrl.LiangPai != null)
        {
            m_Ctrl.LiangPai.SetActiveEx(false);
        }
        for (int i = 0; i < m_Ctrl.jifen.childCount; i++)
        {
            m_Ctrl.jifen.GetChild(i).SetActiveEx(false);
        }
        m_Ctrl.txtQi.SetActiveEx(false);
        m_Ctrl.kanPai.DelChildren();
    }

    public void Updata(int _index, int huobi, int headid, string name)
    {
        // isMe is set only for seat 5. txtNO shows the seat 1-based, so seat 5 displays 6.
        Index = _index;
        if (_index == 5)
        {
            isMe = true;
        }
        player = true;
        m_Ctrl.txtNO.text = (Index + 1).ToString();       
        Myhuobi = huobi;
        m_Ctrl.txtHuoBi.text = Myhuobi.ToString();
        m_Ctrl.imgIcon.sprite = UITool.GetMail(headid);
        m_Ctrl.imgIcon.SetActiveEx(true);
        m_Ctrl.txtName.text = name;

    }

    public void SetPai(List<string> _pais)
    {
        pais = _pais;
    }

    public void SetLongMen(string _pai)
    {
        longMen = _pai;
    }
    public void OnZhankai()
    {

        if (m_Ctrl.paiTran.childCount > 1)
        {
            // Spreads the cards evenly across paiTran's width minus one card width. Example: width
            // 400 and scale 0.57 give chang 400 - 78.66 = 321.34, so two cards move to -160.67 and
            // +160.67.
            float chang = m_Ctrl.paiTran.rectTransform().sizeDelta.x - size.x * 138;
            float start = -chang / 2;
            float space = chang / (m_Ctrl.paiTran.childCount - 1);
            for (int i = 0; i < m_Ctrl.paiTran.childCount; i++)
            {
                m_Ctrl.paiTran.GetChild(i).DOLocalMoveX(start + space * i, 0.5f);
            }
        }
        // Any earlier flip is stopped first, so two coroutines never write to the same cards.
        if (coroutine != null)
        {
            ctrl.StopCoroutine(coroutine);
        }
        // Hands of two or more cards flip only for the local seat. A single card flips for any
        // seat.
        if (isMe && m_Ctrl.paiTran.childCount > 1)
        {
            coroutine = ctrl.StartCoroutine(OpenPai());
        }
        if (m_Ctrl.paiTran.childCount == 1)
        {
            coroutine = ctrl.StartCoroutine(OpenPai());
        }
    }

    /// <summary>
    /// Flips the dealt cards in place: it scales X to 0, swaps the faces while the cards are
    /// edge-on, scales back and then reports to the parent. pais needs at least as many "a-b"
    /// entries as paiTran has children.
    /// </summary>
    IEnumerator OpenPai()
    {
        yield return new WaitForSeconds(0.8f);
        for (int m = 0; m < m_Ctrl.paiTran.transform.childCount; m++)
        {
            m_Ctrl.paiTran.transform.GetChild(m).DOScaleX(0, 0.5f);
        }
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < m_Ctrl.paiTran.transform.childCount; i++)
        {
            // The part before '-' picks the number and suit sprites, and the part after it picks
            // the number and the card background.
            string[] str = pais[i].Split("-");
            m_Ctrl.paiTran.transform.GetChild(i).GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = UITool.GetPaiNum(str[0], str[1]);
            m_Ctrl.paiTran.transform.GetChild(i).GetChild(0).SetActiveEx(true);
            m_Ctrl.paiTran.transform.GetChild(i).GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite = UITool.GetPaiHua(str[0]);
            m_Ctrl.paiTran.transform.GetChild(i).GetChild(1).SetActiveEx(true);
            m_Ctrl.paiTran.transform.GetChild(i).GetComponent<UnityEngine.UI.Image>().sprite = UITool.GetPaiDi(str[1]);
        }
        for (int m = 0; m < m_Ctrl.paiTran.transform.childCount; m++)
        {
            m_Ctrl.paiTran.transform.GetChild(m).DOScaleX(size.x, 0.5f);
        }

        // Waits out the scale-back, so the parent is told only once the cards are fully shown.
        yield return new WaitForSeconds(0.5f);
        (ctrl.parentScreen as UISheLongMenScreen).OnPlayerFanPai(Index);
        (ctrl.parentScreen as UISheLongMenScreen).OnGetPai(Index);
    }

    /// <summary>
    /// Ends this seat's waiting step, either when the countdown reaches zero or on a direct call.
    /// The parent is told first, then the countdown is stopped and hidden.
    /// </summary>
    public void OnJixu()
    {

        (ctrl.parentScreen as UISheLongMenScreen).OnXianShouJiXu(Index);
        if (XianShouDaoJiShiSc != null)
        {
            XianShouDaoJiShiSc.StopScheduler();
        }
        m_Ctrl.daoJiShi.SetActiveEx(false);
    }

    public void SetXian(bool show)
    {
        m_Ctrl.imgXian.SetActiveEx(show);
    }

    public void DelPai()
    {
        m_Ctrl.paiTran.DelChildren();
    }

    /// <summary>
    /// The local seat hands the decision to the parent. Any other seat decides on its own after a
    /// delay, while a visible countdown starts at 15 and drops by one per tick.
    /// </summary>
    public void OnChaoZuo()
    {
        if (isMe)
        {
            (ctrl.parentScreen as UISheLongMenScreen).OnKanPai();
        }
        else
        {
            if (caoZuoSc != null)
            {
                caoZuoSc.StopScheduler();
            }
            jishi = 15;
            m_Ctrl.daoJiShi.SetActiveEx(true);
            OnDaoJiShiXianShi(jishi);
            caoZuoSc = Scheduler.Get(ctrl, -1, 1, OnCaoZuoDaoJiShi).StartScheduler();
            if (scheduler != null)
            {
                scheduler.StopScheduler();
            }
            // The delayed callback stops the countdown before it resolves, so the countdown cannot
            // resolve the decision a second time.
            scheduler = Scheduler.DaleyScheduler(5, () =>
            {
                if (caoZuoSc != null)
                {
                    caoZuoSc.StopScheduler();
                }
                m_Ctrl.daoJiShi.SetActiveEx(false);
                NPCcaoZupJieGuo();
            });
        }
    }

    /// <summary>
    /// Decides from the ranks of the first two cards. A gap over 4 plays on with diFen 100 and
    /// flips the hand; otherwise the seat folds and scores minus its stake. Example: ranks 2 and 9
    /// give a gap of 7, so the seat plays; ranks 5 and 8 give 3, so with XiaZhu 100 it shows -100.
    /// </summary>
    void NPCcaoZupJieGuo()
    {
        string[] str1 = pais[0].Split("-");
        string[] str2 = pais[1].Split("-");
        if (Mathf.Abs(int.Parse(str1[1]) - int.Parse(str2[1])) > 4)
        {
            diFen = 100;
            if (coroutine != null)
            {
                ctrl.StopCoroutine(coroutine);
            }
            coroutine = ctrl.StartCoroutine(OpenPai());            
        }
        else
        {
            getFen = -XiaZhu;
            SetFeng();
            m_Ctrl.txtQi.SetActiveEx(true);
            (ctrl.parentScreen as UISheLongMenScreen).OnChaoZuo(Index);
        }
    }

    /// <summary>
    /// Countdown tick for an automatic seat. At 0 it hides the countdown and decides the same way
    /// the delayed path does.
    /// </summary>
    void OnCaoZuoDaoJiShi()
    {
        jishi--;
        OnDaoJiShiXianShi(jishi);
        if (jishi <= 0)
        {
            if (caoZuoSc != null)
            {
                caoZuoSc.StopScheduler();
            }
            m_Ctrl.daoJiShi.SetActiveEx(false);
            NPCcaoZupJieGuo();
        }
    }

    /// <summary>
    /// Scores against longMen. Type is 1 when longMen's rank lies strictly between the two card
    /// ranks, in either order. Otherwise it is 2 if longMen equals the first rank, 3 if it equals
    /// the second and 4 if neither. Equal ranks never count as between.
    /// </summary>
    public void OnSheLongMenJIeGuo()
    {
        string[] str1 = pais[0].Split("-");
        string[] str2 = pais[1].Split("-");
        string[] str3 = longMen.Split("-");
        int firstRank = int.Parse(str1[1]);
        int secondRank = int.Parse(str2[1]);
        int longMenRank = int.Parse(str3[1]);

        if ((firstRank < longMenRank && longMenRank < secondRank) || (firstRank > longMenRank && longMenRank > secondRank))
        {
            // Zz is the smaller of the parent's ZhongZhu and this seat's stake. Example: diFen
            // 200, XiaZhu 100 and ZhongZhu 50 give Zz 50, score 150, coins +200, and SetZongZhu
            // receives -50.
            int Zz = 0;
            if ((ctrl.parentScreen as UISheLongMenScreen).ZhongZhu > XiaZhu)
            {
                Zz = XiaZhu;
            }
            else
            {
                Zz = (ctrl.parentScreen as UISheLongMenScreen).ZhongZhu;
            }
            getFen = diFen - Zz;
            Myhuobi += diFen;
            m_Ctrl.txtHuoBi.text = Myhuobi.ToString();
            type = 1;
            (ctrl.parentScreen as UISheLongMenScreen).SetZongZhu(-Zz, Index);
        }
        else
        {
            // Loss example: ranks 3 and 10 with a longMen rank of 12 give type 4. With XiaZhu 100
            // and diFen 200 the score is -300, coins drop by 200 and SetZongZhu receives +200.
            if (firstRank == longMenRank)
            {
                type = 2;
            }
            else if (secondRank == longMenRank)
            {
                type = 3;
            }
            else
            {
                type = 4;
            }
            getFen = -(XiaZhu + diFen);
            Myhuobi -= diFen;
            m_Ctrl.txtHuoBi.text = Myhuobi.ToString();
            (ctrl.parentScreen as UISheLongMenScreen).SetZongZhu(diFen, Index);
        }
        // Scores and coins are settled before the flip starts and the coroutine only displays
        // them, so stopping an earlier flip loses no state.
        if (longMncoroutine != null)
        {
            ctrl.StopCoroutine(longMncoroutine);
        }
        longMncoroutine = ctrl.StartCoroutine(OpenPaiLongMen());
    }

    /// <summary>
    /// The LiangPai faces are filled before branching, so the hand is shown whether the player
    /// plays or folds. It needs as many pais as LiangPai has children. With plays true, _num becomes
    /// diFen and the parent deals; with false, the stake is lost.
    /// </summary>
    public void OnMeCaoZuo(bool plays, int _num = 0)
    {
        for (int i = 0; i < m_Ctrl.LiangPai.childCount; i++)
        {
            string[] str = pais[i].Split("-");
            m_Ctrl.LiangPai.GetChild(i).GetChild(0).GetComponent<Image>().sprite = UITool.GetPaiNum(str[0], str[1]);
            m_Ctrl.LiangPai.GetChild(i).GetChild(0).SetActiveEx(true);
            m_Ctrl.LiangPai.GetChild(i).GetChild(1).GetComponent<Image>().sprite = UITool.GetPaiHua(str[0]);
            m_Ctrl.LiangPai.GetChild(i).GetChild(1).SetActiveEx(true);
            m_Ctrl.LiangPai.GetChild(i).GetComponent<Image>().sprite = UITool.GetPaiDi(str[1]);
        }
        if (plays)
        {
            diFen = _num;
            m_Ctrl.txtKanPai.text = diFen.ToString();
            DelPai();
            if (m_Ctrl.LiangPai)
            {
                m_Ctrl.LiangPai.SetActiveEx(true);
            }
            (ctrl.parentScreen as UISheLongMenScreen).OnMyGetPai();
        }
        else
        {
            getFen = -XiaZhu;
            SetFeng();
            DelPai();
            if (m_Ctrl.LiangPai)
            {
                m_Ctrl.LiangPai.SetActiveEx(true);
            }
            m_Ctrl.txtQi.SetActiveEx(true);
        }
    }
    /// <summary>
    /// Reveals the longMen card on every kanPai child with the same flip as OpenPai. It then draws
    /// the score, notifies the parent and sets the result badge by type.
    /// </summary>
    IEnumerator OpenPaiLongMen()
    {
        yield return new WaitForSeconds(0.8f);
        for (int m = 0; m < m_Ctrl.kanPai.transform.childCount; m++)
        {
            m_Ctrl.kanPai.transform.GetChild(m).DOScaleX(0, 0.5f);
        }
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < m_Ctrl.kanPai.transform.childCount; i++)
        {
            string[] str = longMen.Split("-");
            m_Ctrl.kanPai.transform.GetChild(i).GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = UITool.GetPaiNum(str[0], str[1]);
            m_Ctrl.kanPai.transform.GetChild(i).GetChild(0).SetActiveEx(true);
            m_Ctrl.kanPai.transform.GetChild(i).GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite = UITool.GetPaiHua(str[0]);
            m_Ctrl.kanPai.transform.GetChild(i).GetChild(1).SetActiveEx(true);
            m_Ctrl.kanPai.transform.GetChild(i).GetComponent<UnityEngine.UI.Image>().sprite = UITool.GetPaiDi(str[1]);
        }
        for (int m = 0; m < m_Ctrl.kanPai.transform.childCount; m++)
        {
            // Seat 5 scales back to 0.6 rather than to its full-size entry in sizes.
            if (Index == 5)
            {
                m_Ctrl.kanPai.transform.GetChild(m).DOScaleX(0.6f, 0.5f);
            }
            else
            {
                m_Ctrl.kanPai.transform.GetChild(m).DOScaleX(size.x, 0.5f);
            }
        }
        yield return new WaitForSeconds(0.5f);

        SetFeng();
        yield return new WaitForSeconds(0.5f);
        (ctrl.parentScreen as UISheLongMenScreen).OnChaoZuo(Index);
        // Type 1 gets one badge sprite, and types 2 to 4 get the other.
        m_Ctrl.zongOrno.sprite = type == 1 ? SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_zhongle") : SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_jieguo_meizhong");

        // For the local seat the badge appears only when the result screen invokes its callback.
        // Other seats show it at once.
        if (Index == 5)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISheLongMenJieGuoScreen>(new UISheLongMenJieGuoScreenParameter(type, pais, () =>
            {
                m_Ctrl.zongOrno.SetActiveEx(true);
            }));
        }
        else
        {
            m_Ctrl.zongOrno.SetActiveEx(true);
        }
    }

    /// <summary>
    /// Draws getFen with the sign image on jifen's first child and one digit image per following
    /// child, cloning the first child when there are too few. Example: -250 formats as "-250", so
    /// child 0 takes the minus sprite and children 1 to 3 take 2, 5 and 0.
    /// </summary>
    private void SetFeng()
    {
        string fen = getFen.ToString();
        if (getFen >= 0)
        {
            m_Ctrl.jifen.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_y+");
            m_Ctrl.jifen.GetChild(0).SetActiveEx(true);
            // A non-negative string has no sign character, so digit i goes to child i + 1.
            // Example: 150 fills children 1 to 3.
            for (int i = 0; i < fen.Length; i++)
            {
                if (m_Ctrl.jifen.childCount > i + 1)
                {
                    m_Ctrl.jifen.GetChild(i + 1).GetComponent<UnityEngine.UI.Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_y" + fen[i].ToString());
                    m_Ctrl.jifen.GetChild(i + 1).SetActiveEx(true);
                }
                else
                {
                    // The clone is appended last, so a later call finds it by index instead of
                    // cloning again.
                    var go = UnityEngine.Object.Instantiate(m_Ctrl.jifen.GetChild(0), m_Ctrl.jifen);
                    var im = go.GetComponent<UnityEngine.UI.Image>();
                    im.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_y" + fen[i].ToString());
                    im.SetActiveEx(true);
                }
            }
        }
        else
        {
            m_Ctrl.jifen.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_hjian");
            m_Ctrl.jifen.GetChild(0).SetActiveEx(true);
            // Index 0 of a negative string is '-', which is already drawn as the sign, so digits
            // start at 1 and map to child i.
            for (int i = 1; i < fen.Length; i++)
            {
                if (m_Ctrl.jifen.childCount > i)
                {
                    m_Ctrl.jifen.GetChild(i).GetComponent<UnityEngine.UI.Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_h" + fen[i].ToString());
                    m_Ctrl.jifen.GetChild(i).SetActiveEx(true);
                }
                else
                {
                    var go = UnityEngine.Object.Instantiate(m_Ctrl.jifen.GetChild(0), m_Ctrl.jifen);
                    var im = go.GetComponent<UnityEngine.UI.Image>();
                    im.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shuzi_h" + fen[i].ToString());
                    im.SetActiveEx(true);
                }
            }
        }
    }

    /// <summary>
    /// jishi backs both the OnXianShouJiXu countdown and the OnChaoZuo countdown, so starting one
    /// resets the value the other reads.
    /// </summary>
    int jishi;
    /// <summary>
    /// Starts the 15-tick countdown that calls OnJixu at zero. A running countdown is stopped
    /// first.
    /// </summary>
    public void OnXianShouJiXu()
    {
        if (XianShouDaoJiShiSc != null)
        {
            XianShouDaoJiShiSc.StopScheduler();
        }
        jishi = 15;
        m_Ctrl.daoJiShi.SetActiveEx(true);
        OnDaoJiShiXianShi(jishi);
        XianShouDaoJiShiSc = Scheduler.Get(ctrl, -1, 1, OnXianShouJiXuDaoJiShi).StartScheduler();
    }

    void OnXianShouJiXuDaoJiShi()
    {
        jishi--;
        OnDaoJiShiXianShi(jishi);
        if (jishi <= 0)
        {
            if (XianShouDaoJiShiSc != null)
            {
                XianShouDaoJiShiSc.StopScheduler();
            }
            m_Ctrl.daoJiShi.SetActiveEx(false);
            OnJixu();
        }
    }

    /// <summary>
    /// Shows a number on the two digit images of daoJiShi, with a leading 0 sprite for single
    /// digits. Example: 15 shows 1 and 5, 7 shows 0 and 7, and the final 0 shows 0 and 0.
    /// </summary>
    void OnDaoJiShiXianShi(int _num)
    {
        string jishi = _num.ToString();
        if (jishi.Length == 2)
        {
            m_Ctrl.daoJiShi.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi" + jishi[0].ToString());
            m_Ctrl.daoJiShi.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi" + jishi[1].ToString());
        }
        else
        {
            m_Ctrl.daoJiShi.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi0");
            m_Ctrl.daoJiShi.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_longmen_daojishi" + jishi[0].ToString());
        }
    }

    /// <summary>
    /// Stops every coroutine and scheduler this seat started, so none of them fires into the
    /// destroyed view.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (coroutine != null)
        {
            ctrl.StopCoroutine(coroutine);
        }
        if (longMncoroutine != null)
        {
            ctrl.StopCoroutine(longMncoroutine);
        }
        if (XianShouDaoJiShiSc != null)
        {
            XianShouDaoJiShiSc.StopScheduler();
        }
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        if (caoZuoSc != null)
        {
            caoZuoSc.StopScheduler();
        }
    }
    /// <summary>
    /// scheduler holds the delayed automatic decision and caoZuoSc holds its visible countdown.
    /// </summary>
    Scheduler scheduler;
    Scheduler caoZuoSc;

}
