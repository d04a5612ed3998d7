/*
 * Builds a simpler vertical chat list under the parent ScrollRect: each message index gets an
 * always-active clone of chatCell wrapped in a cellScreenBase instance and filled by onUpdateCell.
 * At most MaxCellCount (50) of the newest messages are kept, and cells carry no stored index, so
 * positions in cellScreens are mapped back to message indexes arithmetically. After a rebuild
 * ScrollTo1 waits for the content to grow before scrolling to the bottom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ChatNewLayout: MonoBehaviour
{
    public UISubCtrlBase chatCell;
    public int CellCount;
    public Type cellScreenBase;
    public Func<SubScreenBase, int, Vector2> onUpdateCell;
    List<Vector2> cellSizes = new List<Vector2>();

    List<SubScreenBase> cellScreens = new List<SubScreenBase>();
    ScrollRect scrollRect;
    Vector2 maskSize;
    Vector2 originPos;

    public const int MaxCellCount = 50;
    public const float height = 60;
    float nowheight;
    bool heightRecorded;
    Coroutine coroutine;

    void Awake()
    {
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

            var index = 0;
            // With CellCount 70 only indexes 20 to 69 are built.
            if (CellCount > MaxCellCount)
            {
                index = CellCount - MaxCellCount;
            }

            for (var i = index; i < CellCount; i++)
            {
                CreateCell(i);
            }
        }
        else
        {
            cellSizes.Clear();
            for (int i = 0; i < cellScreens.Count; i++)
            {
                // Assumes the cells hold the newest messages in order: with CellCount 60 and 50
                // cells, position 0 maps to index 10.
                var cellSize = onUpdateCell(cellScreens[i], CellCount - cellScreens.Count + i);
                cellSizes.Add(cellSize);
            }
        }

        if (isBottom)
        {
            if (coroutine != null)
            {
                StopCoroutine(coroutine);
            }

            // A coroutine cannot start on an inactive GameObject, so the scroll is skipped then.
            if (gameObject.activeSelf)
                coroutine = StartCoroutine(ScrollTo1(Vector2.zero));
        }
    }

    public IEnumerator ScrollTo1(Vector2 pos)
    {
        // Without a recorded height, waits one frame and then skips the polling loop below.
        if (!heightRecorded)
        {
            yield return null;
        }

        // When a cell recorded nowheight, polls each frame until the content is at least height
        // taller than nowheight, then waits 0.2 s.
        while (heightRecorded)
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

    void CreateCell(int index)
    {
        var item = Instantiate(chatCell, transform);
        item.SetActiveEx(true);
        var screen = Activator.CreateInstance(cellScreenBase, new object[] { item }) as SubScreenBase;
        screen.Init();
        item.screenBase = screen;
        var size = onUpdateCell(screen, index);
        cellSizes.Add(size);
        cellScreens.Add(screen);

        // Matches only while cell positions equal message indexes: during a build from 0 and in
        // AddCell until the first trim; a build starting above 0 never records.
        if (index == cellScreens.Count - 1)
        {
            nowheight = this.rectTransform().rect.y;
            heightRecorded = true;
        }
    }

    public void AddCell(bool isBottom = true)
    {
        bool end = isBottom;

        // Being within 0.1 of the bottom forces a scroll to the bottom even when isBottom is
        // false.
        if (scrollRect.verticalNormalizedPosition <= 0.1f)
        {
            end = true; //缓冲
        }

        CreateCell(CellCount);
        // CreateCell used the old CellCount as its index, so the count is raised afterwards.
        CellCount++;

        // Drops the oldest screen and its GameObject to keep at most MaxCellCount (50) cells.
        if (CellCount > MaxCellCount)
        {
            cellScreens[0].Destroy();
            GameObject.Destroy(cellScreens[0].ctrl.gameObject);
            cellScreens.RemoveAt(0);
        }

        if (end)
            ScrollTo(Vector2.zero);
    }

    void OnValueChanged(Vector2 pos)
    {
    }
}
