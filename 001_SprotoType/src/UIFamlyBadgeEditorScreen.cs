/*
 * Lets the player paint a badge on a grid of col by row colour cells, each one a button. A palette
 * item broadcasts OnSelectColor, which sets the brush colour. A click on a cell, or a drag
 * reported through OnMouseMove, paints that cell with the brush. SetRaw then turns the cells into
 * the helper's badge string and redraws the preview. Public methods clear, randomise, load or save
 * the cells as hex strings, and can write a text file or a PNG.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class UIFamlyBadgeEditorScreen : SubScreenBase
{
    private UIFamlyBadgeEditorCtrl m_Ctrl;

    /// <summary>
    /// Brush colour; until a palette item is chosen it is the default Color, all components zero.
    /// </summary>
    private Color curColor;
    /// <summary>
    /// Defaults that OnInit replaces with the helper's col and row.
    /// </summary>
    private int col = 30;
    private int row = 30;

    /// <summary>
    /// Cells in row-major order: index i lies at column i % col and row i / col.
    /// </summary>
    private List<Button> colorBtns = new List<Button>();

    public UIFamlyBadgeEditorScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIFamlyBadgeEditorCtrl;

        col = SingletonTemplate<UIFamilyHelper>.Instance.col;
        row = SingletonTemplate<UIFamilyHelper>.Instance.row;

        EventManager.OnSelectColor.AddEventListener(OnSelectColor);
        EventManager.OnMouseMove.AddEventListener(OnMouseMove);

        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        EventManager.OnSelectColor.RemoveListener(OnSelectColor);
        EventManager.OnMouseMove.RemoveListener(OnMouseMove);
    }

    /// <summary>
    /// 鼠标移动
    /// </summary>
    /// <param name="pos"></param>
    void OnMouseMove(int index,Vector2 pos)
    {
        // Only index 0 paints. Every cell under the screen point is clicked, so dragging paints
        // the cells the pointer passes over.
        if (index == 0)
        {
            for (int i = 0; i < colorBtns.Count; i++)
            {
                Button btn = colorBtns[i];
                if (RectTransformUtility.RectangleContainsScreenPoint(btn.rectTransform(), pos, SingletonMono<GameUIManager>.Instance.uiCamera))
                {
                    btn.onClick?.Invoke();
                }
            }
        }
    }

    /// <summary>
    /// 选中颜色响应
    /// </summary>
    /// <param name="color"></param>
    void OnSelectColor(Color color)
    {
        curColor = color;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void InitScreen()
    {
        m_Ctrl.colorBtn.SetActiveEx(false);
        // One unit per column and per row is taken off before dividing. With a root 300 wide and
        // 30 columns, each cell is (300-30)/30 = 9 wide.
        m_Ctrl.layoutGroup.cellSize = new Vector2((m_Ctrl.root.sizeDelta.x - col) / col, (m_Ctrl.root.sizeDelta.y - row) / row);
        List<Color> colors = SingletonTemplate<UIFamilyHelper>.Instance.GetColors();

        for (int i = 0; i < (col*row); i++)
        {
            Button btn = GameObject.Instantiate<Button>(m_Ctrl.colorBtn, m_Ctrl.root);
            btn.SetActiveEx(true);
            // Cells take the helper's preset colours while there are enough of them, and white
            // after that.
            if (colors != null&& colors.Count>i)
            {
                btn.GetComponent<Image>().color = colors[i];
            }
            else
            {
                btn.GetComponent<Image>().color = Color.white;
            }
            // btn is declared inside the loop, so each listener paints its own cell.
            btn.onClick.AddListener(() =>
            {
                btn.GetComponent<Image>().color = curColor;
                SetRaw();
            });

            this.colorBtns.Add(btn);
        }

        // Draws the first preview from the starting colours.
        SetRaw();
    }

    /// <summary>
    /// 清空当前数据
    /// </summary>
    public void ClearAll()
    {
        foreach (Button btn in colorBtns)
        {
            btn.GetComponent<Image>().color = Color.white;
        }

        SetRaw();
    }

    /// <summary>
    /// 清除颜色
    /// </summary>
    public void ClearColor()
    {
        // Sets the brush to white, the colour that ClearAll and LoadColorData use for an empty
        // cell.
        curColor = Color.white;
    }

    /// <summary>
    /// 随机数据
    /// </summary>
    public void RandomData()
    {
        LoadColorData(SingletonTemplate<UIFamilyHelper>.Instance.RandomData());
        SetRaw();
    }
    
    /// <summary>
    /// 载入颜色组数据
    /// </summary>
    /// <param name="colors"></param>
    public void LoadColorData(List<string> colors)
    {
        // Entries are hex strings without '#'. Cells beyond the list become white. The preview is
        // not redrawn here, so callers call SetRaw.
        for (int i = 0; i < colorBtns.Count; i++)
        {
            Color color;
            if (colors.Count > i)
            {
                ColorUtility.TryParseHtmlString("#"+colors[i],out color);
            }
            else
            {
                color = Color.white;
            }
            colorBtns[i].GetComponent<Image>().color = color;
        }
    }

    /// <summary>
    /// 保存颜色数据
    /// </summary>
    /// <returns></returns>
    public List<string> SaveColorData()
    {
        List<string> colors = new List<string>();
        foreach (Button btn in colorBtns)
        {
            // RGB hex drops alpha and has no '#', the form LoadColorData reads.
            colors.Add(ColorUtility.ToHtmlStringRGB(btn.GetComponent<Image>().color));
        }
        return colors;
    }

    /// <summary>
    /// 保存文件
    /// </summary>
    public string SaveFile()
    {
        List<string> colors= SaveColorData();

        // The file is named after the current time as a file time, in RandomBadgeData under the
        // data path. Every entry is followed by a comma, the last one included.
        string path = Path.Combine(Application.dataPath+ "/RandomBadgeData", System.DateTime.Now.ToFileTime().ToString()+".txt");
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < (col*row); i++)
        {
            sb.Append(colors[i]).Append(',');
        }

        File.WriteAllText(path,sb.ToString());

        return path;
    }

    /// <summary>
    /// 保存Texture
    /// </summary>
    public Texture2D SaveTexture(bool isSavaFile)
    {
        // One pixel per cell, and point filtering keeps hard edges when it is scaled up.
        Texture2D t = new Texture2D(col, row);
        t.filterMode = FilterMode.Point;

        for (int i = 0; i < colorBtns.Count; i++)
        {
            int x = i % col;
            int y = i / col;
            Color color= colorBtns[i].GetComponent<Image>().color;
            // Texture rows count from the bottom, so grid rows are flipped: with col and row 30,
            // cell 31 is at x 1, y 1 and is written to pixel row 28.
            t.SetPixel(x, row - 1 - y, color);
        }
        t.Apply();

        if (isSavaFile)
        {
            // With the flag set, the texture is also written as a PNG under the data path and the
            // path is logged.
            byte[] data = t.EncodeToPNG();
            string path = Path.Combine(Application.dataPath, System.DateTime.Now.ToFileTime().ToString() + ".png");
            Debug.Log("path :" +path);
            File.WriteAllBytes(path, data);
        }

        return t;
    }

    /// <summary>
    /// 设置Raw
    /// </summary>
    void SetRaw()
    {
        // Cell colours go to hex, then to helper colour indices, then back to the string stored as
        // the helper's current badge data. The preview is drawn from that string.
        List<string> colors = SaveColorData();
        List<int> indexes = SingletonTemplate<UIFamilyHelper>.Instance.ColorStringToColorIndex(colors);
        SingletonTemplate<UIFamilyHelper>.Instance.famlyBadgeColor = SingletonTemplate<UIFamilyHelper>.Instance.ColorIndexToString(indexes);

        SingletonTemplate<UIFamilyHelper>.Instance.SetFamlyBadgeTexture(m_Ctrl.raw, SingletonTemplate<UIFamilyHelper>.Instance.famlyBadgeColor);
    }
}
