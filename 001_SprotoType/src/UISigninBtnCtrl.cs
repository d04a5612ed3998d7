/*
 * Chest button that forwards clicks to onValueChanged only while the chest is unclaimed, and shows
 * imgNot or imgOk to match the claimed state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class UISigninBtnCtrl : MonoBehaviour
{
    public Image imgNot;
    public Image imgOk;

    public UnityEvent onValueChanged;

    private Button btn;
    private bool unclaimed;

    private void Awake()
    {
        btn = GetComponent<Button>();
        if (btn == null)
        {
            btn = gameObject.AddComponent<Button>();
        }
        // Clears listeners set in the prefab so the gated forwarder is the only one. Until SetBool
        // runs, unclaimed is false and clicks do nothing.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            if (unclaimed)
            {
                onValueChanged?.Invoke();
            }
        });
    }

    public void SetBool(bool received)
    {
        // A click goes through only while the chest is unclaimed.
        unclaimed = !received;
        imgNot.SetActiveEx(!received);
        imgOk.SetActiveEx(received);
    }
}
