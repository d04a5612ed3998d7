/*
 * Defines two Button subclasses that shrink to 95% while pressed and restore their scale and play
 * a sound on release. They can also block input during a countdown, fire a long-press callback
 * after one second held, or repeat clicks while held. ButtonBase plays the button-click sound and
 * ButtonCloseBase the window-close sound; otherwise their code is the same. The pointer handlers
 * set timestamps that FixedUpdate compares against Time.realtimeSinceStartup, and OnPointerUp
 * clears them. The two small MonoBehaviours switch a ButtonBase on the same GameObject into
 * no-resize or press-click mode from their Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.Events;


/// <summary>
/// Called with no arguments once a press has lasted one second.
/// </summary>
public delegate void LongPressCallback();

//////////////////ButtonBase/////////////
[RequireComponent(typeof(Button))]
public class ButtonBase : Button
{
    //*===================  member var===================
    private Vector3 m_Scale;
    /// <summary>
    /// Seconds a press must last before press-click mode starts invoking onClick.
    /// </summary>
    private float m_PressInterval = 0.5f;
    /// <summary>
    /// Real time of the next countdown tick; starting at 0 makes the first tick happen on the first
    /// FixedUpdate.
    /// </summary>
    private float m_NexInterval = 0;
    /// <summary>
    /// While above 0, all three pointer handlers return early and ignore input.
    /// </summary>
    private float m_CountDown = 0;
    private string rawText;
    /// <summary>
    /// Real time at which the long-press callback fires; 0 means no pending press.
    /// </summary>
    private float m_PointDownTriggerTime = 0;
    private LongPressCallback m_LongPressCallback;
    private bool m_NoResize = false;
    private Boolean m_PressClick = false;
    /// <summary>
    /// Real time the current press began in press-click mode; 0 when not held.
    /// </summary>
    private float m_PressBegin = 0;

    protected override void Awake()
    {
        base.Awake();
        m_Scale = transform.localScale;
        if (transform.Find("Text") != null)
        {
            rawText = transform.Find("Text").GetComponent<Text>().text;
        }
    }

    protected override void Start()
    {
        base.Start();
    }

    public void NoResize()
    {
        m_NoResize = true;
    }

    public void PressClick()
    {
        m_PressClick = true;
    }

    void FixedUpdate()
    {
        if (m_CountDown > 0)
        {
            // Decrements once per second; e.g. SetInterval(3) on a fresh button drops to 2 at
            // once, to 1 a second later and to 0 after two seconds, so input is blocked for about
            // two seconds.
            if (m_NexInterval <= Time.realtimeSinceStartup)
            {
                m_NexInterval = Time.realtimeSinceStartup + 1;
                m_CountDown--;
            }
        }

        if (m_LongPressCallback != null && m_PointDownTriggerTime > 0  && m_PointDownTriggerTime <= Time.realtimeSinceStartup)
        {
            // Zeroed before the call, so the callback runs at most once per press.
            m_PointDownTriggerTime = 0;
            m_LongPressCallback();
        }

        // m_PressBegin is not reset here, so once a press passes half a second, onClick fires on
        // every fixed step until OnPointerUp sets it back to 0.
        if (m_PressClick && m_PressBegin > 0 && m_PressBegin + m_PressInterval <= Time.realtimeSinceStartup)
        {
            onClick.Invoke();
        }
    }


    public override void OnPointerUp(PointerEventData eventData)
    {
        // In no-resize mode, neither the base release handling, the sound nor the timer reset
        // runs.
        if (m_NoResize)
        {
            return;
        }
        if (m_CountDown > 0)
        {
            return;
        }
        base.OnPointerUp(eventData);
        Sound.PlayButtonClick();
        // Restores the scale recorded in Awake.
        transform.localScale = m_Scale;
        m_PointDownTriggerTime = 0;
        m_PressBegin = 0;
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (m_NoResize)
        {
            return;
        }
        if (m_CountDown > 0)
        {
            return;
        }
        base.OnPointerDown(eventData);
        transform.localScale = new Vector3(m_Scale.x * 0.95f, m_Scale.y * 0.95f, m_Scale.z * 0.95f);
        // E.g. pressed at 10.0s, the long-press callback fires on the first fixed step at or after
        // 11.0s unless the button is released first.
        m_PointDownTriggerTime = Time.realtimeSinceStartup + 1;
        if (m_PressClick)
        {
            m_PressBegin = Time.realtimeSinceStartup;
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (m_CountDown > 0)
        {
            return;
        }
        base.OnPointerClick(eventData);
    }
    public void SetInterval(float interval)
    {
        // The value is counted down in whole seconds by FixedUpdate.
        this.m_CountDown = interval;
    }

    public void SetLongPressCallback(LongPressCallback cb)
    {
        m_LongPressCallback = cb;
    }
}

//////////////////ButtonCloseBase/////////////
[RequireComponent(typeof(Button))]
public class ButtonCloseBase : Button
{
    //*===================  member var===================
    private Vector3 m_Scale;
    private float m_PressInterval = 0.5f;
    private float m_NexInterval = 0;
    private float m_CountDown = 0;
    private string rawText;
    private float m_PointDownTriggerTime = 0;
    private LongPressCallback m_LongPressCallback;
    private bool m_NoResize = false;
    private Boolean m_PressClick = false;
    private float m_PressBegin = 0;

    protected override void Awake()
    {
        base.Awake();
        m_Scale = transform.localScale;
        if (transform.Find("Text") != null)
        {
            rawText = transform.Find("Text").GetComponent<Text>().text;
        }
    }

    protected override void Start()
    {
        base.Start();
    }

    public void NoResize()
    {
        m_NoResize = true;
    }

    public void PressClick()
    {
        m_PressClick = true;
    }

    void FixedUpdate()
    {
        if (m_CountDown > 0)
        {
            if (m_NexInterval <= Time.realtimeSinceStartup)
            {
                m_NexInterval = Time.realtimeSinceStartup + 1;
                m_CountDown--;
            }
        }

        if (m_LongPressCallback != null && m_PointDownTriggerTime > 0 && m_PointDownTriggerTime <= Time.realtimeSinceStartup)
        {
            m_PointDownTriggerTime = 0;
            m_LongPressCallback();
        }

        if (m_PressClick && m_PressBegin > 0 && m_PressBegin + m_PressInterval <= Time.realtimeSinceStartup)
        {
            onClick.Invoke();
        }
    }


    public override void OnPointerUp(PointerEventData eventData)
    {
        if (m_NoResize)
        {
            return;
        }
        if (m_CountDown > 0)
        {
            return;
        }
        base.OnPointerUp(eventData);
        // The only difference from ButtonBase: the window-close sound plays instead of the click
        // sound.
        Sound.PlayWindowsClose();
        transform.localScale = m_Scale;
        m_PointDownTriggerTime = 0;
        m_PressBegin = 0;
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (m_NoResize)
        {
            return;
        }
        if (m_CountDown > 0)
        {
            return;
        }
        base.OnPointerDown(eventData);
        transform.localScale = new Vector3(m_Scale.x * 0.95f, m_Scale.y * 0.95f, m_Scale.z * 0.95f);
        m_PointDownTriggerTime = Time.realtimeSinceStartup + 1;
        if (m_PressClick)
        {
            m_PressBegin = Time.realtimeSinceStartup;
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (m_CountDown > 0)
        {
            return;
        }
        base.OnPointerClick(eventData);
    }
    public void SetInterval(float interval)
    {
        this.m_CountDown = interval;
    }

    public void SetLongPressCallback(LongPressCallback cb)
    {
        m_LongPressCallback = cb;
    }
}

public class ButtonNoResize: MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        // Acts only on a ButtonBase on the same GameObject, not on a ButtonCloseBase.
        gameObject.GetComponent<ButtonBase>().NoResize();
    }
}

public class ButtonPressClick : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        // Turns on repeated clicks while the button stays held.
        gameObject.GetComponent<ButtonBase>().PressClick();
    }
}
