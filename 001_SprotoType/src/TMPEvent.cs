/*
 * Reports and highlights links in a TextMeshProUGUI on the same object. A click finds the link
 * under the pointer using GameUIManager's UI camera, decodes its ID with TMPUtils.PareLinkID and
 * broadcasts the result through EventManager. Entering a link paints its visible characters opaque
 * red and keeps copies of the affected mesh colour arrays in oldColors. Leaving restores those
 * characters from the copies. enterLinkIndex is -1 while no link is highlighted.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Linq;

/// <summary>
/// Attach to a Text Mesh PRO UIText object to report Links
/// </summary>
public class TMPEvent : MonoBehaviour,
        IPointerClickHandler,
        IPointerEnterHandler,
        IPointerExitHandler,
        IPointerDownHandler,
        IPointerUpHandler
{
    private TextMeshProUGUI TextMeshPro;

    private int enterLinkIndex = -1;
    private Dictionary<int, Color32[]> oldColors;

    private void Awake()
    {
        // Needs a TextMeshProUGUI on the same GameObject, since every handler reads it.
        TextMeshPro = GetComponent<TextMeshProUGUI>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        var pos = new Vector3(eventData.position.x, eventData.position.y, 0);
        // FindIntersectingLink returns -1 when the point hits no link.
        var linkIndex = TMP_TextUtilities.FindIntersectingLink(TextMeshPro, pos, SingletonMono<GameUIManager>.Instance.uiCamera);
        if (linkIndex > -1)
        {
            TMP_LinkInfo linkInfo = TextMeshPro.textInfo.linkInfo[linkIndex];
            // The link ID is the Base64-encoded JSON text written by TMPUtils.TMPLinkData.
            var linkSet = TMPUtils.PareLinkID(linkInfo.GetLinkID());
            EventManager.OnClickTMPLink.BroadcastMessage(linkSet);
        }
    }

    /// <summary>
    /// 将超链接字符串颜色修改为指定颜色
    /// </summary>
    /// <param name="linkIndex"></param>
    /// <param name="color"></param>
    /// <returns>返回改颜色前的网格颜色数组，用于链接恢复颜色</returns>
    private Dictionary<int,Color32[]> SetLinkToColor(int linkIndex, Color32 color)
    {
        TMP_LinkInfo linkInfo = TextMeshPro.textInfo.linkInfo[linkIndex];
        // Keyed by material reference index, because a link's characters can span several
        // sub-meshes, each with its own colour array.
        Dictionary<int, Color32[]> colors = new Dictionary<int, Color32[]>();

        for (int i = 0; i < linkInfo.linkTextLength; i++) {

            int characterIndex = linkInfo.linkTextfirstCharacterIndex + i;
            TMP_CharacterInfo charInfo = TextMeshPro.textInfo.characterInfo[characterIndex];

            int meshIndex = charInfo.materialReferenceIndex;
            int vertexIndex = charInfo.vertexIndex;

            // Get the index of the mesh used by this character.
            var vertexColors= TextMeshPro.textInfo.meshInfo[meshIndex].colors32; ;
            // Each mesh's colour array is copied once, before any of its vertices change, so the
            // copy keeps the pre-hover colours. vertexColors itself is the live array written below.
            if (!colors.ContainsKey(meshIndex))
            {
                colors.Add(meshIndex, vertexColors.ToArray());
            }

            // Invisible characters such as spaces have no quad, so they are skipped. Each visible
            // character owns four consecutive vertices starting at vertexIndex.
            if (charInfo.isVisible) {
                vertexColors[vertexIndex] = color;
                vertexColors[vertexIndex + 1] = color;
                vertexColors[vertexIndex + 2] = color;
                vertexColors[vertexIndex + 3] = color;
            }
        }
        // Update Geometry
        TextMeshPro.UpdateVertexData(TMP_VertexDataUpdateFlags.All);


        return colors;
    }

    /// <summary>
    /// Writes the saved colours back for the same link's visible characters. This relies on the
    /// text not having been rebuilt since SetLinkToColor, so character, mesh and vertex indices
    /// still line up with the saved arrays.
    /// </summary>
    private void ResumeLinkToColor(int linkIndex, Dictionary<int, Color32[]> colors)
    {

        TMP_LinkInfo linkInfo = TextMeshPro.textInfo.linkInfo[linkIndex];

        for (int i = 0; i < linkInfo.linkTextLength; i++)
        {

            int characterIndex = linkInfo.linkTextfirstCharacterIndex + i;
            TMP_CharacterInfo charInfo = TextMeshPro.textInfo.characterInfo[characterIndex];

            int meshIndex = charInfo.materialReferenceIndex;
            int vertexIndex = charInfo.vertexIndex;

            // Get the index of the mesh used by this character.
            var vertexColors = TextMeshPro.textInfo.meshInfo[meshIndex].colors32;
            if (charInfo.isVisible) { 
                // Only this link's vertices are copied back; other characters in the mesh keep
                // whatever colours they hold now.
                vertexColors[vertexIndex] = colors[meshIndex][vertexIndex];
                vertexColors[vertexIndex + 1] = colors[meshIndex][vertexIndex+1];
                vertexColors[vertexIndex + 2] = colors[meshIndex][vertexIndex+2];
                vertexColors[vertexIndex + 3] = colors[meshIndex][vertexIndex+3];
            }
        }
        TextMeshPro.UpdateVertexData(TMP_VertexDataUpdateFlags.All);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        var pos = new Vector3(eventData.position.x, eventData.position.y, 0);

        var linkIndex = TMP_TextUtilities.FindIntersectingLink(TextMeshPro, pos, SingletonMono<GameUIManager>.Instance.uiCamera);
        if (linkIndex > -1)
        {
            // Only one highlighted link is tracked, so a new entry overwrites both the index and
            // the saved colours.
            enterLinkIndex = linkIndex;
            oldColors=SetLinkToColor(linkIndex,new Color32(0xff,0,0,0xff));
        }

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (enterLinkIndex > -1 && oldColors != null)
        {
            ResumeLinkToColor(enterLinkIndex,oldColors);
            // oldColors is left in place, but it is ignored once the index is back to -1.
            enterLinkIndex = -1;
        }

    }

    /// <summary>
    /// Pointer up and pointer down events are received but do nothing.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        
    }
}
