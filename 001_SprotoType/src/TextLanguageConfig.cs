/*
 * On Awake, fills the sibling UI Text with the looked-up string; languageId 0 leaves the existing
 * text untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLanguageConfig : MonoBehaviour
{
    public long languageId;

    private void Awake()
    {
        Apply();
    }

    [ContextMenu("Apply")]
    public void Apply()
    {
        var text = GetComponent<Text>();
        if (languageId != 0)
        {
            text.text = LanguageUtil.GetLanguageMsgByID(languageId);
        }
    }
}
