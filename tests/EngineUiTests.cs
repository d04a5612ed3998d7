using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The UI as the host drives it: a click is pointer down, up and click sent by ExecuteEvents.
[Collection("Engine")]
public class EngineUiTests
{
    static void Click(GameObject go)
    {
        var data = new PointerEventData(EventSystem.current);
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerDownHandler);
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerClickHandler);
    }

    [Fact]
    public void ClickReachesOnClickAndEventTriggerOnlyWhileActiveAndInteractable()
    {
        var go = new GameObject("btn");
        var button = go.AddComponent<Button>();
        var trigger = go.AddComponent<EventTrigger>();
        var log = new List<string>();
        button.onClick.AddListener(() => log.Add("onClick"));
        var entry = new EventTrigger.Entry { eventID = EventTriggerType.PointerClick };
        entry.callback.AddListener(d => log.Add("trigger"));
        trigger.triggers.Add(entry);

        Click(go);
        Assert.Equal(new[] { "onClick", "trigger" }, log);

        button.interactable = false;
        Click(go);
        Assert.Equal(3, log.Count);

        go.SetActive(false);
        Click(go);
        Assert.Equal(3, log.Count);
    }

    [Fact]
    public void ToggleGroupKeepsExactlyOneOn()
    {
        var root = new GameObject("group");
        var group = root.AddComponent<ToggleGroup>();
        var toggles = new Toggle[3];
        var log = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            var go = new GameObject("t" + i);
            go.transform.SetParent(root.transform);
            toggles[i] = go.AddComponent<Toggle>();
            toggles[i].group = group;
            int n = i;
            toggles[i].onValueChanged.AddListener(on => log.Add(n + ":" + on));
        }
        toggles[0].isOn = true;
        log.Clear();

        Click(toggles[2].gameObject);
        Assert.Equal(new[] { false, false, true }, new[] { toggles[0].isOn, toggles[1].isOn, toggles[2].isOn });
        Assert.Equal(new[] { "0:False", "2:True" }, log);

        Click(toggles[2].gameObject);
        Assert.True(toggles[2].isOn);
    }

    [Fact]
    public void TypingIntoAnInputFieldFiresItsEvents()
    {
        var field = new GameObject("input").AddComponent<TMP_InputField>();
        field.text = "old";
        var changes = new List<string>();
        string ended = null;
        field.onValueChanged.AddListener(changes.Add);
        field.onEndEdit.AddListener(s => ended = s);

        field.TypeText("abc");
        Assert.Equal(new[] { "", "a", "ab", "abc" }, changes);
        Assert.Equal("abc", ended);
    }
}
