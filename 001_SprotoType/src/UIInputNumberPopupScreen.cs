/*
 * Runs a numeric keypad popup. Each digit button adds a digit to a stack of at most 10 digits, and
 * the back button removes the newest one. After either change the rebuilt number is shown in
 * txtNum and broadcast through EventManager.OnInputNumber. The enter button only closes the popup,
 * so listeners keep whatever value was broadcast last. OnLoadSuccessed must run before OnInit,
 * because only it assigns m_Ctrl, which OnInit reads to wire the buttons.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class UIInputNumberPopupScreen : ScreenBase
{
    UIInputNumberPopupCtrl m_Ctrl;

    public UIInputNumberPopupScreen(ScreenParameter parameter) : base("UIInputNumberPopup", parameter)
    {

    }

    /// <summary>
    /// Holds the entered digits with the newest on top. The 10-digit cap applied in OnInit keeps
    /// the joined number within long range.
    /// </summary>
    System.Collections.Generic.Stack<int> input =  new System.Collections.Generic.Stack<int>();

    protected override void OnInit()
    {
        base.OnInit();

        for (int i = 0; i < m_Ctrl.btnList.Count; i++)
        {
            // Copies the loop variable so each listener pushes its own button's position. The
            // digit entered is that position in btnList, so the list order decides which button
            // means which digit.
            int index = i;

            m_Ctrl.btnList[i].onClick.AddListener(
            () => {
                // Presses past the tenth digit are ignored and broadcast nothing.
                if (input.Count < 10)
                {
                    input.Push(index);

                    EventManager.OnInputNumber.BroadcastMessage(GetInputValue());
                }

            });
        }

        m_Ctrl.btnEnter.onClick.AddListener(OnClickEnter);

        m_Ctrl.btnEsc.onClick.AddListener(OnClickEsc);
    }

   protected  override void  OnLoadSuccessed()
   {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIInputNumberPopupCtrl;

        OnHuanPi();
   }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "img_qiehuan_xiala");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "img_jisuanqi_kuang");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_67");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_69");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"), "btn_68");
    }

    void OnClickEnter()
    {
        CloseSelf();
    }

    /// <summary>
    /// Returns the entered number and also writes its text into txtNum, so every caller refreshes
    /// the display as well.
    /// </summary>
    long GetInputValue()
    {   
        if(input.Count > 0)
        {
            string str = "";

            // Stack.ToArray lists items from top to bottom, so the newest digit comes first;
            // walking the array backwards restores entry order. Example: pushes 1, 2, 3 give [3,
            // 2, 1], and the loop builds "123".
            int[] data = input.ToArray();

            for(int i = data.Length - 1;i>=0;i--)
            {
                str += data[i].ToString();
            }

            m_Ctrl.txtNum.text = str;

            // Leading zeros survive in the displayed text but not in the value: entering 0 then 5
            // shows "05" and returns 5.
            return Convert.ToInt64(str);
        }
        else
        {
            // With no digits the display is reset to 0 rather than left blank.
            m_Ctrl.txtNum.text = "0";

            return 0;
        }

    }

    void OnClickEsc()
    {
        // Removes only the newest digit. On an empty stack nothing is popped or broadcast.
        if (input.Count > 0 && input.Count <= 10)
        {
            input.Pop();

            EventManager.OnInputNumber.BroadcastMessage(GetInputValue());
        }
    }

    protected override void OnClose()
    {
        base.OnClose();

        // Releases the bundle that OnHuanPi loaded the popup's sprites from.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiinputnumberpopup"));
    }
}
