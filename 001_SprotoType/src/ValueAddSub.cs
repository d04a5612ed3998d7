/*
 * A number stepper widget. Its add and sub buttons change the value by one on a click or a long
 * press, clamped to the range minNum to MAX. Its input button opens a number popup, and the result
 * comes back through the global OnInputNumber event. Only a stepper whose isClick flag is set
 * accepts that result. The input button clears the flag on the four sibling steppers in
 * roleShowCtrl before setting its own, so one stepper receives the number. Every accepted change
 * updates txtNum and raises onValueChange.
 */
using Data;
using Framework;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class ValueAddSub : MonoBehaviour
    {
    public class ValueAddSubEvent : UnityEngine.Events.UnityEvent<int>{}
    public TMPro.TextMeshProUGUI txtName;
    public Button btnAdd;
    public Button btnSub;
    public TMPro.TextMeshProUGUI txtNum;
    public Button input;
    public GameObject pos;
    public UIRoleShowBaseCtrl roleShowCtrl;
    public ValueAddSubEvent onValueChange = new ValueAddSubEvent();
    private int max = 9999;
    /// <summary>
    /// MAX defaults to 9999 and minNum to 0.
    /// </summary>
    public int MAX { get => max; set => max = value; }
    public int minNum { get; set; }
    private bool isClick = false;
    private int num;
    /// <summary>
    /// The setter only redraws and notifies when the value differs. Awake's Num = 0 therefore does
    /// nothing at start, which is why the next line writes the text directly.
    /// </summary>
    public int Num
    {
        get { return num; }
        set
        {
            if (num != value)
            {
                num = value;
                txtNum.text = num.ToString();
                onValueChange?.Invoke(num);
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
            input.onClick.AddListener(()=> {
                if(roleShowCtrl!=null)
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
        Num = 0;
        txtNum.text = num.ToString();
    }
    public void OnClickAdd(UnityEngine.EventSystems.PointerEventData pointerEventData)
    {
        // The value is incremented, then clamped. At 9999 with MAX 9999 it stays 9999, but
        // onValueChange still fires.
        num = Mathf.Clamp(++num, minNum, MAX);
        txtNum.text = num.ToString();
        onValueChange?.Invoke(num);
    }
    public void OnClickSub(UnityEngine.EventSystems.PointerEventData pointerEventData)
    {
        num = Mathf.Clamp(--num, minNum, MAX);
        txtNum.text = num.ToString();
        onValueChange?.Invoke(num);
    }
    /// <summary>
    /// Clamping the long before the cast keeps it inside the int range. For example, 50000 becomes
    /// 9999. isClick is not cleared here.
    /// </summary>
    public void OnInputNumber(long _num)
    { 
        if(isClick)
        {
            if (_num > MAX)
            {
                _num = MAX;
            }
            else if (_num < minNum)
            {
                _num = minNum;
            }
            num = (int)_num;
            txtNum.text = num.ToString();
            onValueChange?.Invoke(num);
        }
    }
    public void SetClick(bool clicked)
    {
        isClick = clicked;
    }
    void OnDestroy()
    {
        // Unsubscribes from the global event so a destroyed stepper stops receiving popup numbers.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }
}
