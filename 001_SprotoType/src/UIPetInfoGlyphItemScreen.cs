/*
 * Fills one glyph cell of the pet info panel. Updata takes the pet and the cell's index. It shows
 * the icon of the saved entry at that index if one exists, and it sets a slot background sprite
 * chosen by the index. The owning glyph screen calls it from its layout's cell-update callback.
 */
using System.Linq;
using Data;
using SprotoType;
using UnityEngine.UI;

public class UIPetInfoGlyphItemScreen : SubScreenBase
{
    private UIPetInfoGlyphItemCtrl m_Ctrl;

    public UIPetInfoGlyphItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        // The controller passed to the constructor is expected to be a UIPetInfoGlyphItemCtrl;
        // otherwise the cast yields null.
        m_Ctrl = (ctrl as UIPetInfoGlyphItemCtrl);
    }

    /// <summary>
    /// petNum is the cell index, used both as a position in the saved dictionary's enumeration and
    /// as the slot type.
    /// </summary>
    public void Updata(PetInfo pet, int petNum)
    {
        if (pet != null)
        {
            // Cells past the number of saved entries hide the icon, while a null pet leaves the
            // icon as it was.
            if (pet.petNewZfSave.Count > petNum)
            {
                ItemDefine item = Common.m_Configs.GetItemByID((pet.petNewZfSave.ElementAt(petNum)).Value.itemId);
                m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(item.imageId);
                GameObjectEx.SetActiveEx(m_Ctrl.imgIcon, true);
                m_Ctrl.imgIcon.SetNativeSize();
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.imgIcon, false);
            }
        }

        // Indexes 0 to 3 each pick a different sprite from the same bundle; any other index keeps
        // the current sprite.
        switch (petNum)
        {
            case 0:
                m_Ctrl.imgPro.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_di");
                break;
            case 1:
                m_Ctrl.imgPro.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_shui");
                break;
            case 2:
                m_Ctrl.imgPro.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_huo");
                break;
            case 3:
                m_Ctrl.imgPro.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuxing_feng");
                break;
        }
    }
}
