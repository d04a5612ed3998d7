/*
 * Shows one requirement slot of a task. The slot can ask for an item, for a pet of a minimum
 * level, or for a currency amount, and it lets the player hand in a matching pet. OnInit must run
 * first: it caches m_Ctrl, subscribes to the global OnSelectItemInfo event and wires the button.
 * Updata stores the task data and picks the display, and both the button handler and
 * OnSelectItemInfo read that stored data afterwards. A pet picked in the selector screen arrives
 * through the event, is checked, and has its petIndex kept in TijaioIndex until OnDestroy
 * unsubscribes.
 */
using Framework;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIXuanShangTjItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public CommonPetCtrl petCtrl;
    public Image imgKuang;
    public Image imgAdd;
    public Image imgGou;
    public TMPro.TextMeshProUGUI txtNum;
    public TMPro.TextMeshProUGUI txtLevel;
    public Button btn;
}
public class UIXuanShangTjItemScreen : SubScreenBase
{
    private UIXuanShangTjItemCtrl m_Ctrl;
    private Data.taskexinfo taskexinfo;

    /// <summary>
    /// Holds the petIndex of the accepted pet. It stays 0 until a selection passes the bind and
    /// lock checks.
    /// </summary>
    public long TijaioIndex = 0;
    public UIXuanShangTjItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXuanShangTjItemCtrl;
        // Removing before adding keeps a repeated OnInit from registering the handler twice on the
        // shared event.
        EventManager.OnSelectItemInfo.RemoveListener(OnSelectItemInfo);
        EventManager.OnSelectItemInfo.AddEventListener(OnSelectItemInfo);
        // Clears earlier handlers so clicks don't stack if OnInit runs again.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => {
            // Only pet requirements open the selector, so clicks on item or currency slots do
            // nothing.
            if (taskexinfo.petId > 0)
            {
                var itemInfo = new DataManager.CombinItemInfo();
                itemInfo.id = taskexinfo.petId;
                itemInfo.itemLevel = taskexinfo.level;
                itemInfo.ctype = DataManager.ECombinItem.Pet;
                SingletonMono<GameUIManager>.Instance.OpenUI<UISameItemSelecterScreen>(new UISameItemSelecterScreenParam(itemInfo, 0,Singleton<Role>.Instance));               
            }
        });
    }
    /// <summary>
    /// An item takes precedence over a pet, and a pet over currency. If every field is zero, the
    /// slot only hides its three markers.
    /// </summary>
    public void Updata(Data.taskexinfo _taskexinfo)
    {
        taskexinfo = _taskexinfo;
        // These resets keep a reused slot from showing the frame, plus or tick of its previous
        // data.
        m_Ctrl.imgKuang.SetActiveEx(false);
        m_Ctrl.imgAdd.SetActiveEx(false);
        m_Ctrl.imgGou.SetActiveEx(false);
        if (taskexinfo.itemId >0)
        {
            var itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
            itemScreen.UpdateItemById(taskexinfo.itemId, taskexinfo.itemNum);
            m_Ctrl.petCtrl.SetActiveEx(false);
            m_Ctrl.itemCtrl.SetActiveEx(true);
            m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum(taskexinfo.itemId, taskexinfo.itemNum, 0);
            m_Ctrl.txtLevel.text = "";
        }
        else if (taskexinfo.petId > 0)
        {
            var petScreen = new CommonPetScreen(m_Ctrl.petCtrl);
            petScreen.UpdatePet(taskexinfo.petId, 0, 0, true, "");
            m_Ctrl.petCtrl.SetActiveEx(true);
            m_Ctrl.itemCtrl.SetActiveEx(false);
            m_Ctrl.imgKuang.SetActiveEx(true);
            m_Ctrl.imgAdd.SetActiveEx(true);
            // A red 0/1 means no pet has been handed in yet. OnSelectItemInfo turns it into a
            // green 1/1.
            m_Ctrl.txtNum.text = 0 + "/" + 1;
            m_Ctrl.txtNum.color = new Color(1,0,0);
            m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(70078) +">="+ taskexinfo.level;
        }
        else if (taskexinfo.stone > 0 || taskexinfo.active > 0 || taskexinfo.gold > 0 || taskexinfo.denar > 0 || taskexinfo.lockDenar > 0)
        {
            // Within currency, the first positive field in the order stone, active, gold, denar,
            // lockDenar wins. For example, stone 0, gold 50 and denar 10 show gold 50.
            Data.activityrequirecurrencyEnumA type = Data.activityrequirecurrencyEnumA.none;
            int itemNum = 0;
            if (taskexinfo.stone > 0)
            {
                type = Data.activityrequirecurrencyEnumA.stone;
                itemNum = taskexinfo.stone;

            }
            else if(taskexinfo.active > 0)
            {
                type = Data.activityrequirecurrencyEnumA.active;
                itemNum = taskexinfo.active;

            }
            else if (taskexinfo.gold > 0)
            {
                type = Data.activityrequirecurrencyEnumA.gold;
                itemNum = taskexinfo.gold;

            }
            else if (taskexinfo.denar > 0)
            {
                type = Data.activityrequirecurrencyEnumA.denar;
                itemNum = taskexinfo.denar;

            }
            else if (taskexinfo.lockDenar>0)
            {
                type = Data.activityrequirecurrencyEnumA.lockdenar;
                itemNum = taskexinfo.lockDenar;
            }
            var itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
            itemScreen.UpdateItemByType(type, itemNum);
            itemScreen.m_Ctrl.imgIcon.SetNativeSize();
            m_Ctrl.petCtrl.SetActiveEx(false);
            m_Ctrl.itemCtrl.SetActiveEx(true);
            m_Ctrl.txtNum.text = itemNum.ToString();
            Color color= Color.white;
            // The enum cast converts by underlying integer value. The count turns green when
            // GetCurrency returns true for the amount and red otherwise.
            if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)type, itemNum))
            {
                ColorUtility.TryParseHtmlString("#36ff00", out color);
                m_Ctrl.txtNum.color = color;
            }
            else
            {
                ColorUtility.TryParseHtmlString("#ff0000", out color);
                m_Ctrl.txtNum.color = color;
            }
            m_Ctrl.txtLevel.text ="";
        }
    }

    /// <summary>
    /// Every slot screen receives this event, so the petId check keeps only selections meant for
    /// this slot's required pet.
    /// </summary>
    private void OnSelectItemInfo(object _itemInfo, int selectIndex)
    {
        if (_itemInfo != null)
        {
            var info = _itemInfo as PetInfo;
            if (info.petId != taskexinfo.petId) return;
            // Bound pets and locked pets are rejected with a tip message and leave TijaioIndex
            // unchanged.
            if (info.bind == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(14005));
                return;
            }
            else if(info.petLock == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068));
                return;
            }
            TijaioIndex = info.petIndex;
            m_Ctrl.imgKuang.SetActiveEx(false);
            m_Ctrl.imgAdd.SetActiveEx(false);
            m_Ctrl.imgGou.SetActiveEx(true);
            m_Ctrl.txtNum.text = 1 + "/" + 1;
            // 0.23529412 × 255 is 60, so the text turns green to match the ticked state.
            m_Ctrl.txtNum.color = new Color(0.23529412f, 1, 0);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unsubscribing here stops a destroyed slot from still handling the global event.
        EventManager.OnSelectItemInfo.RemoveListener(OnSelectItemInfo);
    }
}
