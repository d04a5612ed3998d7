/*
 * Shows a frame rate on a TextMeshPro label. The per-frame rate is averaged over each 0.5-second
 * window, then the counters reset.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ShowFpsOnGUI : MonoBehaviour
{
    public TextMeshProUGUI m_Text;
    private float accum;

    /// <summary>
    /// 记录了被统计的总帧数
    /// </summary>
    private int frames;

    /// <summary>
    /// 被统计的间隔时间(每个updateInterval内被统计一次)
    /// </summary>
    private float updateInterval = 0.5f;

    private float timeLeft;
    string strFPSValue;

    void Start()
    {
        timeLeft = updateInterval;
    }


    void Update()
    {
        timeLeft -= Time.deltaTime;
        // Adds the per-frame rate scaled by timeScale; at timeScale 1 and deltaTime 0.02 this adds
        // 50.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        //可以每隔updateInterval在UI上刷新FPS
        if (timeLeft <= 0.0)
        {
            // The mean of per-frame rates, not frames divided by elapsed time; for example, frames
            // at 50 and 25 give 37.5.
            float fpsVal = accum / frames;
            m_Text.text = string.Format("FPS: {0:F2} ", fpsVal);
            //重新计时
            timeLeft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
