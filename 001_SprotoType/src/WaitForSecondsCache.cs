/*
 * Keeps one WaitForSeconds per distinct duration in a static dictionary, so repeated waits of
 * equal length reuse a single instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class WaitForSecondsCache
{
    private static Dictionary<float, WaitForSeconds> s_dic = new Dictionary<float, WaitForSeconds>();

    public static WaitForSeconds GetWaitForSeconds(float t)
    {
        if (!s_dic.ContainsKey(t))
        {
            s_dic[t] = new WaitForSeconds(t);
        }
        return s_dic[t];
    }
}
