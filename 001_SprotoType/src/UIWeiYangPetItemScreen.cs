/*
 * A list cell that shows one item's count, name and icon, with a use button and a select button.
 * Updata stores the pet index, role id, item id and slot type and fills the display; the handlers
 * set in OnInit read those stored fields when clicked. The use button checks the item count for
 * the stored rid and either sends an add-egg-grow request or shows tip 4003. The select button
 * opens a picker, and the choice replaces the item shown and is written into one slot of a
 * four-part dash-joined string kept in local storage.
 */
using Data;
using LitJson;
using UnityEngine.Events;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UIWeiYangPetItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtNum;
    public Button btnSelect;
    public TextMeshProUGUI txtName;
    public Image imgIcon;
    public Button btn;
}

public class UIWeiYangPetItemScreen : SubScreenBase
{
    private UIWeiYangPetItemCtrl m_Ctrl;
    /// <summary>
    /// Index into the split "RongheYaoIndex" string, so it picks which of the four parts the select
    /// callback overwrites.
    /// </summary>
    private int type;
    public long itemId, petindex, rid;

    public UIWeiYangPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    { }


    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIWeiYangPetItemCtrl;
        // Clearing first means a repeated OnInit leaves one handler on each button, not a growing
        // stack of them.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => {
            var item = Singleton<ItemLogic>.Instance.GetItemCount(itemId, 0, rid);
            if (item > 0)
            {
                ClientSendProtocolMsg.SendAddEggGrow(petindex, itemId, rid);
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(4003), true);
            }
        
        });

        m_Ctrl.btnSelect.onClick.RemoveAllListeners();
        m_Ctrl.btnSelect.onClick.AddListener(() => {
            string _lastIndex = LocalStore.GetStringValue("RongheYaoIndex");
            // An empty value, or one with no dash, is reset to "0-0-0-0", which splits into four
            // "0" parts.
            if (string.IsNullOrEmpty(_lastIndex) || !_lastIndex.Contains('-'))
            {
                LocalStore.SetStringValue("RongheYaoIndex", "0-0-0-0");
                _lastIndex = "0-0-0-0";
            }
            string[] lst = _lastIndex.Split("-");

            SingletonMono<GameUIManager>.Instance.OpenUI<UISelectWeiYangScreen>(new UISelectWeiYangScreenParameter(type, (_itemId, _index) =>
             {
                 itemId = _itemId;
                 var item = Common.m_Configs.GetItemByID(_itemId);
                 if (item != null)
                 {
                     // Example: type 2 and picked index 5 turn "0-0-0-0" into "0-0-5-0"; the
                     // string is saved only when the item config exists.
                     lst[type] = _index.ToString();
                     m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(_itemId);
                     m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(item.imageId);

                    var str = $"{lst[0]}-{lst[1]}-{lst[2]}-{lst[3]}";
                    
                     LocalStore.SetStringValue("RongheYaoIndex", str);
                     Debug.Log(str);
                 }
             }), true);
        });

    }

    /// <summary>
    /// Name and icon change only when the config has the item, so an unknown id keeps the previous
    /// name and icon while the count still updates.
    /// </summary>
    public void Updata(long _num, long _itemId, int _type, long _petindex, long _rid)
    {
        petindex = _petindex;
        rid = _rid;
        itemId = _itemId;
        type = _type;
        m_Ctrl.txtNum.text = _num.ToString();
        var item = Common.m_Configs.GetItemByID(itemId);

        if (item != null)
        {
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemId);
            m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(item.imageId);
        }
    }

    public void SetBut(bool show)
    {
        m_Ctrl.btn.SetActiveEx(show);
    }
}
