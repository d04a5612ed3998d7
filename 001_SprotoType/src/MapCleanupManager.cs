/*
 * Frees map-related memory in three steps: it clears the NPC sprite atlas cache, unloads unused
 * assets and forces a garbage collection. CleanupMapResources does all of this in one call.
 * CleanupMapResourcesAsync runs the same steps in a coroutine that first waits m_cleanupDelay
 * seconds and then spreads the steps over frames. m_isCleaningUp is set only by the coroutine and
 * blocks both entry points while it runs.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 地图和资源清理管理器 - 统一管理所有地图切换时的资源清理
/// 确保安全、一致地清理资源，防止内存泄漏
/// </summary>
public class MapCleanupManager : SingletonMono<MapCleanupManager>
{
    /// <summary>
    /// Seconds the coroutine waits before its first step; SetCleanupDelay keeps this at zero or
    /// more.
    /// </summary>
    private float m_cleanupDelay = 0.5f;
    private bool m_isCleaningUp = false;
    private Coroutine m_cleanupCoroutine;

    /// <summary>
    /// 执行完整的地图资源清理
    /// 清理顺序：NPC精灵 → 其他未使用资源 → 垃圾回收
    /// </summary>
    public void CleanupMapResources()
    {
        // Only a running async cleanup sets this flag; the synchronous path never sets it, so two
        // synchronous calls do not block each other.
        if (m_isCleaningUp)
        {
            Debug.LogWarning("[MapCleanupManager] ⚠️ 已有清理操作进行中，跳过本次清理");
            return;
        }

        Debug.Log("[MapCleanupManager] ════════════════════════════════════");
        Debug.Log("[MapCleanupManager] 开始清理地图资源");


        // 2. 清理NPC精灵缓存（释放大量内存）
        Debug.Log("[MapCleanupManager] 步骤1: 卸载NPC精灵缓存");
        if (SingletonTemplate<NpcAtlasManager>.Instance != null)
        {
            SingletonTemplate<NpcAtlasManager>.Instance.ClearAllSpriteAtlas();
            Debug.Log("[MapCleanupManager]   ✓ NPC精灵已清理");
        }

        // 3. 清理未使用的资源（消除潜在内存泄漏）
        Debug.Log("[MapCleanupManager] 步骤2: 清理其他未使用资源");
        // UnloadUnusedAssets returns an AsyncOperation that is not awaited, so the GC.Collect
        // below does not wait for it to finish.
        Resources.UnloadUnusedAssets();
        Debug.Log("[MapCleanupManager]   ✓ 未使用资源已清理");

        // 4. 主动触发垃圾回收（完全释放内存）
        Debug.Log("[MapCleanupManager] 步骤3: 执行垃圾回收");
        System.GC.Collect();
        Debug.Log("[MapCleanupManager]   ✓ 垃圾回收已执行");

        Debug.Log("[MapCleanupManager] ✓ 资源清理完成");
        Debug.Log("[MapCleanupManager] ════════════════════════════════════");
    }

    /// <summary>
    /// 异步执行资源清理（通过协程，避免阻塞UI）
    /// </summary>
    public void CleanupMapResourcesAsync()
    {
        if (m_isCleaningUp)
        {
            Debug.LogWarning("[MapCleanupManager] ⚠️ 异步清理已在进行中，跳过");
            return;
        }

        // A leftover handle is stopped so that at most one cleanup coroutine is tracked.
        if (m_cleanupCoroutine != null)
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.Geming, m_cleanupCoroutine);
            m_cleanupCoroutine = null;
        }

        m_cleanupCoroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, CleanupCoroutine());
    }

    /// <summary>
    /// 清理协程
    /// </summary>
    private IEnumerator CleanupCoroutine()
    {
        m_isCleaningUp = true;
        Debug.Log("[MapCleanupManager] 异步清理开始");

        // 等待设定的延迟，确保所有待处理的操作完成
        yield return new WaitForSeconds(m_cleanupDelay);

        Debug.Log("[MapCleanupManager] 步骤1: 异步卸载NPC精灵");
        if (SingletonTemplate<NpcAtlasManager>.Instance != null)
        {
            SingletonTemplate<NpcAtlasManager>.Instance.ClearAllSpriteAtlas();
        }
        // Each yield return null moves the next step to the following frame.
        yield return null;

        Debug.Log("[MapCleanupManager] 步骤2: 异步清理未使用资源");
        Resources.UnloadUnusedAssets();
        yield return null;

        Debug.Log("[MapCleanupManager] 步骤3: 异步垃圾回收");
        System.GC.Collect();

        Debug.Log("[MapCleanupManager] ✓ 异步清理完成");
        m_isCleaningUp = false;
        m_cleanupCoroutine = null;
    }

    /// <summary>
    /// 检查是否正在清理
    /// </summary>
    public bool IsCleaningUp()
    {
        return m_isCleaningUp;
    }

    /// <summary>
    /// 设置清理延迟（默认0.5秒）
    /// </summary>
    public void SetCleanupDelay(float delay)
    {
        // Negative values become zero, e.g. -1 gives a delay of 0.
        m_cleanupDelay = Mathf.Max(0, delay);
        Debug.Log($"[MapCleanupManager] 清理延迟已设置为 {m_cleanupDelay} 秒");
    }
}
