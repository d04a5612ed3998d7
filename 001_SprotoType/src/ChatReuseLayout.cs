/*
 * Lays out a recycled chat list inside the parent ScrollRect: each message index has a
 * ChatCellScreen holding its rect, while ChatCell views come from pool or are instantiated, sit in
 * list while in use and go back when hidden. BuildCell makes a view per message one frame at a
 * time, then SetContentSize measures each screen, stacks the rects downward and sizes the content;
 * AddCell appends one rect below the last. Once isBuildComplate is set, each scroll change runs
 * CellOverRange to give views to screens overlapping the mask and return the rest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ChatReuseLayout: MonoBehaviour
{
    [SerializeField]
    ChatCell chatCellPrefab;

    [SerializeField]
    float spacing;

    public int CellCount;

    ScrollRect scrollRect;
    Vector2 originPos;
    Vector2 maskSize;

    List<ChatCell> list = new List<ChatCell>();
    /// <summary>
    /// Hidden views waiting to be reused by CreateCell.
    /// </summary>
    Stack<ChatCell> pool = new Stack<ChatCell>();
    List<ChatCellScreen> chatcellScreens = new List<ChatCellScreen>();
    public Action<ChatCellScreen, int> onUpdateCell;
    public Type cellScreenBase;
    /// <summary>
    /// False while a build or add coroutine runs; scroll changes and further AddCell calls wait on
    /// it.
    /// </summary>
    bool isBuildComplate;
    /// <summary>
    /// When true, builds and adds jump to the bottom (verticalNormalizedPosition 0) and wait a
    /// frame.
    /// </summary>
    public bool isScrollEnd;

    protected void Awake()
    {
        scrollRect = GetComponentInParent<ScrollRect>();
        maskSize = scrollRect.rectTransform().rect.size;
        chatCellPrefab.SetActiveEx(false);
        originPos = this.rectTransform().anchoredPosition;
        scrollRect.onValueChanged.AddListener(OnScrollValueChanged);
    }

    private void OnScrollValueChanged(Vector2 pos)
    {
        if (!isBuildComplate)
            return;
        CellOverRange();
    }

    public IEnumerator AddCell(System.Action complate = null)
    {
        Debug.Log("AddCell");
        CellCount++;
        // The first message goes through a full BuildCell, which then builds exactly one cell.
        if (CellCount == 1)
        {
            yield return BuildCell(complate);
            yield break;
        }

        // Waits for a running build or add to finish; a build may already have made this cell.
        while (!isBuildComplate && chatcellScreens.Count > 0)
            yield return null;
        if (chatcellScreens.Count >= CellCount)
        {
            complate?.Invoke();
            yield break;
        }

        isBuildComplate = false;
        int index = CellCount - 1;
        var clone = CreateCell();
        clone.name = "chatCell" + index;
        Debug.Log(clone.name + "CreateCell");
        list.Add(clone);
        var chatcellScreen = CreateChatCellScreen(clone, index);
        chatcellScreens.Add(chatcellScreen);

       onUpdateCell?.Invoke(chatcellScreen, index);

        LayoutRebuilder.ForceRebuildLayoutImmediate(clone.rectTransform());

        yield return null;

        var size = chatcellScreen.CalculateSize();
        Debug.Log(" size : " + size);

        // Uses chatcellScreens[index - 1], so one screen per earlier message must exist; a
        // previous y of -100, height 80 and spacing 10 give y -190, keeping the previous x.
        Rect rect = new Rect(chatcellScreens[index - 1].rect.position.x, chatcellScreens[index - 1].rect.position.y - (chatcellScreens[index - 1].rect.size.y + spacing),
            size.x, size.y);

        clone.rectTransform().anchoredPosition = rect.position;

        clone.rectTransform().sizeDelta = rect.size;

        chatcellScreen.rect = rect;


        UpdateContentSize();


        if (isScrollEnd)
        {
            scrollRect.verticalNormalizedPosition = 0;
            yield return null;
        }

        // Set before complate and CellOverRange so scroll changes are handled again.
        isBuildComplate = true;
        complate?.Invoke();
        CellOverRange();
        Debug.Log(clone.name + "CreateCellBuildComplate");
    }

    public void ReBuild()
    {
        {
            // Stops any build or add in progress so it cannot keep appending to the cleared lists.
            this.StopAllCoroutines();
            maskSize = scrollRect.rectTransform().rect.size;
            Realase();
            StartCoroutine(BuildCell());
        }
    }

    public void Realase()
    {
        // Views go back to the pool hidden; the screens, with their rects, are discarded.
        foreach (var item in list)
        {
            item.SetActiveEx(false);
            pool.Push(item);
        }

        list.Clear();
        chatcellScreens.Clear();
        isBuildComplate = false;
    }

    ChatCellScreen CreateChatCellScreen(ChatCell clone, int i)
    {
        // cellScreenBase needs a constructor taking the ChatCell and the message index.
        var chatcellScreen = Activator.CreateInstance(cellScreenBase, clone, i) as ChatCellScreen;
        clone.screenBase = chatcellScreen;
        return chatcellScreen;
    }

    public IEnumerator BuildCell(System.Action complate = null)
    {
        // With no messages, the completion callback runs at once and isBuildComplate is left
        // unchanged.
        if (CellCount == 0)
        {
            complate?.Invoke();
            yield break;
        }

        float height = 0;

        isBuildComplate = false;
        for (int i = 0; i < CellCount; i++)
        {
            var clone = CreateCell();
            clone.name = "chatCell" + i;
            list.Add(clone);

            ChatCellScreen chatcellScreen = CreateChatCellScreen(clone, i);
           chatcellScreens.Add(chatcellScreen);

            onUpdateCell?.Invoke(chatcellScreen, i);

            LayoutRebuilder.ForceRebuildLayoutImmediate(clone.rectTransform());
            yield return null;

            // Temporary stacking from sizeDelta; SetContentSize later places every view again from
            // CalculateSize.
            var pos = originPos;
            pos.y = -height;
            clone.rectTransform().anchoredPosition = pos;
            height += clone.rectTransform().sizeDelta.y + spacing;



        }

        // Reads chatCell for every screen, which each still holds here because scroll changes skip
        // CellOverRange until the build completes.
        SetContentSize();

        if (isScrollEnd)
        {
            scrollRect.verticalNormalizedPosition = 0;
            yield return null;
        }

        isBuildComplate = true;
        complate?.Invoke();
        CellOverRange();
    }

    public void OnRectTransformChildChange(int index, Vector2 size)
    {
    }
    
    
    
    void CellOverRange()
    {
        var curPos = this.rectTransform().anchoredPosition - originPos;
        Rect chatWindow = new Rect(originPos, maskSize);
        for (int i = 0; i < chatcellScreens.Count; i++)
        {
            Rect cell = chatcellScreens[i].rect;
            cell.position += curPos;
            // Shifts the rect by the content's offset and flips y: with originPos at zero, a cell
            // at y -500 with the content moved by 300 lands at 200, inside a window 600 high.
            cell.position = new Vector2(cell.position.x, -cell.position.y);
            if (chatWindow.Overlaps(cell))
            {
                // A screen whose view was returned has a null chatCell, which list never contains,
                // so it gets a fresh one.
                if (!list.Contains(chatcellScreens[i].chatCell))
                {
                    // Takes a view, refills it for message i, measures and shows it, then moves
                    // every active view to its stored rect.
                    chatcellScreens[i].chatCell = CreateCell();
                    chatcellScreens[i].chatCell.SetActiveEx(true);
                    onUpdateCell?.Invoke(chatcellScreens[i], i);
                    LayoutRebuilder.ForceRebuildLayoutImmediate(chatcellScreens[i].chatCell.rectTransform());
                    chatcellScreens[i].CalculateSize();
                    chatcellScreens[i].Show();
                    list.Add(chatcellScreens[i].chatCell);
                    UpdateCellPos();
                }
            }
            else
            {
                // Leaving the window returns the view to the pool and clears the screen's
                // reference.
                if (list.Contains(chatcellScreens[i].chatCell))
                {
                    chatcellScreens[i].chatCell.SetActiveEx(false);
                    pool.Push(chatcellScreens[i].chatCell);
                    list.Remove(chatcellScreens[i].chatCell);
                    chatcellScreens[i].chatCell = null;
                    chatcellScreens[i].Hide();
                    UpdateCellPos();
                }
            }
        }
    }

    void OverRange()
    {
        var offset = this.rectTransform().anchoredPosition - originPos + maskSize;
        List<ChatCell> overList = new List<ChatCell>();
        for (var i = 0; i < list.Count; i++)
        {
            if (Mathf.Abs(list[i].rectTransform().anchoredPosition.y) > offset.y)
            {
                overList.Add(list[i]);
                chatcellScreens[i].chatCell = null;
            }
        }

        foreach (var item in overList)
        {
            item.SetActiveEx(false);
            list.Remove(item);
            pool.Push(item);
        }
    }

    public void UpdateCellPos()
    {
        foreach (var item in chatcellScreens)
        {
            if (item.chatCell)
            {
                var pos = item.rect.position;
                var size = item.rect.size;
                item.chatCell.rectTransform().anchoredPosition = pos;
                item.chatCell.rectTransform().sizeDelta = size;
            }
        }
    }

    /// <summary>
    /// Sums rect heights with spacing only between them: three rects of 80 with spacing 10 give
    /// 260.
    /// </summary>
    public void UpdateContentSize()
    {
        var y = 0f;
        foreach (var item in chatcellScreens)
        {
            y += item.rect.size.y + spacing;
        }

        y -= spacing;

        var size = this.rectTransform().sizeDelta;
        size.y = y;
        this.rectTransform().sizeDelta = size;
    }

    /// <summary>
    /// Like UpdateContentSize, but first measures each screen with CalculateSize, places its view
    /// at a running negative y and stores the resulting rect.
    /// </summary>
    public void SetContentSize()
    {
        var y = 0f;
        foreach (var item in chatcellScreens)
        {
            var size = item.CalculateSize();
            Debug.Log(" itemSize : " + size);
            var pos = originPos;
            pos.y = -y;
            item.chatCell.rectTransform().anchoredPosition = pos;
            Rect rect = new Rect(item.chatCell.rectTransform().anchoredPosition, size);
            item.rect = rect;
            y += size.y + spacing;
        }

        y -= spacing;

        var size1 = this.rectTransform().sizeDelta;
        size1.y = y;
        this.rectTransform().sizeDelta = size1;
    }

    /// <summary>
    /// Reuses the most recently pooled view when there is one, otherwise instantiates under this
    /// content; either way it is reset to originPos and activated.
    /// </summary>
    public ChatCell CreateCell()
    {
        ChatCell item = null;
        if (pool.Count > 0)
        {
            item = pool.Pop();
        }
        else
        {
            item = Instantiate(chatCellPrefab, transform);
        }

        item.rectTransform().anchoredPosition = originPos;
        item.SetActiveEx(true);
        return item;
    }
}
