/*
 * Virtualised scrolling list or grid inside a ScrollRect, where only cells overlapping the mask
 * get a live UISubCtrlBase. Cells that scroll out are unbound, hidden and pushed onto recycleList
 * for reuse. Positions come from padding, cellSize, spacing and ColOrRowCount and are cached in
 * childPositions. Live cells are found again by matching their anchoredPosition. Each live cell is
 * paired with a SubScreenBase, which onUpdateCell fills for its index. Awake captures the
 * ScrollRect and sizes, Start builds the first view, and OnValueChanged keeps it in step while
 * scrolling.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class ReuseLayout : LayoutGroup
{
    protected ScrollRect scrollRect;

    protected Vector2 contentSize;

    protected Vector2 maskSize;

    /// <summary>
    /// Content anchoredPosition recorded by SetContentSize; OverRange measures scrolling as the
    /// offset from it.
    /// </summary>
    protected Vector2 originPos;

    /// <summary>
    /// Set at the end of Awake; before that, Rebuild does nothing beyond the SetSize step.
    /// </summary>
    protected bool initOk;

    public UISubCtrlBase cell;
    [Header("子项大小")]
    public Vector2 cellSize;

    [Header("子项间隔")]
    public float space;

    [Header("横项间隔")]
    public float space2;

    [Header("子项数量")]
    public int cellCount;

    /// <summary>
    /// Called with the cell's SubScreenBase and its data index whenever a cell is built or
    /// refreshed.
    /// </summary>
    public System.Action<SubScreenBase, int> onUpdateCell;

    public System.Action<SubScreenBase> onSelectCell;

    /// <summary>
    /// Live cells keyed by data index.
    /// </summary>
    protected Dictionary<int, UISubCtrlBase> childList = new Dictionary<int, UISubCtrlBase>();

    protected Stack<UISubCtrlBase> recycleList = new Stack<UISubCtrlBase>();

    /// <summary>
    /// Cached anchored positions by index; GetCellPos computes a position when the index is past
    /// the cache.
    /// </summary>
    protected List<Vector2> childPositions = new List<Vector2>();

    public List<SubScreenBase> subScreenList { get; private set; }

    /// <summary>
    /// Must have a constructor taking (UISubCtrlBase, ScrollCellParameter), because
    /// CreateSubScreenBase builds it through Activator.
    /// </summary>
    public Type cellScreenBase;

    [Header("lua脚本")]
    public string luaCellScreenBase;

    public LayourDir dir = LayourDir.Vertical;

    /// <summary>
    /// Columns per row when vertical, rows per column when horizontal. It is used as a divisor and
    /// a modulus, so zero throws in CalculateCellPos.
    /// </summary>
    [Header("父子项行列数")]
    public int ColOrRowCount = 1;


    public GameObject m_PointingFirstArrow;

    public GameObject m_PointingEndArrow;

    public bool m_IsShowArrow = true;


    [Header("设置子物体跟随主物体长度")]
    public bool Setwidth;

    [Header("原界面大小")]
    public Vector2 adverb;
    [Header("设置物体大小")]
    public bool SetVize;

    /// <summary>
    /// cellSize as captured in Awake, kept as the base for SetVize scaling.
    /// </summary>
    private Vector2 originalCellSize; 
    /// <summary>
    /// These layout passes are empty, so the layout system never moves cells; BuildCells places
    /// them.
    /// </summary>
    public override void CalculateLayoutInputVertical()
    {
    }

    public override void SetLayoutHorizontal()
    {
    }


    public override void SetLayoutVertical()
    {
    }

    protected override void Awake()
    {
        base.Awake();
        subScreenList = new List<SubScreenBase>();
        // A ScrollRect must exist on this object or a parent, or the next line throws.
        scrollRect = GetComponentInParent<ScrollRect>();
        scrollRect.vertical = dir == LayourDir.Vertical;
        scrollRect.horizontal = dir == LayourDir.Horizontal;
        scrollRect.onValueChanged.AddListener(OnValueChanged);
        // The template cell stays hidden; CreateCell clones it.
        GameObjectEx.SetActiveEx(cell, false);
        if (m_PointingFirstArrow != null)
            m_PointingFirstArrow.SetActive(false);
        if (m_PointingEndArrow != null)
            m_PointingEndArrow.SetActive(false);
        // The ScrollRect's own rect size serves as the visible window in OverRange.
        maskSize = scrollRect.GetComponent<RectTransform>().rect.size;
        contentSize = base.rectTransform.rect.size;
        initOk = true;
        originalCellSize = cellSize;
    }

    public void ScrollTo(Vector2 pos)
    {
        // The position is applied through Scheduler.DaleyScheduler with 0.2 rather than at once;
        // (0,0) is the bottom-left end.
        Scheduler.DaleyScheduler(0.2f, () =>
        {
            scrollRect.normalizedPosition = pos;
        });
    }
    #region Manual

    public IEnumerator ScrollPos(float pos)
    {
        if (dir == LayourDir.Vertical)
        {
            // Each frame moves a Time.deltaTime fraction of the remaining distance and stops
            // within 0.01, so the motion slows as it nears the target.
            while (Mathf.Abs(pos - scrollRect.verticalNormalizedPosition) > 0.01f)
            {
                scrollRect.verticalNormalizedPosition = Mathf.Lerp(scrollRect.verticalNormalizedPosition, pos, Time.deltaTime);
                yield return null;
            }
        }
        else
        {
            while (Mathf.Abs(pos - scrollRect.horizontalNormalizedPosition) > 0.01f)
            {
                scrollRect.horizontalNormalizedPosition = Mathf.Lerp(scrollRect.horizontalNormalizedPosition, pos, Time.deltaTime);
                yield return null;
            }
        }
    }

    public IEnumerator SelectCell(int index, bool isImmediately = true)
    {
        // Waits one frame before reading cellCount and scrolling.
        yield return null;
        if (index < cellCount)
        {
            // The fraction is inverted because vertical normalized position is 1 at the top. Index
            // 2 of 10 gives 0.2 and scrolls to 0.8; the horizontal branch uses the same inversion.
            float pos = (float)index / (float)cellCount;
            if (isImmediately)
            {
                if (dir == LayourDir.Vertical)
                {
                    scrollRect.verticalNormalizedPosition = 1 - pos;
                }
                else
                {
                    scrollRect.horizontalNormalizedPosition = 1 - pos;
                }
                yield return null;
            }
            else
            {
                yield return ScrollPos(1 - pos);
            }
            // onSelectCell fires only when a live cell sits at this index's position after
            // scrolling.
            var cellPos = GetCellPos(index);
            var uISubCtrlBase = GetChildByPos(cellPos);
            if (uISubCtrlBase != null)
            {
                onSelectCell?.Invoke(uISubCtrlBase.screenBase);
            }
        }
    }
    #endregion

    [ContextMenu("Apply")]
    public void Apply()
    {
        Rebuild(true);
        SetDirty();
    }
    public virtual void Rebuild(bool isMandatory = false, bool SetSize = false, bool ToZreo = false, bool Shuaxing =false)
    {
        // The SetSize options change cellSize before the initOk check, and Setwidth takes
        // precedence over SetVize.
        if (SetSize)
        {
            if (Setwidth)
            {
                // Makes each cell as wide as this content's sizeDelta.
                cellSize = new Vector2(GameObjectEx.rectTransform(transform).sizeDelta.x, cellSize.y);
            }
            else if (SetVize)
            {
                if (adverb != Vector2.zero && originalCellSize != Vector2.zero)
                {
                    var KuanGao = GameObjectEx.rectTransform(transform.parent).rect;

                    // Scales the original cell size by parent size over reference size, e.g.
                    // parent 1080 wide, adverb.x 540 and originalCellSize.x 100 give a width of 200.
                    Vector2 vpply = new Vector2(KuanGao.width / adverb.x * originalCellSize.x, KuanGao.height / adverb.y * originalCellSize.y);

                    cellSize = vpply;
                }
            }
        }
        if (!initOk) return;
        // A mandatory rebuild recomputes every cached position and resets the content size and
        // position. It returns every live cell to recycleList, destroys all sub screens, then
        // builds the cells now in view. Only this path writes a changed cellSize into
        // childPositions.
        if (isMandatory)
        {
            childPositions.Clear();
            for (int i = 0; i < cellCount; i++)
            {
                Vector2 childPos = CalculateCellPos(i);
                childPositions.Add(childPos);
            }
            SetContentSize(true);
            foreach (UISubCtrlBase child in childList.Values)
            {
                if (child != null)
                {
                    if (child.screenBase != null)
                    {
                        child.screenBase.UnBind();
                    }
                    recycleList.Push(child);
                    GameObjectEx.SetActiveEx(child, false);
                    child.screenBase = null;
                }
            }
            foreach (var subScreen in subScreenList)
            {
                // Emptying subScreenList makes CreateSubScreenBase create fresh instances instead
                // of rebinding.
                subScreen.Destroy();
            }
            subScreenList.Clear();
            childList.Clear();
            for (int i = 0; i < cellCount; i++)
            {
                var childPos = GetCellPos(i);
                if (!OverRange(childPos))
                {
                    BuildCells(i);
                }
            }
        }
        else
        {
            // The light path keeps existing cells: it sends onUpdateCell for those in view and
            // builds missing ones. Cells already out of view are left to OnValueChanged.
            for (int i = 0; i < cellCount; i++)
            {
                var childPos = GetCellPos(i);
                if (!OverRange(childPos))
                {
                    var child = GetChildByPos(childPos);
                    if (child != null)
                    {
                        onUpdateCell?.Invoke(child.screenBase, i);
                    }
                    else
                    {
                        BuildCells(i);
                    }
                }
            }
            SetContentSize(ToZreo);
            //刷新
            if (Shuaxing == true)
            {
                // With Shuaxing, five or fewer cells scroll to (0,0). Longer lists scroll there
                // only when verticalNormalizedPosition is already at most 0.2, or at most 0.5 for
                // fewer than ten cells.
                if (cellCount <= 5)
                {
                    ScrollTo(Vector2.zero);
                }
                else
                {
                    float key = 0.2f;
                    if (cellCount < 10) { key = 0.5f; }
                    if (this.scrollRect.verticalNormalizedPosition <= key)
                    {
                        ScrollTo(Vector2.zero);
                    }
                }
            }
        }
        if (ToZreo)
        {
            ScrollTo(Vector2.zero);
        }
        ShowArrow();
    }

    protected void Init()
    {
        // Without a template nothing is built, not even the cached positions.
        if (cell == null)
        {
            Debug.LogError(" cell is null");
            return;
        }

        for (int i = 0; i < cellCount; i++)
        {
            Vector2 childPos = CalculateCellPos(i);
            childPositions.Add(childPos);
        }
        SetContentSize(true);
        Rebuild();
    }

    protected void SetContentSize(bool SetTo = true)
    {
        if (rectTransform == null)
        {
            return;
        }
        // Resetting to maskSize first makes the cross axis match the mask, so only the scroll axis
        // is computed.
        rectTransform.sizeDelta = maskSize;
        if (dir == LayourDir.Vertical)
        {
            // For example, 5 cells, 2 per row, height 50 and space 10 give 3 rows and 3*50+2*10 =
            // 170, plus padding.top.
            int row = Mathf.CeilToInt((float)cellCount / (float)ColOrRowCount);
            contentSize = new Vector2(rectTransform.sizeDelta.x, row * cellSize.y + (row - 1) * space);
            // padding.left widens and padding.top lengthens the content; right and bottom padding
            // play no part.
            contentSize += new Vector2(padding.left, padding.top);
        }
        else
        {
            int column = Mathf.CeilToInt((float)cellCount / (float)ColOrRowCount);
            if (space2 != 0)
            {
                contentSize = new Vector2(column * cellSize.x + (column - 1) * space2, rectTransform.sizeDelta.y);
            }
            else
            {
                contentSize = new Vector2(column * cellSize.x + (column - 1) * space, rectTransform.sizeDelta.y);
            }
            contentSize += new Vector2(padding.left, padding.top);
        }
        rectTransform.sizeDelta = contentSize;
        // SetTo resets scrolling to the start. Either way, originPos then records the current
        // position as the new reference.
        if (SetTo)
            rectTransform.anchoredPosition = Vector2.zero;
        originPos = rectTransform.anchoredPosition;
    }

    protected SubScreenBase CreateSubScreenBase(UISubCtrlBase uISubCtrlBase, int index)
    {
        SubScreenBase screenBase = null;
        // An existing sub screen at this list position is rebound to the reused view rather than
        // recreated.
        if (index < subScreenList.Count)
        {
            subScreenList[index].ReBind(uISubCtrlBase);
            return subScreenList[index];
        }
        // With cellScreenBase null, null is returned and onUpdateCell receives null.
        if (cellScreenBase != null)
        {
            screenBase = Activator.CreateInstance(cellScreenBase, uISubCtrlBase, new ScrollCellParameter(index, this)) as SubScreenBase;
            screenBase.Init();
            uISubCtrlBase.screenBase = screenBase;
            subScreenList.Add(screenBase);
        }
        return screenBase;
    }

    protected float BuildCells(int index)
    {
        // Returns 0 and builds nothing unless a C# type or a lua script name is set.
        if (cellScreenBase == null && string.IsNullOrEmpty(luaCellScreenBase)) return 0;
        UISubCtrlBase child = null;
        if (recycleList.Count > 0)
        {
            child = recycleList.Pop();
        }
        else
        {
            child = CreateCell(index);
        }
        child.isJoinReuse = true;
        // Add throws if the index already has a live cell, so callers build only indices with no
        // child at their position.
        childList.Add(index, child);
        child.name = "cellClone" + index.ToString();
        GameObjectEx.SetActiveEx(child, true);

        SubScreenBase subScreen = CreateSubScreenBase(child, index);
        if (dir == LayourDir.Vertical)
        {
            var cellPos = GetCellPos(index);
            child.GetComponent<RectTransform>().anchoredPosition = cellPos;
            onUpdateCell?.Invoke(subScreen, index);
            // Returns the cell's offset along the scroll axis: the downward distance when
            // vertical, x when horizontal.
            return -cellPos.y;
        }
        else
        {
            var cellPos = GetCellPos(index);
            child.GetComponent<RectTransform>().anchoredPosition = cellPos;
            onUpdateCell?.Invoke(subScreen, index);
            return cellPos.x;
        }
    }


    protected Vector2 CalculateCellPos(int index)
    {
        int column = 0;
        int row = 0;
        if (dir == LayourDir.Vertical)
        {
            // For example, vertical with 2 per row, cellSize (100,50), space 10 and no padding:
            // index 3 is column 1, row 1, which gives (110, -60).
            column = index % ColOrRowCount;
            row = index / ColOrRowCount;
        }
        else
        {
            column = index / ColOrRowCount;
            row = index % ColOrRowCount;
        }
        // y grows downward and is negated on return, because cells are anchored at the content's
        // top left.
        float y = padding.top + row * cellSize.y + row * space;
        float x = 0;
        // A nonzero space2 replaces space between columns; rows always use space.
        if (space2 != 0)
        {
            x = padding.left + column * cellSize.x + column * space2;
        }
        else
        {
            x = padding.left + column * cellSize.x + column * space;
        }
        return new Vector2(x, -y);
    }

    protected Vector2 GetCellPos(int index)
    {
        if (childPositions.Count > index)
        {
            return childPositions[index];
        }
        return CalculateCellPos(index);
    }

    public UISubCtrlBase CreateCell(int index)
    {
        GameObject child = GameObject.Instantiate(cell.gameObject, transform);
        // Only new clones get cellSize here; recycled cells keep the size they were created with.
        child.GetComponent<RectTransform>().sizeDelta = cellSize;
        child.SetActive(true);
        UISubCtrlBase go = child.GetComponent<UISubCtrlBase>();
        var rect = child.GetComponent<RectTransform>();
        // The top-left pivot and anchors make stored positions offsets from the content's top-left
        // corner.
        rect.pivot = new Vector2(0, 1);
        rect.anchorMin = new Vector2(0, 1);
        rect.anchorMax = new Vector2(0, 1);
        return go;
    }

    /// <summary>
    /// Runs on every ScrollRect move. It walks all indices, recycling live cells that are now out
    /// of range and building in-range cells that have none.
    /// </summary>
    protected virtual void OnValueChanged(Vector2 pos)
    {
        for (int i = 0; i < cellCount; i++)
        {
            var cellPos = GetCellPos(i);
            var uISubCtrlBase = GetChildByPos(cellPos);
            if (OverRange(cellPos))
            {
                if (uISubCtrlBase != null)
                {
                    if (uISubCtrlBase.screenBase != null)
                    {
                        uISubCtrlBase.screenBase.UnBind();
                    }
                    recycleList.Push(uISubCtrlBase);
                    childList.Remove(i);
                    GameObjectEx.SetActiveEx(uISubCtrlBase, false);
                    uISubCtrlBase.screenBase = null;
                }
            }
            else
            {
                if (uISubCtrlBase == null)
                {
                    BuildCells(i);
                }
            }
        }
        ShowArrow();
    }

    protected void ShowArrow()
    {
        // With no cells both arrows hide, because index cellCount - 1 would be invalid.
        if (cellCount == 0)
        {
            if (m_PointingFirstArrow != null)
                m_PointingFirstArrow.SetActive(false);
            if (m_PointingEndArrow != null)
                m_PointingEndArrow.SetActive(false);
            return;
        }
        if (m_IsShowArrow)
        {
            // The first arrow shows while the first cell's top-left corner is outside the mask;
            // the end arrow shows while the last cell's far corner is outside it.
            bool isStartShow = OverRangeShow(GetCellPos(0),true);
            if (m_PointingFirstArrow != null)
                m_PointingFirstArrow.SetActive(isStartShow);
            bool isEndShow = OverRangeShow(GetCellPos(cellCount - 1),false);
            if (m_PointingEndArrow != null)
                m_PointingEndArrow.SetActive(isEndShow);
        }
    }

    protected UISubCtrlBase GetChildByPos(Vector2 pos)
    {
        foreach (UISubCtrlBase child in childList.Values)
        {
            // Matches within 0.1 units, so live cells are identified by where they sit rather than
            // by index.
            if (Vector2.Distance(child.GetComponent<RectTransform>().anchoredPosition, pos) < 0.1f)
            {
                return child;
            }
        }
        return null;
    }

    protected bool OverRange(Vector2 pos)
    {
        if (rectTransform == null)
        {
            // Without a RectTransform, every cell counts as in range.
            return false;
        }
        // For example, content scrolled up 300 from originPos moves a cell stored at (0,-400) to
        // (0,-100). That point is flipped to (0,100) before the mask test.
        Vector2 basePos = rectTransform.anchoredPosition - originPos;
        Rect maskRange = new Rect(originPos, maskSize);
        var targetPos = pos + basePos;
        targetPos.y = -targetPos.y;
        if (dir == LayourDir.Vertical)
        {
            if (maskRange.Contains(targetPos))
            {
                return false;
            }
            // A cell counts as visible if its leading corner, or the point one cell length further
            // along the scroll axis, lies in the mask.
            targetPos.y = targetPos.y + cellSize.y;
            if (maskRange.Contains(targetPos))
            {
                return false;
            }
            return true;
        }
        else
        {
            if (maskRange.Contains(targetPos))
            {
                return false;
            }
            targetPos.x = targetPos.x + cellSize.x;
            if (maskRange.Contains(targetPos))
            {
                return false;
            }
            return true;
        }
    }

    private bool OverRangeShow(Vector2 pos,bool first)
    {
        // Like OverRange, but tests only the leading corner for the first cell and only the far
        // corner for the last.
        Vector2 basePos = rectTransform.anchoredPosition - originPos;
        Rect maskRange = new Rect(originPos, maskSize);
        var targetPos = pos + basePos;
        targetPos.y = -targetPos.y;
        if (dir == LayourDir.Vertical)
        {            
            if (maskRange.Contains(targetPos) && first)
            {
                return false;
            }
            if (!first)
            {
                targetPos.y = targetPos.y + cellSize.y;
                if (maskRange.Contains(targetPos))
                {
                    return false;
                }
            }
            return true;
        }
        else
        {
            if (maskRange.Contains(targetPos) && first)
            {
                return false;
            }
            if (!first)
            {
                targetPos.x = targetPos.x + cellSize.x;
                if (maskRange.Contains(targetPos))
                {
                    return false;
                }
            }
            return true;
        }
    }

    protected override void Start()
    {
        base.Start();
        // Init runs in Start, after Awake has set up the ScrollRect and the sizes.
        Init();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // subScreenList is null if Awake never ran.
        if (subScreenList != null)
        {
            foreach (var subScreen in subScreenList)
            {
                if (subScreen != null)
                {
                    subScreen.Destroy();
                }
            }
            subScreenList.Clear();
        }
    }
}
