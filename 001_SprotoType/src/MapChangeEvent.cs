/*
 * Awake turns the minimap camera off, matching m_isShow starting false. Each OnChangeMap call
 * flips m_isShow and shows or hides the map border and the minimap camera to match. It also sets
 * this Image's sprite to mapSmall while they are shown and to mapBig while they are hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 地图切换
/// </summary>
public class MapChangeEvent : MonoBehaviour
{
    AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;

    private bool m_isShow = false;
    private GameObject m_MapBorder;
    private Image m_Image;
    private GameObject m_MiniMapGo;

    void Awake()
    {
        m_MapBorder = GameObject.Find("MainCamera/UIRoot/MainCanvas/MapPanel/MapBorder");
        m_MiniMapGo = GameObject.Find("MiniMapCamera");
        m_Image = GetComponent<Image>();

        m_MiniMapGo.SetActive(false);
    }

    public void OnChangeMap()
    {
        m_isShow = !m_isShow;
        m_MapBorder.SetActive(m_isShow);

        m_MiniMapGo.SetActive(m_isShow);
        if (m_isShow)
        {
            m_Image.sprite = m_AssetBundleMgr.GetUISprite("mapSmall");
        }
        else
        {
            m_Image.sprite = m_AssetBundleMgr.GetUISprite("mapBig");
        }
    }
}
