/*
 * Holds the daily quiz panel's references: the tip, progress, question and correct-count texts,
 * four answer slots, the next and start buttons, the answering, finished and intro views, and the
 * reward item.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIDayQuestionCtrl : UISubCtrlBase {
    public TextMeshProUGUI tips;
    public TextMeshProUGUI txtProgress;
    public TextMeshProUGUI txtContent;
    public UICommonQuestion CommonQuestion1;
    public UICommonQuestion CommonQuestion2;
    public UICommonQuestion CommonQuestion3;
    public UICommonQuestion CommonQuestion4;
    public Button btnNext;
    public TextMeshProUGUI txtError;
    public GameObject answer;
    public GameObject complete;
    public UICommonItemCtrl CommonItem;
    public GameObject notAnswer;
    public Button start;
}
