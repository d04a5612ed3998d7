/*
 * Fills the pet detail panel for one bag pet. OnInit caches the typed ctrl. InitScreen writes the
 * picture, level, name, stats and score straight from the pet record. It shows a star image sized
 * to its existing height only when star upgrades are on, and sets the element display last.
 */
using UnityEngine;

public class UISameItemSelecterRightPetScreen : SubScreenBase
{
    private UISameItemSelecterRightPetCtrl m_Ctrl;
    public UISameItemSelecterRightPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISameItemSelecterRightPetCtrl;
    }

    public void InitScreen(SprotoType.PetInfo petInfo)
    {
        m_Ctrl.imgPet.sprite     = UITool.GetPetStaticImage(petInfo.imageId);
        // Level text is built from both trans and level by StringUtil.GetLevel.
        m_Ctrl.txtLev.text       = StringUtil.GetLevel(petInfo.trans, petInfo.level);
        m_Ctrl.txtName.text      = petInfo.name;
        m_Ctrl.txtAtk.text       = petInfo.physicalAttack.ToString();
        m_Ctrl.txtDef.text       = petInfo.physicalDefense.ToString();
        m_Ctrl.txtHp.text        = petInfo.hpMax.ToString();
        m_Ctrl.txtAgile.text     = petInfo.agile.ToString();
        m_Ctrl.txtPoint.text     = petInfo.score.ToString();
        // The monster config is used only for the star sprite.
        Data.MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(petInfo.petId);
        if (SingletonTemplate<DataManager>.Instance.isOpenPetUpStar)
        {
            // The height is read before the sprite swap, so SetImageSize can fit the new sprite to
            // that same height.
            var height = m_Ctrl.imgQuality.rectTransform().sizeDelta.y;
            m_Ctrl.imgQuality.sprite = UITool.GetLevelSprite(monsterDefine, (int)petInfo.petStar);
            UITool.SetImageSize(m_Ctrl.imgQuality, EImageSizeType.MatchHeight, new Vector2(0, height));
            
        }
        else
        {
            // With star upgrades off, the star image is hidden and no config is used.
            m_Ctrl.imgQuality.SetActiveEx(false);
        }

        m_Ctrl.txtEle.SetProperty(petInfo);
    }
}
