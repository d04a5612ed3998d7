/*
 * Builds a vertical chat list inside the parent ScrollRect by cloning the chatCell template per
 * message index, wrapping each clone in a new cellScreenBase instance and letting onUpdateCell
 * fill it and return its size. ReBuild either recreates the newest MaxCellCount cells or refreshes
 * existing ones in place, and AddCell appends one and drops the oldest past the cap. Only the
 * newest ShowCount indexes are active, and OnValueChanged activates any of them still hidden once
 * the view is near the bottom. chatCell, cellScreenBase and onUpdateCell must be set before Start
 * when CellCount is above zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class ChatLayout: MonoBehaviour
{
    public UISubCtrlBase chatCell;
    public int CellCount;
    public Type cellScreenBase;
    public Func<SubScreenBase, int, Vector2> onUpdateCell;
    List<Vector2> cellSizes = new List<Vector2>();

    public List<SubScreenBase> cellScreens { get; private set; }
    ScrollRect scrollRect;
    Vector2 maskSize;
    Vector2 originPos;

    public const int MaxCellCount = 200;
    public const float height = 60;
    float nowheight;
    bool heightRecorded;
    Coroutine coroutine;
    int ShowCount = 50;


    void Awake()
    {
        cellScreens = new List<SubScreenBase>();
        scrollRect = GetComponentInParent<ScrollRect>();
        scrollRect.onValueChanged.AddListener(OnValueChanged);
        maskSize = scrollRect.rectTransform().rect.size;
        originPos = this.rectTransform().anchoredPosition;
        chatCell.SetActiveEx(false);
    }

    void Start()
    {
        ReBuild(true);
    }

    public void ReBuild(bool isRefush = true, bool isBottom = true)
    {
        heightRecorded = false;
        if (isRefush)
        {
            foreach (var item in cellScreens)
            {
                item.Destroy();
                GameObject.Destroy(item.ctrl.gameObject);
            }

            cellScreens.Clear();
            cellSizes.Clear();

            // Builds only the newest MaxCellCount messages: with CellCount 250 the loop runs from
            // index 50 to 249.
            var index = 0;
            if (CellCount > MaxCellCount)
            {
                index = CellCount - MaxCellCount;
 
            }
			
			// With ShowCount 50 and CellCount 250, Show is 200, so cells 50 to 199 are created
			// hidden and 200 to 249 shown.
			var Show = 0;
            if (CellCount > ShowCount)
            {
                Show = CellCount - ShowCount;
				
            }
			for (var i = index; i < CellCount; i++)
			{
				var item = CreateCell(i);
				if (i < Show)
					item.ctrl.SetActiveEx(false);
				else
					item.ctrl.SetActiveEx(true);
            }
        }
        else
        {
            // Keeps the existing cells. Sizes are refreshed by each cell's stored message index.
            cellSizes.Clear();
            for (int i = 0; i < cellScreens.Count; i++)
            {
                var cellSize = onUpdateCell(cellScreens[i], cellScreens[i].ctrl.index);
                cellSizes.Add(cellSize);
            }
			var Show = 0;
            if (CellCount > ShowCount)
            {
                Show = CellCount - ShowCount;
				
            }

			// Hides by message index: cells below CellCount - ShowCount are hidden and the
			// rest are shown.
			for (int j = 0; j < cellScreens.Count; j++)
			{
				if(cellScreens[j].ctrl.index<Show)
					cellScreens[j].ctrl.SetActiveEx(false);
                else
					cellScreens[j].ctrl.SetActiveEx(true);
            }
        }

        if (isBottom)
        {
            if (coroutine != null)
            {
                StopCoroutine(coroutine);
            }

            // Overrides the height CreateCell recorded, so ScrollTo1 only waits until the content
            // rect's y reaches height (60) in magnitude.
            nowheight = 0;
            if (gameObject.activeSelf)
                coroutine = StartCoroutine(ScrollTo1(Vector2.zero));
        }
    }

	
  
  /// <summary>
  /// Only stores the value; it takes effect on the next ReBuild or scroll change.
  /// </summary>
  public void ShowHideCount(int show)
    {
       ShowCount = show;
    }

    /// <summary>
    /// Waits a frame if no height was recorded, then polls every frame until the content rect's y
    /// is at least height beyond nowheight, then waits 0.2 s and sets the scroll position, where
    /// (0,0) is the bottom-left.
    /// </summary>
    public IEnumerator ScrollTo1(Vector2 pos)
    {
        if (!heightRecorded)
        {
            yield return null;
        }

        while (true)
        {
            if (Math.Abs(nowheight) + height <= Math.Abs(this.rectTransform().rect.y))
                break;
            yield return null;
        }

        yield return WaitForSecondsCache.GetWaitForSeconds(0.2f);
        scrollRect.normalizedPosition = pos;
    }

    public void ScrollTo(Vector2 pos)
    {
        Scheduler.DaleyScheduler(0.2f, () => { scrollRect.normalizedPosition = pos; });
    }

    SubScreenBase CreateCell(int index)
    {
        var item = Instantiate(chatCell, transform);
        // Only the first three clones start active; ReBuild sets every cell's state afterwards,
        // while AddCell does so only near the bottom.
        if (cellScreens.Count <= 2)
        {
            item.SetActiveEx(true);
        }
        else
        {
            item.SetActiveEx(false);
        }

        var screen = Activator.CreateInstance(cellScreenBase, new object[] { item }) as SubScreenBase;
        screen.Init();
        // This message index is what OnValueChanged compares against CellCount - ShowCount.
        screen.ctrl.index = index;
        item.screenBase = screen;
        var size = onUpdateCell(screen, index);
        LayoutRebuilder.ForceRebuildLayoutImmediate(item.rectTransform());
        cellSizes.Add(size);
        cellScreens.Add(screen);

        // True only when indexes start at 0 and are contiguous: a ReBuild from index 0 records
        // after every cell, but one starting at 50 never matches, leaving heightRecorded false.
        if (index == cellScreens.Count - 1)
        {
            nowheight = this.rectTransform().rect.y;
            heightRecorded = true;
        }

        return screen;
    }

    public void AddCell(bool isBottom = true)
    {
        bool end = isBottom;

        if (scrollRect.verticalNormalizedPosition <= 0.1f)
        {
            end = true; //缓冲
        }


        // The new cell takes index CellCount before the count is incremented, so indexes stay one
        // per message.
        var cell = CreateCell(CellCount);

        // Near the bottom the new cell is shown and broadcast; otherwise it keeps the state
        // CreateCell gave it and null is broadcast.
        if (scrollRect.verticalNormalizedPosition <= 0.1f)
        {
            cell.ctrl.SetActiveEx(true);
            EventManager.OnChatCtrl.BroadcastMessage(cell);   //刷新数据后做的事情
        }
        else
        {
            EventManager.OnChatCtrl.BroadcastMessage(null);   //刷新数据后做的事情
        }





        CellCount++;

        // Keeps at most MaxCellCount cells by destroying the oldest screen and its GameObject.
        if (CellCount > MaxCellCount)
        {
            cellScreens[0].Destroy();
            GameObject.Destroy(cellScreens[0].ctrl.gameObject);
            cellScreens.RemoveAt(0);
        }

        if (end)
            ScrollTo(Vector2.zero);
    }

    /// <summary>
    /// Near the bottom, shows each hidden cell among the newest ShowCount and broadcasts it.
    /// </summary>
    void OnValueChanged(Vector2 pos)
    {
        if (scrollRect.verticalNormalizedPosition <= 0.1f)
        {
            foreach (var item in cellScreens)
            {
                // With CellCount 300 and ShowCount 50, only hidden cells with index 250 or more
                // are shown.
                if (item.ctrl.gameObject.activeSelf == false&&item.ctrl.index>=CellCount-ShowCount)
                {
                    item.ctrl.SetActiveEx(true);
                    
                    EventManager.OnChatCtrl.BroadcastMessage(item);   //刷新数据后做的事情
                }
            }
        }
    }
}
