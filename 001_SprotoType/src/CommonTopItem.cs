/*
 * Wires the button so a click opens UILookPHBTimeScreen, passing the texts of the linked item's
 * first and third symbols as its parameters.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CommonTopItem : MonoBehaviour
{
    public Button btn;
    public CreateFamilyItemCtrl itemCtrl;

    void Awake()
    {
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UILookPHBTimeScreen>(
                new UILookPHBTimeScreenParameter(itemCtrl.symbols[0].text, itemCtrl.symbols[2].text),
            true);
        });
    }
}
