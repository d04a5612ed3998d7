/*
 * Drives one seat at a five-card table: Updata seats a player, OnTouZhu takes the stake, SetPai
 * receives "suit-rank" card strings and scores them, and OnZhankai, OnLiangpai and ShowJIeSuanNum
 * reveal the cards and the result. SetPai stores the cards in pais and sets niu, BeiShu and
 * ZuiDapaiMian. OpenPai and OnLiangpai read pais later, so SetPai has to run before them. OnResult
 * writes the hand's label into txtNiu as a side effect, and OnLiangpai copies that label onto the
 * shown hand. Ready, stake and reveal events go back to the parent UINiuNiuScreen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using System.Collections;

public class UINiuNiuPlayerScreen : SubScreenBase
{
    private UINiuNiuPlayerCtrl m_Ctrl;
    public Transform FaPai { get { return m_Ctrl.pai; } }
    public bool Fangzhu;
    public bool player;
    /// <summary>
    /// Scale per seat index, read through size. Seat 5, which Updata marks as the local player,
    /// uses full scale; every other seat uses 0.57.
    /// </summary>
    private List<Vector2> sizes = new List<Vector2>() { new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f), new Vector2(1f, 1f), new Vector2(0.57f, 0.57f), new Vector2(0.57f, 0.57f) };
    /// <summary>
    /// Seat index set by Updata. It picks the entry in sizes and is passed to the parent with each
    /// stake.
    /// </summary>
    private int index;
    public Vector2 size { get { return sizes[index]; } }
    /// <summary>
    /// Card strings of the form "suit-rank", split on "-" wherever they are read. SetPai replaces
    /// the whole list.
    /// </summary>
    private List<string> pais = new List<string>();
    public bool zhunBei = false;
    public bool isMe;
    Coroutine coroutine;
    public int Myhuobi;
    /// <summary>
    /// Highest card, stored as rank * 100 + suit code, so rank decides first and suit breaks ties.
    /// Set by SetPai.
    /// </summary>
    public int ZuiDapaiMian;
    /// <summary>
    /// Hand code from OnResult: 13 for 炸弹, 12 for 五小, 11 for 五花, 10 for 牛牛, 1 to 9 for points, and
    /// 0 for 乌龙.
    /// </summary>
    public int niu;
    /// <summary>
    /// Stake count from OnTouZhu. ShowJIeSuanNum subtracts it from the payout.
    /// </summary>
    public int XiaZhu;
    /// <summary>
    /// Multiplier derived from niu in SetPai, ranging from 1 to 7.
    /// </summary>
    public int BeiShu;
    public UINiuNiuPlayerScreen (UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        // Casts the generic controller once; every other method reaches its widgets through
        // m_Ctrl.
        m_Ctrl = ctrl as UINiuNiuPlayerCtrl;
        InitScreen();
    }

    /// <summary>
    /// Resets the seat to empty. OnZhunBei(false) sets the waiting text without notifying the
    /// parent. liangPai is null-checked, unlike the other widgets.
    /// </summary>
    public void InitScreen()
    {
        OnZhunBei(false);
        m_Ctrl.imgIcon.SetActiveEx(false);
        m_Ctrl.txtName.text = "";
        m_Ctrl.Fangzhu.SetActive(false);
        m_Ctrl.txtHuobi.text = "";
        m_Ctrl.imgNiu.SetActiveEx(false);
        m_Ctrl.txtJiFen.SetActiveEx(false);
        m_Ctrl.txtHuoDe.SetActiveEx(false);
        if (m_Ctrl.liangPai != null) { 
            m_Ctrl.liangPai.SetActiveEx(false);
        }

    }

    /// <summary>
    /// Clears the round between hands. It destroys the dealt card objects under pai and hides the
    /// result widgets, but keeps the name, icon and balance.
    /// </summary>
    public void OnJieSuan()
    {
        OnZhunBei(false);
        m_Ctrl.txtJiFen.SetActiveEx(false);
        m_Ctrl.txtHuoDe.SetActiveEx(false);
        m_Ctrl.pai.DelChildren();
        m_Ctrl.imgNiu.SetActiveEx(false);
        if (m_Ctrl.liangPai != null)
        {
            m_Ctrl.liangPai.SetActiveEx(false);
        }
    }

    /// <summary>
    /// Seats a player. Index 5 marks the local player, which makes OnZhankai run the flip animation
    /// and OnLiangpai use the liangPai panel. player is set so that OnLiangpai acts on this seat.
    /// </summary>
    public void Updata(int _index, int huobi, int headid, string name)
    {
        index = _index;
        if (_index == 5)
        {
            isMe = true;
        }
        player = true;
        Myhuobi = huobi;

        m_Ctrl.txtHuobi.text = Myhuobi.ToString();
        m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(headid);
        m_Ctrl.imgIcon.SetActiveEx(true);
        m_Ctrl.txtName.text = name;
    }

    /// <summary>
    /// Adds a signed amount to the balance and refreshes its label.
    /// </summary>
    public void AddHuobi(int huobi)
    {
        Myhuobi += huobi;
        m_Ctrl.txtHuobi.text = Myhuobi.ToString();
    }

    /// <summary>
    /// Shows the net result, huobi minus the stake. Example: huobi 30 with XiaZhu 10 shows a yellow
    /// "+20" along with txtJiFen. huobi 10 gives 0, which takes the red branch with no plus sign
    /// and hides txtJiFen.
    /// </summary>
    public void ShowJIeSuanNum(int huobi)
    {
        int fen = huobi - XiaZhu;
        if (fen > 0)
        {
            m_Ctrl.txtJiFen.SetActiveEx(true);
            m_Ctrl.txtHuoDe.text = string.Format("<color=#fff000>+{0}</color>", fen);
            m_Ctrl.txtHuoDe.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.txtJiFen.SetActiveEx(false);
            m_Ctrl.txtHuoDe.text = string.Format("<color=#ff0000>{0}</color>", fen);
            m_Ctrl.txtHuoDe.SetActiveEx(true);
        }
    }

    public void OnZhankai()
    {
        // Free width left after one card of 138 × scale. Five cards step freeWidth/4 from -freeWidth/2 to
        // +freeWidth/2, so they sit centred. Example: width 400 at scale 0.57 gives freeWidth 321.34, start
        // -160.67, step 80.335.
        float freeWidth = m_Ctrl.pai.rectTransform().sizeDelta.x - size.x * 138;
        float start = -freeWidth / 2;
        float add = freeWidth / 4;
        for (int i = 0; i < m_Ctrl.pai.childCount; i++)
        {
            // Each card slides along X only to its slot, over half a second.
            m_Ctrl.pai.GetChild(i).DOLocalMoveX(start + add * i, 0.5f);
        }


        // Stops any running flip first, so two OpenPai coroutines never act on the same cards.
        if (coroutine != null)
        {
            ctrl.StopCoroutine(coroutine);
        }
        // Only the local player's cards flip face up here; other seats reveal theirs in
        // OnLiangpai.
        if (isMe)
        {
            coroutine = ctrl.StartCoroutine(OpenPai());
        }
    }

    /// <summary>
    /// Stores the cards and scores them. Each "x-n" string becomes n*100 + suit, with a to d mapped
    /// to 1 to 4 and any other letter to 0; for example, "b-12" gives 1202. After sorting, list[4]
    /// is the highest card, so at least five cards are needed.
    /// </summary>
    public void SetPai(List<string> _pais)
    {
        pais = _pais;
        List<int> list = new List<int>();
        for (int i = 0; i < pais.Count; i++)
        {
            string[] strs = pais[i].Split("-");
            int suit = 0;
            switch (strs[0])
            {
                case "a":
                    suit = 1;
                    break;
                case "b":
                    suit = 2;
                    break;
                case "c":
                    suit = 3;
                    break;
                case "d":
                    suit = 4;
                    break;
            }
            // int.Parse throws if the part after "-" is not a number.
            int res = int.Parse(strs[1]);
            list.Add(res * 100 + suit);
        }
        list.Sort();

        ZuiDapaiMian = list[4];

        // OnResult also writes the hand's label into txtNiu.
        niu = OnResult();
        // Multiplier table: 13 gives 7, 12 gives 6, 11 gives 5, 10 gives 4, 9 gives 3, 8 gives 2,
        // and anything lower, including 0, gives 1.
        if (niu == 13)
        {
            BeiShu = 7;
        }
        else if (niu == 12)
        {
            BeiShu = 6;
        }
        else if (niu == 11)
        {
            BeiShu = 5;
        }
        else if (niu == 10)
        {
            BeiShu = 4;
        }
        else if (niu == 9)
        {
            BeiShu = 3;
        }
        else if (niu == 8)
        {
            BeiShu = 2;
        }
        else
        {
            BeiShu = 1;
        }


    }

    /// <summary>
    /// Flip animation. After 0.8 s each card is squeezed to zero width over 0.5 s. While the cards
    /// are invisible, their rank, suit and background sprites are swapped from pais. They then
    /// widen back over 0.5 s, after which the badge appears and the parent is told through
    /// ShowOpenPai. pais needs at least as many entries as pai has children.
    /// </summary>
    private IEnumerator OpenPai()
    {
        yield return new WaitForSeconds(0.8f);
        for (int i = 0; i < m_Ctrl.pai.childCount; i++)
        {
            m_Ctrl.pai.GetChild(i).DOScaleX(0, 0.5f);
        }
        yield return new WaitForSeconds(0.5f);

        for (int i = 0; i < m_Ctrl.pai.childCount; i++)
        {
            string[] strs = pais[i].Split("-");
            m_Ctrl.pai.GetChild(i).GetChild(0).GetComponent<Image>().sprite = UITool.GetPaiNum(strs[0], strs[1]);
            m_Ctrl.pai.GetChild(i).GetChild(0).SetActiveEx(true);
            m_Ctrl.pai.GetChild(i).GetChild(1).GetComponent<Image>().sprite = UITool.GetPaiHua(strs[0]);
            m_Ctrl.pai.GetChild(i).GetChild(1).SetActiveEx(true);
            m_Ctrl.pai.GetChild(i).GetComponent<Image>().sprite = UITool.GetPaiDi(strs[1]);
        }
        for (int i = 0; i < m_Ctrl.pai.childCount; i++)
        {
            m_Ctrl.pai.GetChild(i).DOScaleX(1, 0.5f);
        }
        yield return new WaitForSeconds(0.5f);
        m_Ctrl.imgNiu.SetActiveEx(true);
        (ctrl.parentScreen as UINiuNiuScreen).ShowOpenPai();
    }

    /// <summary>
    /// Scores pais, returns the niu code and sets txtNiu. Ranks are sorted ascending, and any rank
    /// of 10 or more counts as 10 points, so the cards below 10 come first in realNum. The checks
    /// run in a fixed order: 炸弹, 五花, 五小, then the point hands. A hand that matches more than one
    /// gets the first match.
    /// </summary>
    int OnResult()
    {
        string[] s1 = pais[0].Split("-");
        string[] s2 = pais[1].Split("-");
        string[] s3 = pais[2].Split("-");
        string[] s4 = pais[3].Split("-");
        string[] s5 = pais[4].Split("-");

        int rank1 = int.Parse(s1[1]);
        int rank2 = int.Parse(s2[1]);
        int rank3 = int.Parse(s3[1]);
        int rank4 = int.Parse(s4[1]);
        int rank5 = int.Parse(s5[1]);


        List<int> list = new List<int> { rank1, rank2, rank3, rank4, rank5 };
        List<int> realNum = new List<int>();

        list.Sort();

        int tenCount = 0;
        int pointTotal = 0;

        // In the sorted ranks, four equal cards must sit at positions 0–3 or 1–4.
        if ((list[0] == list[1] && list[2] == list[3] && (list[0] == list[3])) || (list[1] == list[2] && list[3] == list[4] && list[1] == list[4]))
        {
            m_Ctrl.txtNiu.text = "炸弹";
            return 13;
        }

        foreach (var item in list)
        {
            if (item >= 10)
            {
                tenCount++;
                pointTotal += 10;
                realNum.Add(10);
            }
            else
            {
                pointTotal += item;
                realNum.Add(item);
            }
        }
        // list is sorted, so list[0] > 10 means every rank is above 10.
        if (list[0] > 10)
        {
            m_Ctrl.txtNiu.text = "五花";
            return 11;
        }
        // Total points of 10 or less, with each card counted at most 10.
        if (pointTotal <= 10)
        {
            m_Ctrl.txtNiu.text = "五小";
            return 12;
        }
        // Four cards count as 10, so realNum[0] holds the single low card and its value is the
        // score. For example, 4,10,10,10,10 returns 4.
        if (tenCount == 4)
        {
            
            var numStr = StringUtil.NumberToChinese(realNum[0]);
            m_Ctrl.txtNiu.text = "牛" + numStr;

            return realNum[0];

        }
        // The three tens form the group of three, and the two low cards at positions 0 and 1 give
        // the points. For example, 3 and 7 with three tens sum to 10, 10 % 10 is 0, so the result
        // is 牛牛 and 10.
        if (tenCount == 3)
        {
            int points = (realNum[0] + realNum[1]) % 10;
            if (points == 0)
            {
                m_Ctrl.txtNiu.text = "牛牛";
                return 10;
            }
            else
            {
                var numStr = StringUtil.NumberToChinese(points);
                m_Ctrl.txtNiu.text = "牛" + numStr;
                return points;
            }
        }
        else
        {
            // Tries each pair in index order. If the other three cards sum to a multiple of 10,
            // the pair's sum mod 10 is the score, and the first matching pair wins. Example:
            // 2,3,5,7,10 totals 27. Pair 2,3 leaves 22; pair 2,5 leaves 20, so the result is 7.
            for (int i = 0; i < 4; i++)
            {
                for (int j = i + 1; j < 5; j++)
                {
                    if ((pointTotal - (realNum[i] + realNum[j])) % 10 == 0)
                    {
                        int points = (realNum[i] + realNum[j]) % 10;
                        if (points == 0)
                        {
                            m_Ctrl.txtNiu.text = "牛牛";
                            return 10;
                        }
                        else
                        {
                            var numStr = StringUtil.NumberToChinese(points);
                            m_Ctrl.txtNiu.text = "牛" + numStr;
                            return points;
                        }
                    }
                }
            }

            if (tenCount == 1)
            {
                for (int i = 0; i < 5; i++)
                {
                    // % binds before the subtractions, so this compares pointTotal - 10 with realNum[i]
                    // % 10.
                    if (pointTotal - 10 - realNum[i] % 10 == 0)
                    {
                        var res = (pointTotal - 10) % 10;
                        if (res == 0)
                        {
                            m_Ctrl.txtNiu.text = "牛牛";
                            return 10;
                        }

                        else
                        {
                            var numStr = StringUtil.NumberToChinese(res);
                            m_Ctrl.txtNiu.text = "牛" + numStr;
                            return res;
                        }

                    }
                }

                // No qualifying split was found with one ten.
                m_Ctrl.txtNiu.text = "乌龙";
                return 0;

            }
            else
            {
                // Reached only with zero or two tens. Pairs are searched among the first 5 - tenCount
                // entries, the cards below 10. The k loop returns on its first pass.
                for (int i = 0; i < 4 - tenCount; i++)
                {
                    for (int j = i + 1; j < 5 - tenCount; j++)
                    {
                        if (realNum[i] + realNum[j] == 10)
                        {
                            for (int k = 0; k < tenCount; k++)
                            {
                                pointTotal -= 10;
                                Debug.Log("第三种情况");
                                int points = pointTotal % 10;
                                if (points == 0)
                                {
                                    m_Ctrl.txtNiu.text = "牛牛";
                                    return 10;
                                }
                                else
                                {
                                    var numStr = StringUtil.NumberToChinese(points);
                                    m_Ctrl.txtNiu.text = "牛" + numStr;
                                    return points;
                                }

                            }
                        }
                    }
                }
                m_Ctrl.txtNiu.text = "乌龙";
                return 0;

            }
        }
    }

    /// <summary>
    /// Reveals the hand at showdown, for seated players only. For the local seat, the dealt cards
    /// are destroyed and the faces are drawn on the liangPai panel, filling every child except the
    /// last; the label is copied to the panel's text. Other seats show their faces on the dealt
    /// cards in place.
    /// </summary>
    public void OnLiangpai()
    {
        if (player)
        {
            if (isMe)
            {
                m_Ctrl.pai.DelChildren();
                m_Ctrl.imgNiu.SetActiveEx(false);
                for (int i = 0; i < m_Ctrl.liangPai.childCount-1; i++)
                {
                    string[] strs = pais[i].Split("-");
                    m_Ctrl.liangPai.GetChild(i).GetChild(0).GetComponent<Image>().sprite = UITool.GetPaiNum(strs[0], strs[1]);
                    m_Ctrl.liangPai.GetChild(i).GetChild(0).SetActiveEx(true);
                    m_Ctrl.liangPai.GetChild(i).GetChild(1).GetComponent<Image>().sprite = UITool.GetPaiHua(strs[0]);
                    m_Ctrl.liangPai.GetChild(i).GetChild(1).SetActiveEx(true);
                    m_Ctrl.liangPai.GetChild(i).GetComponent<Image>().sprite = UITool.GetPaiDi(strs[1]);
                }
                // Uses the text OnResult left in txtNiu, so SetPai must have run first.
                m_Ctrl.liangPai.GetComponentInChildren<TextMeshProUGUI>().text = m_Ctrl.txtNiu.text;
                m_Ctrl.liangPai.SetActiveEx(true);
            }
            else
            {
                for (int i = 0; i < m_Ctrl.pai.childCount; i++)
                {
                    string[] strs = pais[i].Split("-");
                    m_Ctrl.pai.GetChild(i).GetChild(0).GetComponent<Image>().sprite = UITool.GetPaiNum(strs[0], strs[1]);
                    m_Ctrl.pai.GetChild(i).GetChild(0).SetActiveEx(true);
                    m_Ctrl.pai.GetChild(i).GetChild(1).GetComponent<Image>().sprite = UITool.GetPaiHua(strs[0]);
                    m_Ctrl.pai.GetChild(i).GetChild(1).SetActiveEx(true);
                    m_Ctrl.pai.GetChild(i).GetComponent<Image>().sprite = UITool.GetPaiDi(strs[1]);
                }
                m_Ctrl.imgNiu.SetActiveEx(true);
            }

        }
    }

    /// <summary>
    /// Only a true value notifies the parent, so the resets in InitScreen and OnJieSuan stay
    /// silent.
    /// </summary>
    public void OnZhunBei(bool ready)
    {
        zhunBei = ready;
        if (ready)
        {
            m_Ctrl.txtZunbei.text = "已准备";
            (ctrl.parentScreen as UINiuNiuScreen).OnPlayerZunBei();
        }
        else
        {
            m_Ctrl.txtZunbei.text = "等待准备";
        }
    }

    /// <summary>
    /// Takes a stake. The balance drops by six times num, and the parent receives that full amount
    /// along with this seat's index. For example, num 3 deducts 18.
    /// </summary>
    public void OnTouZhu(int num)
    {
        XiaZhu = num;
        m_Ctrl.txtZunbei.text = "已投注" + num;
        Myhuobi -= num * 6;
        m_Ctrl.txtHuobi.text = Myhuobi.ToString();
        (ctrl.parentScreen as UINiuNiuScreen).OnPlayerTouzhu(num * 6, index);
    }

    /// <summary>
    /// Stops any running flip so it does not keep running after the screen is destroyed.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();

        if (coroutine!=null)
        {
            ctrl.StopCoroutine(coroutine);
        }
    }
}
