/*
 * Filters UI raycasts on an Image. When the image shows an override sprite and a MeshMask with
 * vertices is set, the result of ImageUtil.Contains for the pointer and the mask vertices decides
 * the hit. In every other case the point is accepted.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.Assertions;
using System;

[AddComponentMenu("UI/Custom/Mesh Button")]
[RequireComponent(typeof(Image))]
public class MeshButton : UIBehaviour, ICanvasRaycastFilter
{
    /// <summary>
    /// 网格遮罩(用于非矩形的subText切图,sprite必须为ST3)
    /// 设置mesh遮罩后可使透明度为0的点不执行raycast
    /// </summary>
    public MeshMask mask;

    private Image _image;

    public Image image
    {
        get
        {
            if (_image == null)
            {
                _image = GetComponent<Image>();
            }
            return _image;
        }
    }

    /// <summary>
    /// 放弃透明部分的响应
    /// 此类通过设置mesh数据来查询透明度-需是st3的sprite(sub-text实现);
    /// </summary>
    /// <param name="screenPoint"></param>
    /// <param name="eventCamera"></param>
    /// <returns>当点击区域在网格顶点中,则返回true</returns>
    public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        if(image.overrideSprite==null) { return true; }  //不存在override时作适配

        bool result = true;
        if (mask != null)
        {
            if (mask.vertices != null)
            {
                Vector2 localPos;
                // The screen point and the mask vertices below are both brought into this object's
                // local space, because the Image's rect transform is this same transform.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(image.rectTransform, screenPoint, eventCamera, out localPos);
                var vers = mask.vertices.Select(x =>
                {
                    // Each vertex goes from the mask's local space to world space, then back into
                    // this transform's local space.
                    Vector3 vector = transform.InverseTransformPoint(mask.transform.TransformPoint(x));
                    return new Vector2(vector.x, vector.y);
                }).ToList();
                result = ImageUtil.Contains(localPos, vers);
            }
        }
        return result;
    }
}
