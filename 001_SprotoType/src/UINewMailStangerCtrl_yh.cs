/*
 * When its button is clicked, opens the quick chat screen at trans with the "Stanger" tag, after
 * clearing any earlier runtime listeners on that button.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINewMailStangerCtrl_yh : MonoBehaviour
{
    public Button btnBiaoQing;
    public Transform trans;
        private void Awake()
        {
            btnBiaoQing.onClick.RemoveAllListeners();
            btnBiaoQing.onClick.AddListener(() =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIChatEasyScreen>(new UIChatEasyScreenParameter(trans,"Stanger"));
            });
        }



    }
