/*
 * Opens the quick chat screen, tagged "HaoYou" and anchored at trans, when btnBiaoQing is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UINewMailHaoYouCtrl_yh : MonoBehaviour
{
    public Button btnBiaoQing;
    public Transform trans;

    private void Awake()
    {
        btnBiaoQing.onClick.RemoveAllListeners();
        btnBiaoQing.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChatEasyScreen>(new UIChatEasyScreenParameter(trans, "HaoYou"));
        });
        
    }
}
