using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
/// <summary>
/// Milestone chest button. A click fires onValueChanged only while the chest is unclaimed.
/// </summary>
public class UISigninBtnCtrl : MonoBehaviour
{
    public Image imgNot;
    public Image imgOk;

    public UnityEvent onValueChanged;

    private Button btn;
    private bool b;

    private void Awake()
    {
        btn = GetComponent<Button>();
        // A Button is added when the object lacks one, so clicks always reach the listener.
        if (btn == null)
        {
            btn = gameObject.AddComponent<Button>();
        }
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            if (b)
            {
                onValueChanged?.Invoke();
            }
        });
    }

    public void SetBool(bool _b)
    {
        // b is inverted: true means unclaimed, which is the only state where a click goes through.
        b = !_b;
        imgNot.SetActiveEx(!_b);
        imgOk.SetActiveEx(_b);
    }
}
