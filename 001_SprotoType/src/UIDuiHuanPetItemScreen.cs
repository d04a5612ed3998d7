/*
 * Shows one requirement slot of an exchange. A slot can need an item, a pet or a currency, and
 * UpdateScreen checks them in that priority order. A pet slot starts at "0/1" and waits for a
 * selection. When that selection matches petId, OnSelectItemInfo records the pet index in
 * TijaioIndex and any missing points in Fen, marks the slot filled and broadcasts OnDuiHuan. The
 * slot button opens the pet selector when petId is set, otherwise item details. The selection
 * listener is registered in OnInit and removed in OnDestroy.
 */
using static DataManager;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIDuiHuanPetItemScreen: SubScreenBase
{
    private UIDuiHuanPetItemCtrl m_Ctrl;

    /// <summary>
    /// Item shown by this slot; it opens the details screen on click when petId is not positive.
    /// </summary>
    private long itemId;

    /// <summary>
    /// Pet this slot requires; the button uses it to choose the pet selector, and it filters
    /// incoming selections.
    /// </summary>
    public long petId;

    private Data.requireInfo requireInfo;

    /// <summary>
    /// Index of the pet chosen for this slot, set only when a matching, unlocked pet is selected.
    /// </summary>
    public long TijaioIndex;

    /// <summary>
    /// Points the chosen pet lacks, computed as requireInfo.petPoint minus the pet's score, or 0
    /// when the score suffices.
    /// </summary>
    public long Fen;

    public UIDuiHuanPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIDuiHuanPetItemCtrl;

        // Removing before adding keeps the handler subscribed once even if OnInit runs again.
        EventManager.OnSelectItemInfo.RemoveListener(OnSelectItemInfo);
        EventManager.OnSelectItemInfo.AddEventListener(OnSelectItemInfo);

        m_Ctrl.btn.onClick.RemoveAllListeners();

        m_Ctrl.btn.onClick.AddListener(() =>
        {   
            if (petId > 0)
            {
                CombinItemInfo combinItemInfo = new CombinItemInfo();
                combinItemInfo.id = petId;
                combinItemInfo.ctype = DataManager.ECombinItem.Pet;
                SingletonMono<GameUIManager>.Instance.OpenUI<UISameItemSelecterScreen>(new UISameItemSelecterScreenParam(combinItemInfo, 0, Singleton<Role>.Instance));
            }
            else
            {
                UITool.OpenUIItemDetailsScreen(itemId);
            }

        });
    }

    public void UpdateScreen(Data.requireInfo _requireInfo)
    {
        requireInfo = _requireInfo;
        // Colour is reset first because the currency branch and pet selection recolour it; a
        // requirement with no positive item, pet or currency leaves every other widget as it was.
        m_Ctrl.txtNum.color = Color.white;
        if (requireInfo.itemId > 0)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.imgAdd, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgGou, false);
            GameObjectEx.SetActiveEx(m_Ctrl.petIcon.transform.parent, false);
            GameObjectEx.SetActiveEx(m_Ctrl.txtPoint, false);
            itemId = requireInfo.itemId;
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(requireInfo.itemId);
            if (itemDefine != null)
            {
                m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
                m_Ctrl.imgIcon.SetNativeSize();
                m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum(requireInfo.itemId, requireInfo.itemNum, requireInfo.itemLevel);
            }
            if (requireInfo.itemLevel > 0)
            {
                m_Ctrl.txtQiangHua.text = "+" + requireInfo.itemLevel.ToString();
                GameObjectEx.SetActiveEx(m_Ctrl.txtQiangHua, true);
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.txtQiangHua, false);
            }
            GameObjectEx.SetActiveEx(m_Ctrl.imgIcon.transform.parent, true);
        }
        else if (requireInfo.petId > 0)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.imgIcon.transform.parent, false);
            GameObjectEx.SetActiveEx(m_Ctrl.txtQiangHua, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgAdd,true);
            GameObjectEx.SetActiveEx(m_Ctrl.imgGou, false);
            petId = requireInfo.petId;
            Data.MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(requireInfo.petId);
            if (monsterDefine != null)
            {
                m_Ctrl.petIcon.sprite = UITool.GetHeadSprite(monsterDefine.imageId);
                m_Ctrl.txtPoint.color = Color.red;
                m_Ctrl.txtPoint.text = LanguageUtil.GetLanguageMsgByID(32994, requireInfo.petPoint);
            }
            // A pet slot starts unfilled; it becomes "1/1" only after a matching selection in
            // OnSelectItemInfo.
            m_Ctrl.txtNum.text = "0/1";
            GameObjectEx.SetActiveEx(m_Ctrl.petIcon.transform.parent, true);
            GameObjectEx.SetActiveEx(m_Ctrl.txtPoint, true);
        }
        else if (requireInfo.currencyValue > 0)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.imgAdd, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgGou, false);
            GameObjectEx.SetActiveEx(m_Ctrl.petIcon.transform.parent, false);
            GameObjectEx.SetActiveEx(m_Ctrl.txtPoint, false);
            m_Ctrl.imgIcon.sprite = UITool.GetCurrencyImage((int)requireInfo.currencyType);
            m_Ctrl.imgIcon.SetNativeSize();
            m_Ctrl.txtNum.text = requireInfo.currencyValue.ToString();
            // Green when the player holds at least currencyValue of that currency according to
            // GetCurrency, red otherwise.
            if (DataManager.Instance.GetCurrency((ECurrecyType)requireInfo.currencyType, requireInfo.currencyValue))
            {
                m_Ctrl.txtNum.color = new Color(0.23529412f, 1, 0);
            }
            else
            {
                m_Ctrl.txtNum.color = Color.red;
            }
            GameObjectEx.SetActiveEx(m_Ctrl.txtQiangHua, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgIcon.transform.parent, true);
        }
    }

    private void OnSelectItemInfo(object _itemInfo, int selectIndex)
    {
        if (_itemInfo != null)
        {
            PetInfo petInfo = _itemInfo as PetInfo;
            // Selections for other pets are ignored, so several slots can share the one event and
            // only the matching slot reacts.
            if (petInfo.petId == petId)
            {
                // A locked pet is rejected with a tip before any state changes, so TijaioIndex and
                // Fen keep their previous values.
                if (petInfo.petLock == 1)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068));
                    return;
                }
                TijaioIndex = petInfo.petIndex;
                // Example: petPoint 100 and score 70 give Fen 30 with red text; a score of 120
                // gives Fen 0 with green text.
                if (petInfo.score >= requireInfo.petPoint)
                {
                    Fen = 0;
                    m_Ctrl.txtPoint.color = Color.green;
                }
                else
                {
                    Fen = requireInfo.petPoint - petInfo.score;
                    m_Ctrl.txtPoint.color = Color.red;
                }
                GameObjectEx.SetActiveEx(m_Ctrl.imgAdd, false);
                GameObjectEx.SetActiveEx(m_Ctrl.imgGou, true);
                m_Ctrl.txtNum.text = 1 + "/" + 1;
                m_Ctrl.txtNum.color = new Color(0.23529412f, 1, 0);

                // Broadcast only after TijaioIndex and Fen are set, so listeners read the updated
                // values.
                EventManager.OnDuiHuan.BroadcastMessage();
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnSelectItemInfo.RemoveListener(OnSelectItemInfo);
    }
}
