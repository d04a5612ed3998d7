/*
 * Demo MonoBehaviour. It puts the scene objects into BattleSystem, marks the rival to strike back,
 * and starts the round, then calls the dispatcher every frame. The button toggles pause, and its
 * label shows the action the next click will take.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleTest: MonoBehaviour
{
    public GameObject self;
    public GameObject self1;
    public GameObject rival;

    public Button btn;
    void Start()
    {
        btn.onClick.AddListener(OnClickPause);
    
        // These assignments need BattleSystem.Init to have created the objects already.
        SingletonTemplate<BattleSystem>.Instance.self.go = self;
        SingletonTemplate<BattleSystem>.Instance.rival.go = rival;
        SingletonTemplate<BattleSystem>.Instance.rival.isBeat = true;
        SingletonTemplate<BattleSystem>.Instance.self1.go = self1;
        SingletonTemplate<BattleSystem>.Instance.CalculusBattleRound();
    }

    void Update()
    {
        // Nothing advances while paused, because Dispth checks isPause itself.
        SingletonTemplate<BattleDispther>.Instance.Dispth();
    }

    void OnClickPause()
    {
        if (SingletonTemplate<BattleDispther>.Instance.isPause)
        {
            btn.GetComponentInChildren<Text>().text = "暂停";
            SingletonTemplate<BattleDispther>.Instance.Resume();
        }
        else
        {
            btn.GetComponentInChildren<Text>().text = "恢复";
            SingletonTemplate<BattleDispther>.Instance.Pause();   
        }
    }
}
