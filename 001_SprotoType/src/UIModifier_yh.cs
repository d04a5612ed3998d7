/*
 * Reskins a fixed set of UI images on wake. Awake loads sprites by name from the bundle that
 * GetABName("uispr_uiwaigua") resolves and writes them into slots 0 through 20 of
 * huanPi_Yh.images, one slot per statement in index order. Four names are used: wg_wirte in nine
 * slots, wg_public in seven, wg_yes in four and wg_tranger in one. The class holds no state of its
 * own; the images keep whatever sprite was assigned last.
 */
using System . Collections ;
using System . Collections . Generic ;
using UnityEngine ;

public class UIModifier_yh : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector. The slot-to-sprite mapping depends on the order of its images
    /// list, and the list needs at least 21 entries because index 20 is written.
    /// </summary>
    public UIImgHuanPi_yh huanPi_Yh;
    /// <summary>
    /// Unity calls Awake once per instance when it is first activated. If huanPi_Yh is unassigned,
    /// an entry or its image is null, or the list is too short, the method stops at that statement
    /// with an exception, and every later slot keeps its prefab sprite.
    /// </summary>
    void Awake ( )
    {
        // Each statement resolves the bundle name again and loads one sprite. The loaded result,
        // null included, is written straight into the slot.
        huanPi_Yh . images [ 0 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Yh . images [ 1 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_yes" ) ;
        huanPi_Yh . images [ 2 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Yh . images [ 3 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        // Slot 4 is the only wg_tranger slot here, while UIModifier_melnorio puts wg_tranger at
        // slot 6.
        huanPi_Yh . images [ 4 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_tranger" ) ;
        huanPi_Yh . images [ 5 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Yh . images [ 6 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        huanPi_Yh . images [ 7 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Yh . images [ 8 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        huanPi_Yh . images [ 9 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        // wg_yes goes to slots 1, 10, 14 and 20.
        huanPi_Yh . images [ 10 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_yes" ) ;
        huanPi_Yh . images [ 11 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Yh . images [ 12 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        huanPi_Yh . images [ 13 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Yh . images [ 14 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_yes" ) ;
        huanPi_Yh . images [ 15 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Yh . images [ 16 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        huanPi_Yh . images [ 17 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_wirte" ) ;
        huanPi_Yh . images [ 18 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        // Slots 18 and 19 both take wg_public; this is the only adjacent pair in the table that
        // shares a sprite.
        huanPi_Yh . images [ 19 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_public" ) ;
        huanPi_Yh . images [ 20 ] . image . sprite = SingletonTemplate < UIAtlasManager > . Instance . LoadUISpriteFromAbAssetBundle ( SingletonTemplate < UIAtlasManager > . Instance . GetABName ( "uispr_uiwaigua" ) , "wg_yes" ) ;
    }
}
