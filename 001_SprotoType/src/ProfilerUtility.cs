/*
 * BeginSample and EndSample carry Conditional("UNITY_EDITOR"), so calls to them are removed
 * outside that symbol, and their bodies are empty. GetTotalMem reports Profiler's total allocated
 * bytes.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.Profiling;
/// <summary>
/// 声明：此类是Profiler使用功能统一管理
/// </summary>
public class ProfilerUtility
{
    [Conditional("UNITY_EDITOR")]
    public static void BeginSample(string name)
    {
    }

    [Conditional("UNITY_EDITOR")]
    public static void EndSample()
    {
    }
    /// <summary>
    /// 获得使用内存数
    /// </summary>
    public static long GetTotalMem()
    {
        return Profiler.GetTotalAllocatedMemoryLong();
    }

    public static void PrintMenInfo()
    {
    }
}
