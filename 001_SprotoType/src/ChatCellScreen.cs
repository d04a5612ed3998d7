/// <summary>
/// 聊天气泡
/// </summary>
using UnityEngine;

public class ChatCellScreen
{
    public int index;
    public ChatCell chatCell;
    public Rect rect;

    public ChatCellScreen(ChatCell ctrl,int _index)
    {
        chatCell = ctrl;
        index = _index;
        Vector2 anchoredPosition = ctrl.rectTransform().anchoredPosition;
        Vector2 sizeDelta = ctrl.rectTransform().sizeDelta;

        // The rect uses anchoredPosition as its corner and sizeDelta as width and height, so it
        // matches the drawn box only when pivot and anchors place the origin there.
        rect = new Rect(anchoredPosition, sizeDelta);
    }

    public virtual void Show()
    {
        
    }

    public virtual void Hide()
    {
        
    }

    public virtual Vector2 CalculateSize()
    {
        return chatCell.size;
    }
}
