/*
 * A timed result popup. It shows one card per image slot, built from "a-b" strings, and plays one
 * of four animations chosen by a type number. Skins load in OnLoadSuccessed, and InitScreen runs
 * from OnInit using m_Ctrl set there. A delayed scheduler then closes the popup and invokes the
 * caller's callback. Mask clicks are overridden to do nothing, so the delayed close is the only
 * close path this class wires. OnClose stops the scheduler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISheLongMenJieGuoCtrl : UICtrlBase
{
    public Transform trans;
    public List<Image> images;

    public UIImgHuanPi huanPi;
}

public class UISheLongMenJieGuoScreenParameter : ScreenParameter
{
    /// <summary>
    /// Selects the animation prefab: values 1 to 4 each instantiate one; any other value
    /// instantiates none.
    /// </summary>
    public int type;
    /// <summary>
    /// One string per image slot, each split on '-' into two parts. There must be at least
    /// images.Count entries, and each entry must contain '-'; entries beyond that count are
    /// ignored.
    /// </summary>
    public List<string> pais;
    /// <summary>
    /// Invoked once, after the delayed close.
    /// </summary>
    public Action action;

    public UISheLongMenJieGuoScreenParameter(int _type,List<string> _pais,Action _action)
    {
        type = _type;
        pais = _pais;
        action = _action;
    }
}



public class UISheLongMenJieGuoScreen : ScreenBase
{
    private UISheLongMenJieGuoCtrl m_Ctrl;
    private UISheLongMenJieGuoScreenParameter m_Param;

    /// <summary>
    /// Delayed timer that triggers the automatic close and the callback.
    /// </summary>
    private Scheduler scheduler;
    public UISheLongMenJieGuoScreen(ScreenParameter parameter): base("UISheLongMenJieGuo", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISheLongMenJieGuoCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Assigns 8 slots as two identical groups of four sprites, one group per card face in the
    /// prefab.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shelongmeng_kapaidi");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker1");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number2-3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_X");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_gantry"), "img_shelongmeng_kapaidi");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker1");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_number2-3");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_poker"), "img_Poker_YS_X");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISheLongMenJieGuoScreenParameter;

        InitScreen();
    }

    void InitScreen()
    {
        // Driven by images.Count rather than pais.Count, so a shorter pais list throws an index
        // error.
        for (int i = 0; i < m_Ctrl.images.Count; i++)
        {
            // For an entry "a-b", text[0] is "a" and text[1] is "b"; both parts are passed on as
            // strings without parsing.
            string[] text = m_Param.pais[i].Split("-");
            // Child 0 takes a sprite built from both parts. Child 1 takes one built from the first
            // part only, and the card's own Image takes one built from the second part. Both
            // children are then made visible.
            m_Ctrl.images[i].transform.GetChild(0).GetComponent<Image>().sprite = UITool.GetPaiNum(text[0], text[1]);            
            m_Ctrl.images[i].transform.GetChild(0).SetActiveEx(true);
            m_Ctrl.images[i].transform.GetChild(1).GetComponent<Image>().sprite = UITool.GetPaiHua(text[0]);
            m_Ctrl.images[i].transform.GetChild(1).SetActiveEx(true);
            m_Ctrl.images[i].sprite = UITool.GetPaiDi(text[1]);
        }

        // The animation object is parented under trans.
        switch (m_Param.type)
        {
            case 1:
                GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_shelongmen"), m_Ctrl.trans);
                break;
            case 2:
                GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_shelongmen2"), m_Ctrl.trans);
                break;
            case 3:
                GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_shelongmen3"), m_Ctrl.trans);
                break;
            case 4:
                GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_shelongmen4"), m_Ctrl.trans);
                break;
        }

        // Stops any earlier timer so a re-init does not schedule a second close and callback.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        // CloseSelf runs before the callback, so the callback fires after this popup has begun
        // closing.
        scheduler = Scheduler.DaleyScheduler(10, () => {
            CloseSelf();
            m_Param.action?.Invoke();
        });
    }
    /// <summary>
    /// Overrides the base mask handling with an empty body, so clicking the mask does nothing here.
    /// </summary>
    protected override void OnClickMask()
    {
        
    }

    /// <summary>
    /// Stops the pending delayed scheduler when the screen closes.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }
}
