/*
 * Sub-screen with no setup of its own beyond the base init; it only logs when destroyed.
 */
using UnityEngine;

public class TestSubScreen : SubScreenBase
{
    public TestSubScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
    }
    protected override void OnDestroy()
    {
        Debug.Log("TestSubScreen OnDestroy");
    }
}
