/*
 * Shows one answer choice of a question as text or a pet image, styled through TMPConfig by a mode
 * index. A click marks this choice with the ERROR style and broadcasts its index with two marker
 * sprites. OnIsOK then switches to the Right style and shows sprs[2] when the given answer equals
 * this choice's index.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UICommonQuestion : UISubCtrlBase
{
    public TextMeshProUGUI txtContent;
    public Image imgBg;
    public Image icon;
    public Button btn;

    public List<ETextOutLine> outLines;
    public List<ETextColor> textColor;
    public List<Image> sprs;
}

public class UICommonQuestionParam : ScreenParameter
{
    public long content;
    public long imgId;
    public long index;

    public UICommonQuestionParam(long _content, long _imgId ,long _index)
    {
        content = _content;
        imgId = _imgId;
        index = _index;
    }
}

public class UICommonQuestionScreen : SubScreenBase
{
    private UICommonQuestion m_Ctrl;
    private UICommonQuestionParam m_Param;
    
    public UICommonQuestionScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UICommonQuestion) ctrl;
        m_Param = (UICommonQuestionParam) param;
        // Unity's null check skips missing entries, and both markers start hidden.
        if (m_Ctrl.sprs[1])
            m_Ctrl.sprs[1].gameObject.SetActive(false);
        if (m_Ctrl.sprs[2])
            m_Ctrl.sprs[2].gameObject.SetActive(false);
        m_Ctrl.icon.gameObject.SetActive(false);
        m_Ctrl.txtContent.gameObject.SetActive(false);
        
        // Text takes priority: an image appears only when content is 0 or less and imgId is
        // positive. When both are non-positive, the choice shows neither.
        if (m_Param.content > 0)
        {
            m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(m_Param.content);
            m_Ctrl.txtContent.gameObject.SetActive(true);
        }else if (m_Param.imgId > 0)
        {
            m_Ctrl.icon.sprite = UITool.GetPetStaticImage(m_Param.imgId);
            m_Ctrl.icon.gameObject.SetActive(true);
            UITool.SetImageSize(m_Ctrl.icon,EImageSizeType.MatchWidthAdaptive,new Vector2(120f,180f));
        }
        UpdateScreen(EUICommonQuestionMode.Nomarl);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void UpdateScreen(EUICommonQuestionMode mode)
    {
        TMPConfig tmpConfig = m_Ctrl.txtContent.GetComponent<TMPConfig>();
        // The mode value indexes outLines and textColor, so both lists need an entry at each
        // mode's position.
        tmpConfig.outLine = m_Ctrl.outLines[(int) mode];
        tmpConfig.textColor = m_Ctrl.textColor[(int) mode];
        tmpConfig.NewApp();
    }

    public void OnIsOK(long answer)
    {
        if (m_Param.index == answer)
        {
            m_Ctrl.sprs[2].gameObject.SetActive(true);
            UpdateScreen(EUICommonQuestionMode.Right);
        }
    }
    
    private void OnClick()
    {
        UpdateScreen(EUICommonQuestionMode.ERROR);
        // The ERROR style is applied before the broadcast, so a matching OnIsOK call that follows
        // replaces it with Right; for example, index 2 with answer 2.
        EventManager.OnQuestion.BroadcastMessage((int)m_Param.index,m_Ctrl.sprs[1],m_Ctrl.sprs[2]);
    }

}
