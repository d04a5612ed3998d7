/*
 * Fills one row of the list from a Data.KillPetInfo. The row gets an item cell for item id with
 * the entry's targetNum, plus an icon, name and condition text. The list screen creates the row
 * through its reuse layout and calls Updata for each index, passing the kill flag it chose for the
 * whole list.
 */
using UnityEngine;

public class UIItemCombinSacrificeManualItemScreen : SubScreenBase
{
    UIItemCombinSacrificeManualItemCtrl m_Ctrl;

    public UIItemCombinSacrificeManualItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) :
        base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        // Cast once here; Updata relies on m_Ctrl being this control type.
        m_Ctrl = ctrl as UIItemCombinSacrificeManualItemCtrl;
    }
    public void Updata(Data.KillPetInfo killPet, bool kill,int id)
    {
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        itemScreen.UpdateItemById(id, killPet.targetNum, -1L);

        if (kill)
        {
            Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(killPet.petId, null);

            m_Ctrl.icon.sprite = UITool.GetHeadSprite(define.imageId);
            UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(50, 50));
            m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(define.ID);
            m_Ctrl.condition.text = LanguageUtil.GetLanguageMsgByID(70871L, killPet.point);
        }
        else
        {
            // Grade labels for stars 1 to 7; star N reads arr[N-1], so star 6 gives "SS".
            string[] arr = new string[] { "D","C","B","A","S","SS","SSR" };

            Data.MonsterDefine define = new Data.MonsterDefine();
            // Stars up to 5 give quality 0, star 6 gives 1 and star 7 gives 2. This new define
            // only carries that quality into GetLevelSprite.
            if (killPet.star <= 5)
            {
                define.quality = 0;
            }
            else if (killPet.star == 6)
            {
                define.quality = 1;
            }
            else if (killPet.star == 7)
            {
                define.quality = 2;
            }
            m_Ctrl.icon.sprite = UITool.GetLevelSprite(define, killPet.star);
            UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(50, 50));
            // Star 0 has no grade label, so it uses its own message instead of indexing arr.
            if (killPet.star == 0)
            {
                m_Ctrl._name.text = string.Format(LanguageUtil.GetLanguageMsgByID(80004L));
            }
            else
            {
                m_Ctrl._name.text = string.Format(LanguageUtil.GetLanguageMsgByID(71078L), arr[killPet.star-1]);
            }
            m_Ctrl.condition.text = string.Format(LanguageUtil.GetLanguageMsgByID(71079L), killPet.point);
        }
    }
}
