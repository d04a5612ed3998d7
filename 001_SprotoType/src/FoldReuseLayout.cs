/*
 * Extends a reuse-based scroll layout so that each parent cell can expand a group of sub cells in
 * a grid. In vertical mode the grid sits below the parent, and in horizontal mode it sits beside
 * it. Opening a group grows the content size and builds the sub cells that fall inside the mask.
 * It also shifts every later parent and every shown sub cell by the summed size of the open
 * groups, and closing a group reverses this. Sub cells are keyed by "parent_sub" strings in two
 * dictionaries: one holds the shown controls and one holds their script objects. Controls that
 * scroll out of view are stacked for reuse, while their scripts stay cached. subCellCount must
 * hold a group size for each parent index before a group is opened.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FoldReuseLayout : ReuseLayout
{
    [Header("子项行列数")]
    public int SubColOrRowCount = 1;//子项行列数
    public UISubCtrlBase subCell;//子项预制
    [Header("子项大小")]
    public UnityEngine.Vector2 subCellSize;
    public Type subCellScreenBase;//子项
    [Header("子项lua脚本")]
    public string luaSubCellScreenBase;//子项lua scrip
    public Action<SubScreenBase, int, int> onUpdateSubCell;//子项刷新
    [Header("子项之间间隔")]
    public int subCellSpace;//子项之间间隔
    [Header("父子项与子项之间间隔")]
    public int CellAndSubCellSpace;//父子项与子项之间间隔

    /// <summary>
    /// One flag per parent cell. It is sized to cellCount on the first Rebuild and cleared on a
    /// mandatory Rebuild, so ChangeCell, IsCellFold, OpenCell and CloseCell need a Rebuild to have
    /// run first.
    /// </summary>
    private bool[] openCellDic;//是否打开状态
    /// <summary>
    /// Shown sub cell controls, keyed by "parent_sub". CreateSubCell also gives each control that
    /// same GameObject name.
    /// </summary>
    private Dictionary<string, UISubCtrlBase> useCtrlList = new Dictionary<string, UISubCtrlBase>();

    /// <summary>
    /// Script objects under the same keys as useCtrlList. They outlive a control recycled on
    /// scroll, so BuildSubCell can rebind a script instead of creating a new one.
    /// </summary>
    public Dictionary<string, SubScreenBase> subCellScreenList { get; private set; }
    /// <summary>
    /// Group size for each parent index, supplied by the caller and read by both opening and
    /// closing.
    /// </summary>
    public List<int> subCellCount;//打开的子项组大小
    protected Stack<UISubCtrlBase> recycleCtrlList = new Stack<UISubCtrlBase>();//回收可用对象
    protected override void Awake()
    {
        // Parents are forced into a single line before base initialization runs.
        ColOrRowCount = 1;//f父项只能为1行
        base.Awake();
        subCellScreenList = new Dictionary<string, SubScreenBase>();
        // The template is hidden; clones are activated in CreateSubCell.
        subCell.SetActiveEx(false);
    }

    //刷新子项
    public override void Rebuild(bool isMandatory = false, bool SetSize = false, bool ToZreo = false, bool Shuaxing = false)
    {
        // The base always gets false for the size, zero and refresh flags, whatever the caller
        // passes.
        base.Rebuild(isMandatory, false, false, false);
        if (openCellDic == null)
        {
            openCellDic = new bool[cellCount];
        }
        // A mandatory rebuild forgets every open group: scripts are destroyed, and controls are
        // unbound, hidden and stacked for reuse.
        if (isMandatory)
        {
            openCellDic = new bool[cellCount];
            //销毁原有数据
            foreach (var subCellScreenBase in subCellScreenList.Values)
            {
                subCellScreenBase.Destroy();
            }
            subCellScreenList.Clear();
            foreach (var subCell1 in useCtrlList.Values)
            {
                subCell1.SetActiveEx(false);
                subCell1.screenBase.UnBind();
                recycleCtrlList.Push(subCell1);
            }
            useCtrlList.Clear();
        }
        else
        {
            //再起刷新
            foreach (var kvp in subCellScreenList)
            {
                // A key such as "3_2" parses to [3, 2], so the callback gets the parent and sub
                // index of each cached script.
                var v = StringToIndexs(kvp.Key);
                onUpdateSubCell?.Invoke(kvp.Value, v[0], v[1]);
            }
        }
    }
    /// <summary>
    /// Splits on '_' and converts each part; a part that is not an integer makes Convert.ToInt32
    /// throw a FormatException.
    /// </summary>
    private int[] StringToIndexs(string name)
    {
        var sArray = name.Split('_');
        int[] rt = new int[sArray.Length];
        for (int i = 0; i < sArray.Length; i++)
            rt[i] = Convert.ToInt32(sArray[i]);
        return rt;
    }
    /// <summary>
    /// Controls are not indexed by position, so this scans every shown control for one within 0.1
    /// units of pos and returns null if none matches.
    /// </summary>
    public UISubCtrlBase GetSubCellByPos(Vector2 pos)
    {
        foreach(var v in useCtrlList.Values)
        {
            if(Vector2.Distance(v.GetComponent<RectTransform>().anchoredPosition,pos)<0.1f)
            {
                return v;
            }
        }
        return null;
    }
    /// <summary>
    /// Offsets pos by how far the content has moved from originPos, then flips y so that downward
    /// is positive as in Rect. It then tests the start corner and the corner one sub cell further
    /// along the scroll axis. For example, with the mask spanning y 0 to 500, a flipped y of -30
    /// and subCellSize.y of 50, the second test lands at 20 and passes, so the cell counts as in
    /// range.
    /// </summary>
    protected bool SubCellOverRange(Vector2 pos)
    {
        var offestPos = rectTransform.anchoredPosition - originPos;
        var rect = new Rect(originPos, maskSize);
        var worldPos = pos + offestPos;
        worldPos.y = -worldPos.y;
        if (dir == LayourDir.Vertical)
        {
            //纵向多行
            if (rect.Contains(worldPos)) return false;
            worldPos.y += subCellSize.y;
            if (rect.Contains(worldPos)) return false;
            return true;
        }
        else
        {
            //横向多槽
            if (rect.Contains(worldPos)) return false;
            worldPos.x += subCellSize.x;
            if (rect.Contains(worldPos)) return false;
            return true;
        }
    }
    //移动刷新处理
    protected override void OnValueChanged(Vector2 pos)
    {
        // The base handles the parent cells first; then every open group is checked one sub index
        // at a time.
        base.OnValueChanged(pos);
        for (int i = 0; i < cellCount; i++)
        {
            if (openCellDic != null &&  i< openCellDic.Length&&openCellDic[i])
            {
                //关闭状态先销毁多余的游戏物体
                for(int j = 0;j < subCellCount[i]; j++)
                {
                    var pos2 = GetSubCellPos(i, j);
                    var subCtrl = GetSubCellByPos(pos2);
                    if (SubCellOverRange(pos2))
                    {
                        // Out-of-range controls are unbound, hidden, stacked and dropped from
                        // useCtrlList, but their scripts stay in subCellScreenList for later
                        // rebinding.
                        if (subCtrl!=null)
                        {
                            subCtrl.screenBase.UnBind();
                            subCtrl.SetActiveEx(false);
                            recycleCtrlList.Push(subCtrl);
                            useCtrlList.Remove(subCtrl.name);
                            subCtrl.name = "";
                            subCtrl.screenBase = null;
                        }
                    }
                    else
                    {
                        // The position is in view but has no control, so one is built, reusing a
                        // cached script if one exists.
                        if(subCtrl==null)
                            BuildSubCell(i, j);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Pops a recycled control or clones the template under this transform, then names and
    /// registers it. Dictionary.Add throws if the name is already registered.
    /// </summary>
    private UISubCtrlBase CreateSubCell(string name)
    {
        UISubCtrlBase ctrl;
        if(recycleCtrlList.Count>0)
        {
            ctrl = recycleCtrlList.Pop();
        }
        else
            ctrl = Instantiate(subCell, transform);
        ctrl.SetActiveEx(true);
        ctrl.name = name;
        useCtrlList.Add(name, ctrl);
        return ctrl;
    }
    private string GetSubCellName(int fristIndex,int index)
    {
        return $"{fristIndex}_{index}";
    }
    /// <summary>
    /// Unlike scroll recycling, this destroys the cached scripts too, so nothing of the closed
    /// group remains.
    /// </summary>
    private void DelSubCell(int fristIndex)
    {
        for (int i = 0; i < subCellCount[fristIndex]; i++)
        {
            var name = GetSubCellName(fristIndex, i);
            if (subCellScreenList.ContainsKey(name))
            {
                subCellScreenList[name].Destroy();//销毁
                subCellScreenList.Remove(name);
            }
            if (useCtrlList.ContainsKey(name))
            {
                useCtrlList[name].screenBase.UnBind();
                recycleCtrlList.Push(useCtrlList[name]);
                useCtrlList[name].SetActiveEx(false);
                useCtrlList[name].name = "";
                useCtrlList.Remove(name);
            }
        }
    }
    /// <summary>
    /// Returns early when neither a C# type nor a lua script name is set, or when the position is
    /// out of view. A cached script is rebound to the new control; otherwise one is created from
    /// subCellScreenBase. If only the lua name is set and nothing is cached, scrip stays null and
    /// the callback receives null.
    /// </summary>
    private void BuildSubCell(int fristIndex, int index)
    {
        if (subCellScreenBase == null && string.IsNullOrEmpty(luaSubCellScreenBase))
            return;
        var pos = GetSubCellPos(fristIndex, index);
        if (SubCellOverRange(pos))
            return;
        SubScreenBase scrip = null;
        var name = GetSubCellName(fristIndex, index);
        var ctrl = CreateSubCell(name);
        if (subCellScreenList.ContainsKey(name))
        {
            scrip = subCellScreenList[name];
            scrip.ReBind(ctrl);
        }
        else if (subCellScreenBase != null)
        {
            scrip = Activator.CreateInstance(subCellScreenBase, ctrl, new ScrollCellParameter(index, this)) as SubScreenBase;
            scrip.Init();
            ctrl.screenBase = scrip;
            subCellScreenList.Add(name, scrip);
        }
        ctrl.rectTransform().anchoredPosition = pos;
        onUpdateSubCell?.Invoke(scrip, fristIndex, index);
    }
    /// <summary>
    /// 刷新显示子项位置
    /// </summary>
    private void UpdateCellPos()
    {
        // Sums the size of every open group above each parent and adds it to that parent's base
        // position. Example (vertical): 5 sub cells, 2 per row, subCellSize.y 40, subCellSpace 10,
        // CellAndSubCellSpace 20 gives 3 rows, 3*40+2*10=140, flipped to -140, minus 20 = -160
        // added to every later parent.
        Vector2 addPos = Vector2.zero;
        for (int i = 0; i < cellCount; i++)
        {
            if (i < openCellDic.Length && openCellDic[i])
            {
                //计算增加叠加大小
                var rect = GetSubCellSize(subCellCount[i]);
                rect.y = -rect.y;
                if (dir == LayourDir.Vertical)
                {
                    rect.y -= CellAndSubCellSpace;
                }
                else
                {
                    rect.x += CellAndSubCellSpace;
                }
                addPos += rect;
            }
            if (i + 1 < childPositions.Count)
                childPositions[i + 1] = CalculateCellPos(i + 1) + addPos;
        }
        foreach (var kvp in childList)
        {
            kvp.Value.rectTransform().anchoredPosition = childPositions[kvp.Key];
        }

        // Sub cells are repositioned from their keys, because their parents may have moved.
        foreach (var kvp in useCtrlList)
        {
            var v = StringToIndexs(kvp.Key);
            kvp.Value.rectTransform().anchoredPosition = GetSubCellPos(v[0], v[1]);
        }
    }
    /// <summary>
    /// 得到子项位置
    /// </summary>
    private Vector2 GetSubCellPos(int fristIndex, int index)
    {
        // The parent position plus the grid offset, pushed past the parent cell and the
        // parent-to-sub gap along the scroll axis.
        var firstpos = GetCellPos(fristIndex);
        var pos = GetSubCellInternalPos(index);
        if (dir == LayourDir.Vertical)
        {
            //纵向多行
            pos.y -= (cellSize.y + CellAndSubCellSpace);
        }
        else
        {
            //横向多列
            pos.x += (cellSize.x + CellAndSubCellSpace);
        }
        return firstpos + pos;
    }
    /// <summary>
    /// 得到所有子项相对位置
    /// </summary>
    private Vector2 GetSubCellInternalPos(int subCount)
    {
        // Vertical fills across columns and then down rows; horizontal fills down rows and then
        // across columns. Example (vertical, 3 per row): index 4 gives column 1, row 1, which is
        // (1*(w+space), -(h+space)).
        int offestX = 0;
        int offestY = 0;
        if (dir == LayourDir.Vertical)
        {
            //纵向多行
            offestX = subCount % SubColOrRowCount;
            offestY = subCount / SubColOrRowCount;
        }
        else
        {
            //横向多列
            offestX = subCount / SubColOrRowCount;
            offestY = subCount % SubColOrRowCount;
        }
        var pos = new Vector2(offestX * (subCellSize.x + subCellSpace), offestY * (subCellSize.y + subCellSpace));
        pos.y = -pos.y;
        return pos;
    }
    /// <summary>
    /// 获取列表总大小
    /// </summary>
    /// <returns></returns>
    private Vector2 GetSubCellSize(int subCount)
    {
        // The number of lines along the scroll axis, rounded up: 5 sub cells at 2 per line gives
        // 3.
        int rowCount = Mathf.CeilToInt(subCount/ (float)SubColOrRowCount);
        if (dir == LayourDir.Vertical)
        {
            //纵向多行
            return new Vector2(0, rowCount * subCellSize.y + (rowCount - 1) * subCellSpace);
        }
        else
        {
            //横向多列
            return new Vector2(rowCount * subCellSize.x +(rowCount-1)*subCellSpace, 0);
        }
    }
    /// <summary>
    /// 增加扩展长度
    /// </summary>
    private void AddContentSize(int subCount)
    {
        // AddContentSize and SubContentSize apply the same amounts, so opening and then closing a
        // group with the same count restores the content size.
        contentSize += GetSubCellSize(subCount);
        if (dir == LayourDir.Vertical)
        {
            //纵向多行
            contentSize.y += CellAndSubCellSpace;
        }
        else
        {
            //横向多列
            contentSize.x += CellAndSubCellSpace;
        }
        rectTransform.sizeDelta = contentSize;
    }
    /// <summary>
    /// 减少扩展长度
    /// </summary>
    private void SubContentSize(int subCount)
    {
        contentSize -= GetSubCellSize(subCount);
        if (dir == LayourDir.Vertical)
        {
            //纵向多行
            contentSize.y -= CellAndSubCellSpace;
        }
        else
        {
            //横向多列
            contentSize.x -= CellAndSubCellSpace;
        }
        rectTransform.sizeDelta = contentSize;
    }
    /// <summary>
    /// 更改子项状态
    /// </summary>
    public void ChangeCell(int index)
    {
        // Toggles the group; index must be within openCellDic.
        if (openCellDic[index])
            CloseCell(index);
        else
            OpenCell(index);
    }
    /// <summary>
    /// 是否折叠
    /// </summary>
    public bool IsCellFold(int index)
    {
        // Returns the open flag: true means the group is expanded.
        return openCellDic[index];
    }
    /// <summary>
    /// 打开子项
    /// </summary>
    public void OpenCell(int index)
    {
        // A missing or empty group is logged and leaves every piece of state untouched.
        if (subCellCount == null || subCellCount.Count <= index || subCellCount[index] == 0)
        {
            Debug.LogError("子项组数量有误!");
            return;
        }
        AddContentSize(subCellCount[index]);
        // The flag must be set before UpdateCellPos so that this group is counted in the offsets
        // of later parents.
        openCellDic[index] = true;
        for (int i = 0; i < subCellCount[index]; i++)
        {
            BuildSubCell(index, i);
        }
        UpdateCellPos();
    }
    /// <summary>
    /// 关闭子项
    /// </summary>
    public void CloseCell(int index)
    {
        // Relies on subCellCount[index] still matching the count used at open, or the content size
        // drifts.
        SubContentSize(subCellCount[index]);
        DelSubCell(index);
        // The flag is cleared before UpdateCellPos so that later parents move back.
        openCellDic[index] = false;
        UpdateCellPos();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Only scripts need destroying; the controls are children of this object's transform.
        if (subCellScreenList != null)
        {
            foreach (var v in subCellScreenList.Values)
                v.Destroy();
            subCellScreenList.Clear();
            recycleCtrlList.Clear();
            useCtrlList.Clear();
        }
    }
}
