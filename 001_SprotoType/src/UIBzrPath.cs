/*
 * On Awake, divides this object's local scale by the canvas scaler's scale to cancel it.
 */
using UnityEngine;

/// <summary>
/// 专门用于UI画线的组件
/// 包含环境自适应的逻辑
/// </summary>
public class UIBzrPath : MonoBehaviour
{
    private void Awake()
    {

        if (SingletonMono<GameUIManager>.Instance.canvasScaler != null)
        {
            var scale = transform.localScale;
            var globalScale = SingletonMono<GameUIManager>.Instance.canvasScaler.transform.localScale;
            // Per-axis division, e.g. canvas scale 0.5 turns a local scale of 1 into 2.
            transform.localScale = new Vector3(scale.x / globalScale.x, scale.y / globalScale.y, scale.z / globalScale.z);
        }
    }

}
