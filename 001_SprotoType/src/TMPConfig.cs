/*
 * Styles a TextMeshPro component and fills it with localized text. Colour and size come from enum
 * fields whose integer values are used directly: colour as a hex string, size as the font size.
 * Each is applied only when its use flag is set. The SetConfig overloads either store these enums
 * or write colour, size and material straight onto the component. ApplyTmpText runs on Start and
 * takes the text from a language message id or, without one, from the per-language field chosen by
 * the stored language setting; a listener added in Awake and removed in OnDestroy reloads the
 * id-based text on language change.
 */
using System;
using TMPro;
using UnityEngine;

public class TMPConfig : MonoBehaviour
{
    public ETextColor textColor = ETextColor.C1;

    public bool useTextColor;

    public ETextSize textSize = ETextSize.S1;

    public bool useTextSize;

    public ETextOutLine outLine = ETextOutLine.O1;

    /// <summary>
    /// Set only by the Color/int/Material SetConfig overload; NewApp reapplies it when not null.
    /// </summary>
    private Material material;

    private TextMeshProUGUI TextMeshPro;

    /// <summary>
    /// Language message id; 0 means CnText, TnText and KrnText are used instead.
    /// </summary>
    public long LongId;

    private const string noBreakSpace = "\u00A0";

    [Header("简体")] public string CnText = "";

    [Header("繁体")] public string TnText = "";

    [Header("韩文")] public string KrnText = "";

    private void Awake()
    {
        TextMeshPro = GetComponent<TextMeshProUGUI>();
        EventManager.OnChangeLanguage.AddEventListener(OnChangeLanguage);
    }

    private void Start()
    {
        ApplyTmpText();
    }

    private void OnDestroy()
    {
        EventManager.OnChangeLanguage.RemoveListener(OnChangeLanguage);
    }

    public void SetConfig(TxtConfig cfg)
    {
        // Colour is copied only when useTextColor is set, while size and outline are always
        // copied; nothing reaches the component until it is applied.
        if (useTextColor)
        {
            textColor = cfg.textColor;
        }
        textSize = cfg.textSize;
        outLine = cfg.textOutLine;
    }

    public void SetConfig(ETextColor _textColor, ETextSize _textSize, ETextOutLine _outLine)
    {
        textColor = _textColor;
        textSize = _textSize;
        outLine = _outLine;
    }

    public void SetConfig(Color _textColor, int _textSize, Material _material)
    {
        // The lazy lookup lets this run even before Awake has cached the component.
        if (TextMeshPro == null)
        {
            TextMeshPro = GetComponent<TextMeshProUGUI>();
        }
        TextMeshPro.color = _textColor;
        TextMeshPro.fontSize = _textSize;
        material = _material;
        if (material != null)
        {
            TextMeshPro.material = material;
        }
    }

    public void SetConfig(NewTxtConfig _txtConfig)
    {
        SetConfig(_txtConfig.textColor, _txtConfig.textSize, _txtConfig.material);
    }

    public void NewApp()
    {
        if (TextMeshPro == null)
        {
            TextMeshPro = GetComponent<TextMeshProUGUI>();
        }
        // The colour enum's integer is written in hexadecimal after '#', e.g. 16711680 becomes
        // "#ff0000". Unlike ApplyTmpText, this ignores useTextColor and useTextSize.
        ColorUtility.TryParseHtmlString("#" + Convert.ToString((int)textColor, 16), out Color color);
        TextMeshPro.color = color;
        TextMeshPro.fontSize = (int)textSize;
        if (material != null)
        {
            TextMeshPro.material = material;
        }
    }

    [ContextMenu("Apply")]
    public void Apply()
    {
        Debug.Log("aaaaaaaaaaaaaaaaaaaaa");
        // Runs from the inspector context menu; config data is reinitialised before the text is
        // applied.
        Common.InitConfigsData(false);
        ApplyTmpText();
    }

    public void ApplyUI()
    {
        ApplyTmpText();
    }

    private void ApplyTmpText()
    {
        if (TextMeshPro == null)
        {
            TextMeshPro = GetComponent<TextMeshProUGUI>();
        }
        if (useTextColor)
        {
            ColorUtility.TryParseHtmlString("#" + Convert.ToString((int)textColor, 16), out Color color);
            TextMeshPro.color = color;
        }
        if (useTextSize)
        {
            TextMeshPro.fontSize = (int)textSize;
            Debug.Log("useTextSize.fontSize :" + TextMeshPro.fontSize);
        }
        // A non-zero LongId wins over the per-language fields. Message text holding a literal
        // backslash-n pair gets real line breaks and returns early.
        if (LongId != 0)
        {
            TextMeshPro.text = LanguageUtil.GetLanguageMsgByID(LongId);
            if (TextMeshPro.text.Contains(@"\n"))
            {
                TextMeshPro.text = TextMeshPro.text.Replace(@"\n", "\n");
                Debug.Log(@"\n error:" + TextMeshPro.text);
                return;
            }
        }
        else if (!string.IsNullOrEmpty(CnText) || !string.IsNullOrEmpty(TnText))
        {
            // Entered only when CnText or TnText is set. Korean falls back to TnText when KrnText
            // is empty, and any other language value leaves the text unchanged.
            string value = LocalStore.GetStringValue(LocalName.Language);
            if (value == "scn")
            {
                TextMeshPro.text = CnText;
                TextMeshPro.text = TextMeshPro.text.Replace(@"\n", "\n");
            }
            else if (value == "tcn")
            {
                TextMeshPro.text = TnText;
                TextMeshPro.text = TextMeshPro.text.Replace(@"\n", "\n");
            }
            else if (value == "krn")
            {
                TextMeshPro.text = string.IsNullOrEmpty(KrnText) ? TnText : KrnText;
                TextMeshPro.text = TextMeshPro.text.Replace(@"\n", "\n");
            }
        }
    }

    private void OnChangeLanguage()
    {
        // Only id-based text is reloaded here; text taken from CnText, TnText or KrnText stays
        // until ApplyTmpText runs again.
        if (LongId != 0)
        {
            TextMeshPro.text = LanguageUtil.GetLanguageMsgByID(LongId);
            TextMeshPro.text = TextMeshPro.text.Replace(@"\n", "\n");
        }
        // ItemLogic is reinitialised on every language change, even when LongId is 0.
        Singleton<ItemLogic>.Instance.Init();
    }
}
