/*
 * Draws one requirement row of the synthesis screen. It picks what to show by testing the
 * requirement's fields in a fixed order: item id, then pet id, then pet image, then currency type,
 * then DNA. The first positive field wins. For items and pets it shows owned over needed, green
 * when owned is at least needed and red otherwise, with counts taken from the ItemLogic and
 * PetLogic singletons. Either the item view or the pet view is activated and the other is hidden.
 * If no field is positive, the row's views are left as they were. OnInit must run before
 * UpdataItem so the typed control exists.
 */
using Data;

public class UIPetSynthesisItemScreen : SubScreenBase
{
    private UIPetSynthesisItemCtrl m_Ctrl;
    /// <summary>
    /// Singleton instances captured once when the row screen is constructed.
    /// </summary>
    ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    public UIPetSynthesisItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetSynthesisItemCtrl;
    }

    public void UpdataItem(requireInfo info)
    {
        // Example: itemId 5 with petId 3 shows only the item, because later branches are skipped.
        if (info.itemId > 0)
        {
            m_Ctrl.commonItemCtrl.SetActiveEx(true);
            m_Ctrl.CommonPetCtrl.SetActiveEx(false);
            UICommonItemScreen itemCommonItemScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
            // Init runs before the item definition is applied to this screen.
            itemCommonItemScreen.Init();
            var tempItemExchangeItem = Common.m_Configs.GetItemByID(info.itemId);
            itemCommonItemScreen.UpdateItemByItemDefine(tempItemExchangeItem, 0, -1, false);
            // Owned count of this item; condition is the amount the recipe needs.
            var count = m_ItemLogic.GetItemCount(info.itemId);
            var condition = info.itemNum;

            if (m_Ctrl.symbolNum != null)
            {
                // Example: owned 3 of 5 gives "<color=#FF0800>3</color>/5" in red; owned 5 or more
                // gives the green colour.
                m_Ctrl.symbolNum.text = string.Format("{0}{1}</color>/{2}", count >= condition ? "<color=#01FF00>" : "<color=#FF0800>", count, condition);
                m_Ctrl.symbolNum.SetActiveEx(true);
            }

            // Unity's object-to-bool test, false when the label is missing or destroyed.
            if (m_Ctrl.symbolName)
            {
                m_Ctrl.symbolName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(tempItemExchangeItem.ID);
            }

        }
        else if (info.petId > 0)
        {
            m_Ctrl.commonItemCtrl.SetActiveEx(false);
            m_Ctrl.CommonPetCtrl.SetActiveEx(true);
            // Clicking the pet head opens the pet info screen for the clicked pet id.
            CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.CommonPetCtrl, new CommonPetScreenParameter((petId) =>
            {

                SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(petId));
            }));
            commonPetScreen.Init();
            // Drawn at trans 0 and level 0, whatever level or trans the requirement asks for.
            commonPetScreen.UpdatePet(info.petId, 0, 0, true);




            var m_Monster = Common.m_Configs.GetMonsterByID(info.petId);
            // Counts only pets matching this id and the requirement's level, trans, point and
            // banTrans filters.
            var count = m_PetLogic.GetPetCount(info.petId, info.petLevel, info.petTrans, info.petPoint, info.banTrans);
            var condition = info.petNum;

            if (m_Ctrl.symbolNum != null)
            {
                m_Ctrl.symbolNum.text = string.Format("{0}{1}</color>/{2}", count >= condition ? "<color=#01FF00>" : "<color=#FF0800>", count, condition);
                m_Ctrl.symbolNum.SetActiveEx(true);
            }

            if (m_Ctrl.symbolName)
            {
                // The name label shows message 32994 formatted with petPoint, not the pet's name.
                m_Ctrl.symbolName.text = LanguageUtil.GetLanguageMsgByID(32994, info.petPoint);

            }

        }
        else if (info.petImage > 0)
        {
            m_Ctrl.commonItemCtrl.SetActiveEx(false);
            m_Ctrl.CommonPetCtrl.SetActiveEx(true);


            CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.CommonPetCtrl, null);
            // Pet-image requirements show only a head image, with no click handler.
            commonPetScreen.PetHeadImage(info.petImage);

            // Counts owned pets by image with the same filters used for pet ids.
            var count = m_PetLogic.GetPetCountByImage(info.petImage, info.petLevel, info.petTrans, info.petPoint, info.banTrans);
            var condition = info.petNum;

            if (m_Ctrl.symbolNum != null)
            {
                m_Ctrl.symbolNum.text = string.Format("{0}{1}</color>/{2}", count >= condition ? "<color=#01FF00>" : "<color=#FF0800>", count, condition);
                m_Ctrl.symbolNum.SetActiveEx(true);
            }

            if (m_Ctrl.symbolName)
            {
                m_Ctrl.symbolName.text = LanguageUtil.GetLanguageMsgByID(32994, info.petPoint);

            }

            
        }
        else
        {
            // Reached only when item id, pet id and pet image are all non-positive.
            if ((RewardType)info.currencyType > 0)
            {
                m_Ctrl.commonItemCtrl.SetActiveEx(true);
                m_Ctrl.CommonPetCtrl.SetActiveEx(false);


                UICommonItemScreen itemCommonItemScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
                itemCommonItemScreen.Init();
                // The item view renders the currency itself from its type and amount.
                itemCommonItemScreen.UpdateItemByType((activityrequirecurrencyEnumA)info.currencyType, info.currencyValue);
                // Only the required amount is written, with no owned count or colour.
                m_Ctrl.symbolNum.text = info.currencyValue.ToString();
            }
            else if (info.petDna>0)
            {
                MonsterDNADefine dnaDefine = Common.m_Configs.GetMonsterDNAByID(info.petDna);
                // The displayed pet is the petID entry at index priority; e.g. petID [101,102,103]
                // with priority 1 shows 102.
                int petId = (int)dnaDefine.petID[dnaDefine.priority];
                m_Ctrl.commonItemCtrl.SetActiveEx(false);
                m_Ctrl.CommonPetCtrl.SetActiveEx(true);

                CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.CommonPetCtrl, new CommonPetScreenParameter((_petId) =>
                {

                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(_petId));
                }));
                commonPetScreen.Init();
                commonPetScreen.UpdatePet(petId, 0, 0, true);




                var m_Monster = Common.m_Configs.GetMonsterByID(petId);
                
                // Unlike the display, the count accepts any pet in the DNA's whole petID list.
                var count = m_PetLogic.GetPetDNACount(dnaDefine.petID,info.petLevel,info.petTrans, info.petPoint, info.banTrans);
                var condition = info.petNum;

                if (m_Ctrl.symbolNum != null)
                {
                    m_Ctrl.symbolNum.text = string.Format("{0}{1}</color>/{2}", count >= condition ? "<color=#01FF00>" : "<color=#FF0800>", count, condition);
                    m_Ctrl.symbolNum.SetActiveEx(true);
                }

                if (m_Ctrl.symbolName)
                {
                    m_Ctrl.symbolName.text = LanguageUtil.GetLanguageMsgByID(32994, info.petPoint);

                }

            }
        }
    }
   
 
}
