/*
 * Reports a cell's measured size to the enclosing ChatReuseLayout whenever its RectTransform
 * dimensions change, passing along the index of the ChatCellScreen bound to it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChatCell: UIBehaviour
{
    [HideInInspector]
    public Vector2 size;

    [HideInInspector]
    public bool isMeasurement;
    public ChatCellScreen screenBase;
    ChatReuseLayout chatLayout;
    protected override void Awake()
    {
        isMeasurement = false;
        chatLayout = this.GetComponentInParent<ChatReuseLayout>();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();

        chatLayout = this.GetComponentInParent<ChatReuseLayout>();
        size = this.rectTransform().sizeDelta;
        isMeasurement = true;
        // Cells with no screen yet, such as ones just instantiated before CreateChatCellScreen
        // assigns screenBase, only update size and isMeasurement.
        if (screenBase != null)
        {
            chatLayout.OnRectTransformChildChange(screenBase.index, size);
        }
    }

    public void SetContent(string s)
    {
    }

}
