/*
 * Drives a settings panel with two sliders and a frame-rate dropdown, keeping each one in sync
 * with LocalStore. OnInit casts the controller, wires the listeners, then loads the saved slider
 * values and builds the dropdown from the three strings prepared in the constructor. Moving a
 * slider writes its value back to LocalStore and makes CameraMgr recompute its orthographic size.
 * Dropdown picks arrive through the shared EventManager.OnClickDropDownItem event, filtered by the
 * "dropDownZhenLv" sign. The firstZL flag lets the first, code-driven selection through without
 * saving it or changing the frame rate.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using TMPro;
using UnityEngine.Events;
public class UIModifierLeftFrameScreen:SubScreenBase
{
    private UIModifierLeftFrameCtrl m_Ctrl;

    private int dropDownZhenLv;
    private CommonNewDropDownScreen dropDownScreenZhenLv;
    /// <summary>
    /// Set true just before the initial selection is pushed, so OnClickDropDownItem can tell that
    /// call apart from a user pick; it is cleared after every handled call with the matching sign.
    /// </summary>
    private bool firstZL = false;
    private List<string> strs;
    public UIModifierLeftFrameScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        List<string> _strs = new List<string>();
        _strs.Add(LanguageUtil.GetLanguageMsgByID(71297));
        _strs.Add(LanguageUtil.GetLanguageMsgByID(71298));
        _strs.Add(LanguageUtil.GetLanguageMsgByID(71299));
        strs = _strs;
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIModifierLeftFrameCtrl)ctrl;
        // Listeners are attached before InitScreen, so assigning the saved slider values there
        // raises onValueChanged whenever a value differs from the slider's current one, which
        // rewrites the same value and resets the camera.
        InitEvent();
        InitScreen();

    }

    private void InitEvent()
    {
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        m_Ctrl.jingTou.onValueChanged.AddListener(OnValueChangedMap);
        m_Ctrl.zhanDou.onValueChanged.AddListener(OnValueChangedBattle);
    }

    private void InitScreen()
    {
        var mapScale = LocalStore.GetFloatValue(LocalName.Vision, 0);
        var battleScale = LocalStore.GetFloatValue(LocalName.BattleVision, 0);
        m_Ctrl.jingTou.value = mapScale;
        m_Ctrl.zhanDou.value = battleScale;
        
        ShowDepot();
    }

    private void OnValueChangedMap(float v)
    {
        LocalStore.SetFloatValue(LocalName.Vision, v, 0);
        SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize();
    }

    private void ShowDepot()
    {
        firstZL = true;
        var index = 0;
        var speedLoc = LocalStore.GetIntValue(LocalName.NowSpeed, 0);
        // Maps stored NowSpeed 1, 2 and 3 to dropdown index 0, 1 and 2; any other value, including
        // the default 0, leaves index 0.
        switch (speedLoc)
        {
            case 1:
                index = 0;
                break;
            case 2:
                index = 1;
                break;
            case 3:
                index = 2;
                break;
        }
        if (strs!= null && strs.Count>0)
        {
            var dataList = new List<string>();
            for (var i = 0; i < strs.Count; i++) dataList.Add(strs[i]);
            dropDownZhenLv = index;
            var param = new CommonNewDropDownScreenParam(dataList, dropDownZhenLv, true, XiaLaType.ChangDu2, "dropDownZhenLv");
            if (dropDownScreenZhenLv!=null)
            {
                dropDownScreenZhenLv.Destroy();
            }
            dropDownScreenZhenLv = new CommonNewDropDownScreen(m_Ctrl.dropDownZhenLv, param);
            dropDownScreenZhenLv.Init();
            
            // This direct call runs with firstZL still true, so only dropDownZhenLv is updated and
            // the stored rate is not reapplied to Application.targetFrameRate here.
            OnClickDropDownItem("", index, false, "dropDownZhenLv");
        }
        else
        {
            var dataList = new List<string>();
            dataList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
            dropDownZhenLv = index;
            var param = new CommonNewDropDownScreenParam(dataList, dropDownZhenLv, true, XiaLaType.ChangDu2, "dropDownZhenLv");
            if (dropDownScreenZhenLv!=null)
            {
                dropDownScreenZhenLv.Destroy();
            }
            dropDownScreenZhenLv = new CommonNewDropDownScreen(m_Ctrl.dropDownZhenLv, param);
            dropDownScreenZhenLv.Init();
            
            OnClickDropDownItem("", index, false, "dropDownZhenLv");
        }
        
    }
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        if (sign == "dropDownZhenLv")
        {
            dropDownZhenLv = index;
            // On a user pick it stores index + 1 so the value round-trips through ShowDepot. For
            // example, index 2 saves 3 and sets targetFrameRate to 100.
            if (!firstZL)
            {
                LocalStore.SetIntValue(LocalName.NowSpeed, index + 1);
                switch (index)
                {
                    case 0:
                        Application.targetFrameRate = 30;
                        break;
                    case 1:
                        Application.targetFrameRate = 60;
                        break;
                    case 2:
                        Application.targetFrameRate = 100;
                        break;
                }
            }
            firstZL = false;
        }
    }

    private void OnValueChangedBattle(float v)
    {
        LocalStore.SetFloatValue(LocalName.BattleVision, v, 0);
        SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize();
    }
    
    protected override void OnDestroy()
    {
        base.OnDestroy();
        
        // The event is reached through the type, so the listener must be removed here or it keeps
        // receiving dropdown events after the screen is gone.
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    }

    
}
