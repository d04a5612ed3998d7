/*
 * A stepper variant in which Num is a fixed base value and the buttons and popup adjust a separate
 * bonus, AddNum. The buttons move AddNum by one within minNum to MAX. The popup result arrives
 * through OnInputNumber, and only a stepper with isClick set accepts it, using the same
 * sibling-clearing scheme in roleShowCtrl. onValueChange carries AddNum, not Num. Setting Num only
 * redraws the text.
 */
using Data;
using Framework;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ValueNewAddSub : MonoBehaviour
{
    public class ValueAddSubEvent : UnityEngine.Events.UnityEvent<int> { }
    public Button btnAdd;
    public Button btnSub;
    public TMPro.TextMeshProUGUI txtNum;
    public Button input;
    public GameObject pos;
    public UIRoleNewBaseQLDCtrl roleShowCtrl;
    public ValueAddSubEvent onValueChange = new ValueAddSubEvent();
    private int max = 9999;
    public int MAX { get => max; set => max = value; }
    public int minNum { get; set; }
    private bool isClick = false;
    private int num;
    public int Num
    {
        get { return num; }
        set
        {
            if (num != value)
            {
                num = value;
                SetText();
            }
        }
    }
    private int _addNum = 0;
    public int AddNum
    {
        get { return _addNum; }
        // A change raises onValueChange here. So a button press that changes AddNum notifies
        // twice, and a press at a limit notifies once.
        set
        {
            if (_addNum != value)
            {
                _addNum = value;
                SetText();
                onValueChange?.Invoke(_addNum);
            }
        }
    }
    public void Awake()
    {
        UGUIClickEventer.Get(btnAdd.gameObject).onClick += OnClickAdd;
        UGUIClickEventer.Get(btnAdd.gameObject).onLongDown += OnClickAdd;

        UGUIClickEventer.Get(btnSub.gameObject).onClick += OnClickSub;
        UGUIClickEventer.Get(btnSub.gameObject).onLongDown += OnClickSub;
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        if (input != null)
        {
            input.onClick.AddListener(() => {
                if (roleShowCtrl != null)
                {
                    roleShowCtrl.valueVitality.SetClick(false);
                    roleShowCtrl.valueStrength.SetClick(false);
                    roleShowCtrl.valueStamina.SetClick(false);
                    roleShowCtrl.valueSpeed.SetClick(false);
                }
                SetClick(true);
                SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(true));
            });
        }
        // num already starts at 0, so this assignment changes nothing and SetText is called
        // explicitly.
        Num = 0;
        SetText();
    }
    public void OnClickAdd(UnityEngine.EventSystems.PointerEventData pointerEventData)
    {
        // Checking before incrementing keeps AddNum from ever exceeding MAX through the buttons.
        // Likewise, sub never takes it below minNum.
        if(AddNum < MAX)
        {
            AddNum++;
        }
        SetText();
        onValueChange?.Invoke(AddNum);
    }
    public void OnClickSub(UnityEngine.EventSystems.PointerEventData pointerEventData)
    {
        if (AddNum > minNum)
        {
            AddNum--;
        }
        SetText();
        onValueChange?.Invoke(AddNum);
    }
    public void OnInputNumber(long _num)
    {
        if (isClick)
        {
            if (_num > MAX)
            {
                _num = MAX;
            }
            if (_num < minNum)
            {
                _num = minNum;
            }
            // This makes the popup notify once. The setter fires when the value changes, and the
            // branch below fires when it doesn't. For example, AddNum 5 with input 5 fires only
            // through the branch.
            int oldAddNum = AddNum;
            AddNum = (int)_num;
            SetText();
            if (AddNum == oldAddNum)
            {
                onValueChange?.Invoke(AddNum);
            }
        }
    }
    public void SetClick(bool clicked)
    {
        isClick = clicked;
    }
    /// <summary>
    /// With num 10 and AddNum 3, this shows "10+3" with the bonus in yellow through a TextMeshPro
    /// color tag. With AddNum 0 it shows just "10".
    /// </summary>
    void SetText()
    {
        if(AddNum != 0)
        {
            txtNum.text = string.Format("{0}+<color=#FFDD00>{1}</color>", num, AddNum);
        }
        else
        {
            txtNum.text = num.ToString();
        }
    }
    void OnDestroy()
    {
        // Unsubscribes from the global event so a destroyed stepper stops receiving popup numbers.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }
}
