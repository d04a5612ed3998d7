/*
 * Test screen for the "UITest" UI: after loading it opens a TestSubScreen, logs close-UI events,
 * and sets up a 100-cell reusable layout that selects cell 36 immediately and cell 10 when the
 * button is clicked.
 */
using UnityEngine;

public class TestUIScreen : ScreenBase
{
    TestUICtrl testUI;
    public TestUIScreen(ScreenParameter parameter) : base("UITest", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        testUI = ctrl as TestUICtrl;
        Debug.Log("testUI :" + testUI);
        CreateSubScreen<TestSubScreen>(testUI.subCtrl);

        RegisterFEvent(EventManager.OnCloseUI.Register((t) => { Debug.Log("TestUIScreen.OnCloseUI " + t); }));
        TestLayout();
        testUI.btn.onClick.AddListener(()=> { 
            SingletonMono<CoroutineMgr>.Instance.StartCoroutine(testUI.reuseLayout.SelectCell(10)); });

    }

    void TestLayout()
    {
        testUI.reuseLayout.cellScreenBase = typeof(ItemScreen);
        testUI.reuseLayout.cellCount = 100;
        // The handlers are attached before the selection coroutine starts, so updates and
        // selections raised by it reach them. Each handler casts the cell to ItemScreen, then
        // either refreshes its index text or tints it red.
        testUI.reuseLayout.onUpdateCell += OnUpdateCell;
        testUI.reuseLayout.onSelectCell += OnSelectCell;
        SingletonMono < CoroutineMgr >.Instance.StartCoroutine(testUI.reuseLayout.SelectCell(36, true));

    }

    private void OnSelectCell(SubScreenBase subScreenBase)
    {
        Debug.Log("OnSelectCell :" + subScreenBase);
        (subScreenBase as ItemScreen).Actived();
    }

    private void OnUpdateCell(SubScreenBase subScreenBase, int index)
    {
        Debug.Log("OnUpdateCell :" + index);        
        (subScreenBase as ItemScreen).Update();
    }
}
