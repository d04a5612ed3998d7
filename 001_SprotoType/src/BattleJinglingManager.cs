/*
 * Loads the battle status-effect prefab bundle when one is first requested, then serves prefabs by
 * status id. GetBattleJingling loads the bundle once, indexes its GameObjects by name, and maps
 * the id to a prefab name through a fixed table. An unlisted id or an absent prefab gives null.
 * UnInit unloads the bundle and clears the index.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleJinglingManager : SingletonTemplate<BattleJinglingManager>
{
	private AssetBundle m_asset;

	/// <summary>
	/// Prefab name to prefab, filled from the bundle; a duplicate name keeps the last one loaded.
	/// </summary>
	private Dictionary<string, GameObject> m_list = new Dictionary<string, GameObject>();
	
	public override void Init()
	{
		Debug.Log("BattleJinglingManager init");
		base.Init();
	}

	public override void UnInit()
	{
		base.UnInit();
		UnloadAsset();
	}

	private void UnloadAsset()
	{
		if (m_asset != null)
		{
			// Unloading with true also destroys the objects loaded from the bundle, so prefabs
			// returned earlier become invalid.
			m_asset.Unload(true);
			m_asset = null;
		}
		m_list.Clear();
	}

	private void LoadAsset()
	{
		// The bundle is loaded only once; after a failed load m_asset stays null, so each later
		// call tries again.
		if (m_asset != null)
		{
			return;
		}

		var file = "battlejingling.assetbundle";
		var offset = AssetBundleMgr.offsetValue;
		var asset = AssetBundle.LoadFromFile(Common.GetAssetBundleRealPath(file), 0, offset);
		
		if (asset != null)
		{
			m_asset = asset;
			foreach (var VARIABLE in asset.LoadAllAssets<GameObject>())
			{
				m_list[VARIABLE.name] = VARIABLE;
			}
		}
		else
		{
			Debug.LogError("battlejingling ab is null");
		}
	}

	public GameObject GetBattleJingling(int id)
	{
		LoadAsset();
		if (m_statusNameDic.ContainsKey(id) && m_list.ContainsKey(m_statusNameDic[id]))
		{
			return m_list[m_statusNameDic[id]];
		}

		return null;
	}

	/// <summary>
	/// Status id to prefab name; ids not listed have no effect prefab.
	/// </summary>
	private static Dictionary<int, string> m_statusNameDic = new Dictionary<int, string>() {
		{4, "zhongdu"},             //中毒
		{6, "hunluan"},             //短暂混乱
		{7, "xuruo"},               //虚弱
		{9, "shuidi"},              //水滴
		{10, "wuyu"},               //无雨
		{11, "shuxingzhuanhuan"},   //属性转换
		{19, "leidian"},            //触雷
		{20, "xuanyun"},            //短暂眩晕
		{22, "zhizhuwang"},         //蜘蛛丝
		{24, "judu"},               //剧毒
		{60, "shuteng"},            //睡眠
		{200, "shuxingzhuanhuan1"}, //增益 (比如技能里的reduce10和add10)
		{201, "shuxingzhuanhuan2"}, //减益
		{300, "mubei"},             //牟卑
        {301, "mubei_yh"},          //牟卑且有元魂

	};
}
