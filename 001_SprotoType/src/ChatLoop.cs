/*
 * A recycling vertical list for a ScrollRect: Init clones the first child of Viewport/Content into
 * a pool of itemAmount + 1 items, enough to cover the view height. Refresh stacks them upward from
 * the bottom, shows the first maxDataAmount of them and sets the content height. As the user
 * scrolls, ScrollCallback moves the pool item at one end to the other end and gives it the next or
 * previous data index. UpdateChildrenCallback renames the item and hands it to
 * updateChildrenCallback so the caller can fill it. AddDataAmount grows the data count by one.
 * Call Init before Refresh, because Refresh uses the pool and transforms that Init sets up.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChatLoop : MonoBehaviour
{
    //scrollRect组件
    private ScrollRect scrollRect;
    //scrollRect的RectTransform
    private RectTransform scrollRectRectTransform;
    //Viewport的RectTransform
    private RectTransform viewportRectTransform;
    //content的RectTransform
    private RectTransform contentRectTransform;
    //item列表
    private List<ItemData> itemDatas = new List<ItemData>();
    //子物体间距
    [SerializeField]
    public float interval = 10;
    /// <summary>
    /// Receives the data index an item now shows and that item's transform, so the caller can fill
    /// in its content.
    /// </summary>
    public delegate void UpdateChildrenCallbackDelegate(int index, Transform trans);
    public UpdateChildrenCallbackDelegate updateChildrenCallback;
    //子物体预制
    private GameObject ItemPrefab;
    //子物体容器的初始位置Y
    private float startPositionY;
    //子物体数量
    private int itemAmount;
    //最大数据长度
    public int maxDataAmount;
    //content的容器
    private int contentSizeDeltaYCount;
    //缩放大小
    public int height = 350;
    //是否自动缩放
    public int isAutoCale = 0;
    //自动缩放是否已初始化
    private bool isAutoCaleInit = false;
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Only auto-scale mode sets this flag, so in fixed-height mode every call runs the full
        // setup again.
        if (isAutoCaleInit)
        {
            return;
        }
        //获取scrollRect组件
        scrollRect = GetComponent<ScrollRect>();
        //添加组件事件
        scrollRect.onValueChanged.AddListener(delegate (Vector2 data) { ScrollCallback(data); });
        //获取scrollRect的RectTransform
        scrollRectRectTransform = GetComponent<RectTransform>();
        //获取content的RectTransform
        contentRectTransform = transform.Find("Viewport/Content").GetComponent<RectTransform>();
        //获取Viewport的RectTransform
        viewportRectTransform = transform.Find("Viewport").GetComponent<RectTransform>();
        // The first child of Content is the template; it is hidden after cloning and never joins
        // itemDatas.
        ItemPrefab = contentRectTransform.GetChild(0).gameObject;
        //重置
        itemDatas.Clear();

        // Pool size is the view height divided by the template height, plus one spare: a 360 high
        // view with 100 high items rounds 3.6 to 4, so the pool holds 5 items.
        float itemHeight = ItemPrefab.GetComponent<RectTransform>().sizeDelta.y;
        // isAutoCale == 1 uses the measured rect height; any other value uses the serialized
        // height field.
        float scrollRectHeight = isAutoCale == 1 ? scrollRectRectTransform.rect.height : height;
        //计算子物体数量
        itemAmount = Mathf.RoundToInt(scrollRectHeight / itemHeight);
        //初始化子物体
        for (int i = 0; i < itemAmount + 1; i++)
        {
            GameObject newItem = Instantiate(ItemPrefab, contentRectTransform);
            var item = new ItemData();
            item.index = i;
            item.gameObject = newItem;
            item.rectTransform = newItem.GetComponent<RectTransform>();
            item.rectTransform.gameObject.SetActive(false);
            itemDatas.Add(item);
        }

        ItemPrefab.SetActive(false);
        if (isAutoCale == 1)
        {
            isAutoCaleInit = true;
        }
    }
    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="maxDataAmount">数据长度</param>
    public void Refresh(int maxDataAmount)
    {
        // While the items are rebuilt the count is held at zero, so any ScrollCallback fired
        // meanwhile takes its early-return branch.
        this.maxDataAmount = 0;
        float totalHeight = 0;
        //重置content位置
        contentRectTransform.localPosition = new Vector3(contentRectTransform.localPosition.x, 0);
        for (int i = 0; i < itemDatas.Count; i++)
        {
            var item = itemDatas[i];
            item.index = i;
            //计算位置
            if (i == 0)
            {
                // Each item starts interval above the previous item's top: with interval 10 and
                // height 100, the positions are 10, 120, 230 and so on.
                item.positionY = interval;
            }
            else
            {
                item.positionY = itemDatas[i - 1].topPositionY + interval;
            }

            // Only pool slots below the data count are shown, and only those add height + interval
            // to the content; 3 items of height 100 with interval 10 give 330.
            if (i < maxDataAmount)
            {
                item.rectTransform.gameObject.SetActive(true);
                UpdateChildrenCallback(item.index, item);

                totalHeight += item.Height + interval;
            }
            else
            {
                item.rectTransform.gameObject.SetActive(false);
            }
        }
        // The content height so far covers the smaller of the pool count and the data count.
        contentSizeDeltaYCount = itemAmount > maxDataAmount ? maxDataAmount : itemAmount;
        contentRectTransform.sizeDelta = new Vector2(contentRectTransform.sizeDelta.x, totalHeight);
        // Records the reset position as the baseline that ScrollCallback compares against to tell
        // the scroll direction.
        startPositionY = contentRectTransform.localPosition.y;
        this.maxDataAmount = maxDataAmount;
    }
    /// <summary>
    /// 子物体更新函数
    /// </summary>
    private void UpdateChildrenCallback(int index, ItemData itemData)
    {
        itemData.gameObject.SetActive(true);

        // The object name is kept equal to the data index.
        itemData.rectTransform.name = index.ToString();
        if (updateChildrenCallback != null)
        {
            updateChildrenCallback(index, itemData.rectTransform);
        }
    }

    /// <summary>
    /// 拖动容器回调
    /// </summary>
    private void ScrollCallback(Vector2 data)
    {
        // When all the data fits in the pool, nothing is recycled; only the baseline is updated.
        if (maxDataAmount <= itemAmount)
        {
            startPositionY = contentRectTransform.localPosition.y;
            return;
        }
        if (startPositionY > contentRectTransform.localPosition.y)//向上滚动
        {
            // The pool holds itemAmount + 1 entries, so this is always the last one.
            var lastItem = itemDatas[itemAmount];
            //数据越界不刷新
            if (lastItem.index == maxDataAmount - 1)
            {
                return;
            }
            float scrollUIHeight;
            if (isAutoCale == 1)
            {
                scrollUIHeight = scrollRectRectTransform.rect.height;
            }
            else
            {
                scrollUIHeight = scrollRectRectTransform.sizeDelta.y;
            }
            // 如果item的顶部超过UI的底部 位置移到底部
            if (contentRectTransform.localPosition.y + itemDatas[0].topPositionY + interval < -scrollUIHeight)
            {
                ItemData firstItem = itemDatas[0];

                //交换index和位置
                firstItem.index = lastItem.index + 1;
                itemDatas.RemoveAt(0);
                itemDatas.Add(firstItem);
                UpdateChildrenCallback(firstItem.index, firstItem);

                firstItem.positionY = lastItem.topPositionY + interval;
                // The content grows by one item and one interval each time a new index is
                // revealed, until every data entry has been counted.
                if (contentSizeDeltaYCount < maxDataAmount)
                {
                    contentRectTransform.sizeDelta = new Vector2(contentRectTransform.sizeDelta.x, contentRectTransform.sizeDelta.y + firstItem.Height + interval);
                    contentSizeDeltaYCount++;
                }
            }
        }
        else if (startPositionY < contentRectTransform.localPosition.y)//向下滚动
        {
            // Scrolling back stops recycling once index 0 is in the pool.
            var firstItem = itemDatas[0];
            //数据越界不刷新
            if (firstItem.index == 0)
            {
                return;
            }
            var lastItem = itemDatas[itemAmount];

            // 如果最后item的底部超过UI的底部 位置移到顶部
            if (contentRectTransform.localPosition.y + lastItem.topPositionY + interval > lastItem.Height)
            {
                //交换index和位置
                lastItem.index = firstItem.index - 1;

                itemDatas.RemoveAt(itemAmount);
                itemDatas.Insert(0, lastItem);
                UpdateChildrenCallback(lastItem.index, lastItem);

                // The item is placed one interval below the first item.
                lastItem.positionY = firstItem.positionY - lastItem.Height - interval;
                // If that position would reach zero or below, the whole pool is stacked again from
                // interval upward and the content grows by the recycled item's height.
                if (lastItem.positionY <= 0)
                {
                    lastItem.positionY = interval;
                    for (int i = 1; i < itemAmount + 1; i++)
                    {
                        itemDatas[i].positionY = itemDatas[i - 1].topPositionY + interval;
                    }

                    contentRectTransform.sizeDelta = new Vector2(contentRectTransform.sizeDelta.x, contentRectTransform.sizeDelta.y + lastItem.Height + interval);
                    contentSizeDeltaYCount++;
                }
            }
        }
        // Every branch that does not return updates the baseline for the next direction check.
        startPositionY = contentRectTransform.localPosition.y;
    }
    /// <summary>
    /// 数据长度加1
    /// </summary>
    public void AddDataAmount()
    {
        maxDataAmount += 1;
        // With index 0 in the pool, the last pool item is reused as the new entry 0 at the bottom,
        // and the other items are renumbered 1 to itemAmount.
        if (itemDatas[0].index == 0)
        {
            var lastItem = itemDatas[itemAmount];
            //交换index和位置

            lastItem.index = 0;
            lastItem.positionY = interval;

            itemDatas.RemoveAt(itemAmount);
            itemDatas.Insert(0, lastItem);
            UpdateChildrenCallback(0, lastItem);


            //刷新子物体位置
            float totalHeight = lastItem.Height + interval * 2;
            for (int i = 1; i < itemAmount + 1; i++)
            {
                var item = itemDatas[i];
                item.positionY = itemDatas[i - 1].topPositionY + interval;
                item.rectTransform.name = i.ToString();
                item.index = i;

                if (i < maxDataAmount)
                {
                    totalHeight += item.Height + interval;
                }
            }

            contentRectTransform.sizeDelta = new Vector2(contentRectTransform.sizeDelta.x, totalHeight);
            contentSizeDeltaYCount = itemAmount > maxDataAmount ? maxDataAmount : itemAmount;
        }
        else
        {
            // Otherwise the new entry is off screen, so the shown items keep their content and
            // every index and name moves up by one.
            foreach (var item in itemDatas)
            {
                item.index += 1;
                item.gameObject.name = item.index.ToString();
            }
        }
    }
    /// <summary>
    /// 子物体数据类
    /// </summary>
    private class ItemData
    {
        public GameObject gameObject;
        public RectTransform rectTransform;
        public int index;
        /// <summary>
        /// Height reads and writes sizeDelta.y, and positionY reads and writes localPosition.y;
        /// both leave the x values as they are.
        /// </summary>
        public float Height { get => rectTransform.sizeDelta.y; set => rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, value); }
        public float positionY { get => rectTransform.localPosition.y; set => rectTransform.localPosition = new Vector3(rectTransform.localPosition.x, value); }

        /// <summary>
        /// The top of an item is its position plus its height: at position 10 with height 100, the
        /// top is 110.
        /// </summary>
        public float topPositionY { get => rectTransform.localPosition.y + rectTransform.sizeDelta.y; }
    }

    internal void setSizeDelta(int v)
    {
        // Only fixed-height mode applies the new view height, and then it lays the list out again
        // with the current data count.
        if (isAutoCale == 0)
        {
            scrollRectRectTransform.sizeDelta = new Vector2(scrollRectRectTransform.sizeDelta.x, v);
            Refresh(maxDataAmount);
        }
    }
}
