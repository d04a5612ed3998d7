/*
 * Reskins a fixed set of UI images when the component wakes. Awake loads a sprite by name from the
 * bundle that GetABName("uispr_uiwaigua") resolves, then writes it into slots 0 through 18 of
 * huanPi_Melnorio.images, one slot per statement in index order. Four sprite names are used:
 * wg_wirte for nine slots, wg_yes for four, wg_public for five and wg_tranger for one. The class
 * keeps no state of its own, and the images keep whatever sprite was assigned last.
 */
using System . Collections ;
using System . Collections . Generic ;
using UnityEngine ;

/// <summary>
/// UIModifier_yh uses the same sprite names at different indices, so the two slot tables are not
/// interchangeable and each must be edited on its own.
/// </summary>
public class UIModifier_melnorio : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector. Its images list is addressed by fixed index, so reordering the
    /// list in the prefab silently moves sprites to other slots without raising any error.
    /// </summary>
    public UIImgHuanPi_melnorio huanPi_Melnorio;
    /// <summary>
    /// Runs once per instance. A missing huanPi_Melnorio or a shorter image list throws at the first bad
    /// line. Every slot after that point keeps its prefab sprite.
    /// </summary>
    void Awake ( )
    {
        // Each assignment resolves the bundle name again and then loads one sprite. Whatever the
        // load returns, null included, replaces the slot's sprite.
        huanPi_Melnorio.images [ 0 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Melnorio.images [ 1 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_yes" ) ;
        huanPi_Melnorio.images [ 2 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Melnorio.images [ 3 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_yes" ) ;
        huanPi_Melnorio.images [ 4 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        // This is the first wg_public slot; wg_public also goes to slots 8, 10, 14 and 18.
        huanPi_Melnorio.images [ 5 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        // Slot 6 is the only one given wg_tranger.
        huanPi_Melnorio.images [ 6 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_tranger" ) ;
        huanPi_Melnorio.images [ 7 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Melnorio.images [ 8 ].image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        // wg_wirte fills slots 0, 2, 4, 7, 9, 11, 13, 15 and 17, and wg_yes fills 1, 3, 12 and 16.
        huanPi_Melnorio . images [ 9 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Melnorio . images [ 10 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        huanPi_Melnorio . images [ 11 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Melnorio . images [ 12 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_yes" ) ;
        huanPi_Melnorio . images [ 13 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Melnorio . images [ 14 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        huanPi_Melnorio . images [ 15 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Melnorio . images [ 16 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_yes" ) ;
        huanPi_Melnorio . images [ 17 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        // Index 18 is the highest one written, so the list needs at least 19 entries.
        huanPi_Melnorio . images [ 18 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
    }
}
