/*
 * Declares a TextMeshPro text target, float and int counters, a cached string, a scheduler and an
 * update interval set to 0.5.
 */
using TMPro;
using UnityEngine;

public class ShowFPS : MonoBehaviour
{
    public TextMeshProUGUI m_Text;
    private float accum = 0;
    private int frames = 0;
    private float timeLeft;
    string strFPSValue;
    Scheduler scheduler;
    private float updateInterval = 0.5F;


}
