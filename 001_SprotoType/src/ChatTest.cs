/*
 * Test harness for ChatReuseLayout with fixed sample strings. Start appends two strings, builds
 * the layout with ChatCellScreen cells, and wires the buttons and the input field. Refresh appends
 * the eleven contents2 strings and rebuilds with eleven cells. Add appends the fourteen contents3
 * strings but adds a single cell through a coroutine, and input text adds one string and one cell.
 * OnUpdateCell fills each cell from the shared content list by index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChatTest : MonoBehaviour
{
    public ChatReuseLayout reuseLayout;

    public Button btn;
    public Button btnAdd;
    public InputField inputField;

    /// <summary>
    /// Every cell reads content[index], so this list must stay at least as long as the layout's
    /// cell count.
    /// </summary>
    public List<string> content = new List<string>();

    public static string[] contents1 = new string[]
    {
        "232332323(1)",
        "2333333333333332111111111111111111111111111111111111111(2)",
    };

    public static string[] contents2 = new string[]
    {
        "232332323(1)",
        "2333333333333332111111111111111111111111111111111111111(2)",
        "232332323(3)",
        "2333333333333332111111111111111111111111111111111111111(4)",
        "232332323(5)",
        "2333333333333332111111111111111111111111111111111111111(6)",
        "232332323(7)",
        "2333333333333332111111111111111111111111111111111111111(8)",
        "2333333333333332111111111111111111111111111111111111111(9)",
        "2333333333333332111111111111111111111111111111111111111(10)",
        "23333333333333321111115465461111113232341111(11)"
    };

    public static string[] contents3 = new string[]
    {
        "232332323(1)",
        "2333333333333332111111111111111111111111111111111111111(2)",
        "232332323(3)",
        "2333333333333332111111111111111111111111111111111111111(4)",
        "232332323(5)",
        "2333333333333332111111111111111111111111111111111111111(6)",
        "232332323(7)",
        "2333333333333332111111111111111111111111111111111111111(8)",
        "2333333333333332111111111111111111111111111111111111111(9)",
        "2333333333333332111111111111111111111111111111111111111(10)",
        "23333333333333321111115465461111113232341111(11)",
        "233333333341111(12)",
        "233333333341111(14)",
        "233333333341111(15)"
    };

    private void Start()
    {
        content.AddRange(contents1);
        // CellCount and cellScreenBase are set before ReBuild, which builds cells from them.
        reuseLayout.CellCount = contents1.Length;
        reuseLayout.cellScreenBase = typeof(ChatCellScreen);
        reuseLayout.onUpdateCell += OnUpdateCell;
        reuseLayout.ReBuild();
        btn.onClick.AddListener(OnRefreshChat);
        btnAdd.onClick.AddListener(OnAddChat);
        inputField.onEndEdit.AddListener(OnAddInput);
    }

    void OnRefreshChat()
    {
        content.AddRange(contents2);
        // The count becomes eleven, not the new total, so the layout shows the first eleven
        // entries of content.
        reuseLayout.CellCount = contents2.Length;
        reuseLayout.ReBuild();
    }

    void OnAddChat()
    {
        content.AddRange(contents3);
        // AddCell runs as a coroutine on this MonoBehaviour, so the new cell appears over frames
        // rather than at once.
        StartCoroutine(reuseLayout.AddCell());
    }

    void OnAddInput(string s)
    {
        content.Add(s);
        StartCoroutine(reuseLayout.AddCell());
    }

    private void Update()
    {
    }

    /// <summary>
    /// Passes the string at the cell's index to its chatCell content setter.
    /// </summary>
    void OnUpdateCell(ChatCellScreen chatCell, int index)
    {
        chatCell.chatCell.SetContent(content[index]);
    }
}
