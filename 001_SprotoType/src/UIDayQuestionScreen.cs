/*
 * Runs the daily quiz from the role's question state: the count done, right answers, current
 * question number and day. QuestionInit shows the reward and sends request -2 when the stored day
 * is not today. It then either sends -1 when the count is 0, shows the finished view, or draws the
 * current question with its answers in random order. A click sends the chosen slot once and locks
 * further clicks until the matching reply marks the answer and shows Next, which redraws from the
 * role data.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using Data;
using SprotoType;
using UnityEngine;

public class UIDayQuestionScreen : SubScreenBase
{
    private UIDayQuestionCtrl m_Ctrl;
    /// <summary>
    /// Question number the last answer was sent for; replies with another number are ignored.
    /// </summary>
    private int questionId;
    private Image okImg;
    private Image noImg;
    private List<UICommonQuestionScreen> all_screen = new List<UICommonQuestionScreen>();
    /// <summary>
    /// True while a click may submit an answer; false from the click until Next redraws the screen.
    /// </summary>
    private bool m_isActivity = true;

    private Role role = Role.Instance;
    private ActivityDefine cfg = Common.m_Configs.GetActivityByID(4);

    public UIDayQuestionScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIDayQuestionCtrl;

        InitEvent();

        InitScreen();
    }

    private void InitEvent()
    {
        MessageRoute.Reg(typeof(Role_EveryDayQuestion.response), QuestionResponse);

        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);

        EventManager.OnQuestion.AddEventListener(OnClickBtn);

        m_Ctrl.btnNext.onClick.AddListener(() =>
        {
            // Next acts only after an answer has been picked, and it sets up the screen again.
            if (!m_isActivity)
                InitScreen();
        });

        m_Ctrl.start.onClick.AddListener(() =>
        {
            m_Ctrl.notAnswer.SetActive(false);
        });
    }

    private void InitScreen()
    {
        m_isActivity = true;

        m_Ctrl.btnNext.SetActiveEx(false);

        QuestionInit();
    }

    private void QuestionInit()
    {
        SetRewardItem();

        QuestionDay();

        m_Ctrl.txtError.text = LanguageUtil.GetLanguageMsgByID(70472, role.roleAttr.questionTimes.rightTimes);

        // The intro view shows only while the count is 1 or less.
        m_Ctrl.notAnswer.SetActive(role.roleAttr.questionTimes.times <= 1);

        // With a count of 0 or less, a -1 request is sent and drawing stops; the redraw comes
        // through RoleInfoResponse.
        if (role.roleAttr.questionTimes.times <= 0)
        {
            ClientSendProtocolMsg.SendRoleEveryDayQuestion(-1);
            return;
        }

        int showNum = QuestionGetMaxNum();

        m_Ctrl.txtProgress.text = LanguageUtil.GetLanguageMsgByID(70884, role.roleAttr.questionTimes.times, showNum);

        if (QuestionEnd())
        {
            m_Ctrl.answer.SetActive(true);
            m_Ctrl.complete.SetActive(false);
            QuestionInfo();
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70746));
        }
    }

    private void SetRewardItem()
    {
        UICommonItemScreen item = new UICommonItemScreen(m_Ctrl.CommonItem);
        ItemDefine item_def = Common.m_Configs.GetItemByID(cfg.reward[0].extraItemId);
        item.UpdateItemByItemDefine(item_def, cfg.reward[0].extraItemNum);
        item.Init();
    }

    private void QuestionDay()
    {
        // Only the day of the month is compared, and a stored day of 0 never triggers. A stored 14
        // with today the 15th sends -2.
        if (Timer.ConvertUnixTimeToDateTime(SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds).Day != role.roleAttr.questionTimes.day && role.roleAttr.questionTimes.day > 0)
        {
            ClientSendProtocolMsg.SendRoleEveryDayQuestion(-2);
        }
    }

    private bool QuestionEnd()
    {
        int maxNum = QuestionGetMaxNum();

        // Returns true while questions remain. A count above the maximum switches to the finished
        // view, so with a maximum of 5 the sixth count ends the quiz.
        if (role.roleAttr.questionTimes.times > maxNum)
        {
            m_Ctrl.answer.SetActive(false);
            m_Ctrl.complete.SetActive(true);
            return false;
        }
        return true;
    }

    private int QuestionGetMaxNum()
    {
        if (cfg == null)
            return 0;

        // Without a positive maxRoleNum in cfg.need the limit is 99999; otherwise the first
        // positive value is used.
        int showNum = 99999;

        foreach (activityrequireInfo info in cfg.need)
        {
            if (info.maxRoleNum > 0)
            {
                showNum = info.maxRoleNum;
                break;
            }
        }

        return showNum;
    }

    private void QuestionInfo()
    {
        AnswerDefine answer = Common.m_Configs.GetAnswerByID((int)role.roleAttr.questionTimes.no);

        // An unknown question number leaves the previous question drawn.
        if (answer == null)
            return;

        m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(answer.title);

        List<int> number = new List<int>();

        for (int i = 0; i < answer.answerInfo.Count; i++)
            number.Add(i);

        // Slot i shows answer number[i], so three answers shuffled to [2, 0, 1] put answer 2 in
        // the first slot. Only four slots exist, so answers past the fourth are not shown.
        number = Common.RandomSortList(number);

        all_screen.Clear();

        for (int i = 0; i < number.Count; i++)
        {
            if (i == 0)
                QuestionPanel(m_Ctrl.CommonQuestion1, answer, i, number);
            else if (i == 1)
                QuestionPanel(m_Ctrl.CommonQuestion2, answer, i, number);
            else if (i == 2)
                QuestionPanel(m_Ctrl.CommonQuestion3, answer, i, number);
            else if (i == 3)
                QuestionPanel(m_Ctrl.CommonQuestion4, answer, i, number);
        }
    }

    private void QuestionPanel(UICommonQuestion ui, AnswerDefine answerDef, int i, List<int> list)
    {
        if (ui != null)
        {
            int txt = 0, img = 0, txtId = 0;
            // A text id takes priority over an image id. txtId carries whichever is used, and both
            // stay 0 when neither is positive.
            if (answerDef.answerInfo[list[i]].txt > 0)
            {
                txt = (int)answerDef.answerInfo[list[i]].txt;
                txtId = (int)answerDef.answerInfo[list[i]].txt;
            }
            else if (answerDef.answerInfo[list[i]].img > 0)
            {
                img = (int)answerDef.answerInfo[list[i]].img;
                txtId = (int)answerDef.answerInfo[list[i]].img;
            }
            UICommonQuestionScreen screen = new UICommonQuestionScreen(ui, new UICommonQuestionParam(txt, img, txtId));
            screen.Init();
            all_screen.Add(screen);
        }
    }

    private void OnClickBtn(int index, Image wrongMark, Image rightMark)
    {
        // Clicks after the first are ignored until InitScreen sets the flag again.
        if (m_isActivity)
        {
            // The server reply decides which mark shows.
            okImg = rightMark;
            noImg = wrongMark;
            m_isActivity = false;
            questionId = (int)role.roleAttr.questionTimes.no;
            ClientSendProtocolMsg.SendRoleEveryDayQuestion(questionId, index);
        }
    }

    private void QuestionResponse(MessageRouteArg arg)
    {
        // Both outcomes pass the reply's result to every slot; only the mark differs.
        if (arg.questionNo == questionId)
        {
            if (arg.questionRight)
            {
                okImg.SetActiveEx(true);

                if (all_screen != null)
                {
                    foreach(UICommonQuestionScreen screen in all_screen)
                    {
                        screen.OnIsOK(arg.questionResult);
                    }
                }
            }
            else
            {
                noImg.SetActiveEx(true);

                if (all_screen != null)
                {
                    foreach (UICommonQuestionScreen screen in all_screen)
                    {
                        screen.OnIsOK(arg.questionResult);
                    }
                }
            }

            m_Ctrl.btnNext.SetActiveEx(true);
        }
    }

    private void RoleInfoResponse(MessageRouteArg arg)
    {
        // Role updates are skipped while the panel is hidden, for other roles, and while an answer
        // is pending or shown, so the current result stays until Next.
        if (!m_Ctrl.gameObject.activeSelf || arg == null || !arg.isMainRole)
            return;
        if (!m_isActivity)
            return;
        if (arg.rid != Role.curLoginRid)
            return;

        QuestionInit();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        MessageRoute.UnReg(typeof(Role_EveryDayQuestion.response), QuestionResponse);

        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);

        EventManager.OnQuestion.RemoveListener(OnClickBtn);
    }
}
