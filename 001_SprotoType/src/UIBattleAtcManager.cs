/*
 * Fires four kinds of battle projectiles from an attacker to its targets along DOTween paths, and
 * reports each hit's defense damage through a callback. InitBattleWeaponMgr must run first,
 * because it loads one asset bundle and takes the four prefabs from it. Each move method does
 * nothing while its prefab is null. Each kind keeps its own list of instances that serves as a
 * small pool, and UnInit destroys them all before it unloads the bundle. Arrow, stone and axe send
 * one object per target, while the boomerang sends one object through every target in turn.
 */
using System.Collections.Generic;
using static BattleScene;
using DG.Tweening;
using UnityEngine;

public class UIBattleAtcManager : SingletonTemplate<UIBattleAtcManager>
{
	/// <summary>
	/// Holds every arrow instance created so far, active or idle: the getter scans it for idle ones
	/// and ClearJianList destroys them. The other three lists work the same way for their kinds.
	/// </summary>
	public List<GameObject> m_jianList = new List<GameObject>();

	public List<GameObject> m_biaoList = new List<GameObject>();

	public List<GameObject> m_shiTouList = new List<GameObject>();

	public List<GameObject> m_fuTouList = new List<GameObject>();

	private GameObject m_Jian;

	private GameObject m_Biao;

	private GameObject m_ShiTou;

	private GameObject m_Futoiu;

	private AssetBundle m_assetBundle;

	/// <summary>
	/// Keeps the latest BoomerangMove callback and damage list, because MoveOver1 is a waypoint
	/// handler that receives only an index; a new boomerang call replaces both.
	/// </summary>
	private TrajectoryOverCallback m_boomCb;

	private List<AttackDamageInfo> m_boomAllDamageInfo;

	public override void Init()
	{
		base.Init();
	}

	public override void UnInit()
	{
		base.UnInit();
		// Destroys the instances first, while the bundle whose prefabs they were cloned from is
		// still loaded.
		ClearAllObj();
		UnInitBattleWeaponAsset();
	}

	public void ClearAllObj()
	{
		ClearJianList();
		ClearBiaoList();
		ClearFutouList();
		ClearShitouList();
	}

	private void ClearBiaoList()
	{
		for (int i = 0; i < m_biaoList.Count; i++)
		{
			if (m_biaoList[i] != null)
			{
				Object.Destroy(m_biaoList[i]);
			}
		}
		m_biaoList.Clear();
	}

	private GameObject getBiaoGameObject()
	{
		// Reuses idle instances only once the pool holds ten entries; below that, every call
		// creates a new one. Example: in a list of 4 idle objects, a fifth call still
		// instantiates.
		if (m_biaoList.Count >= 10)
		{
			for (int i = 0; i < m_biaoList.Count; i++)
			{
				// An entry can be reused only after something has deactivated it; destroyed (null)
				// entries are skipped but stay in the list.
				if (m_biaoList[i] != null && !m_biaoList[i].activeSelf)
				{
					m_biaoList[i].SetActive(true);
					return m_biaoList[i];
				}
			}
		}
		GameObject gameObject = Object.Instantiate(m_Biao);
		gameObject.SetActive(true);
		m_biaoList.Add(gameObject);
		return gameObject;
	}

	private void ClearJianList()
	{
		for (int i = 0; i < m_jianList.Count; i++)
		{
			if (m_jianList[i] != null)
			{
				Object.Destroy(m_jianList[i]);
			}
		}
		m_jianList.Clear();
	}

	private GameObject getJianGameObject()
	{
		// Follows the same ten-entry pooling rule as getBiaoGameObject.
		if (m_jianList.Count >= 10)
		{
			for (int i = 0; i < m_jianList.Count; i++)
			{
				if (m_jianList[i] != null && !m_jianList[i].activeSelf)
				{
					m_jianList[i].SetActive(true);
					return m_jianList[i];
				}
			}
		}
		GameObject gameObject = Object.Instantiate(m_Jian);
		gameObject.SetActive(true);
		m_jianList.Add(gameObject);
		return gameObject;
	}

	public void InitBattleWeaponMgr()
	{
		InitBattleWeaponAsset();
	}

	private void ClearShitouList()
	{
		for (int i = 0; i < m_shiTouList.Count; i++)
		{
			if (m_shiTouList[i] != null)
			{
				Object.Destroy(m_shiTouList[i]);
			}
		}
		m_shiTouList.Clear();
	}

	private GameObject getShiTouGameObject()
	{
		// Follows the same ten-entry pooling rule as getBiaoGameObject.
		if (m_shiTouList.Count >= 10)
		{
			for (int i = 0; i < m_shiTouList.Count; i++)
			{
				if (m_shiTouList[i] != null && !m_shiTouList[i].activeSelf)
				{
					m_shiTouList[i].SetActive(true);
					return m_shiTouList[i];
				}
			}
		}
		GameObject gameObject = Object.Instantiate(m_ShiTou);
		gameObject.SetActive(true);
		m_shiTouList.Add(gameObject);
		return gameObject;
	}

	private void ClearFutouList()
	{
		for (int i = 0; i < m_fuTouList.Count; i++)
		{
			if (m_fuTouList[i] != null)
			{
				Object.Destroy(m_fuTouList[i]);
			}
		}
		m_fuTouList.Clear();
	}

	private GameObject getFuTouGameObject()
	{
		// Follows the same ten-entry pooling rule as getBiaoGameObject.
		if (m_fuTouList.Count >= 10)
		{
			for (int i = 0; i < m_fuTouList.Count; i++)
			{
				if (m_fuTouList[i] != null && !m_fuTouList[i].activeSelf)
				{
					m_fuTouList[i].SetActive(true);
					return m_fuTouList[i];
				}
			}
		}
		GameObject gameObject = Object.Instantiate(m_Futoiu);
		gameObject.SetActive(true);
		m_fuTouList.Add(gameObject);
		return gameObject;
	}

	private void InitBattleWeaponAsset()
	{
		string resPath = "battleweapon.assetbundle";
		// The first term is zero, so the bundle is read from the byte offset
		// AssetBundleMgr.offsetValue.
		ulong offset = 0uL * 2uL + AssetBundleMgr.offsetValue;
		AssetBundle assetBundle;
		// A repeat call reuses the loaded bundle instead of loading the same file again, and only
		// fetches the four prefabs again.
		if (m_assetBundle != null)
		{
			assetBundle = m_assetBundle;
		}
		else
		{
			string assetBundleRealPath = Common.GetAssetBundleRealPath(resPath);
			// A CRC of 0 skips the CRC check.
			assetBundle = AssetBundle.LoadFromFile(assetBundleRealPath, 0u, offset);
		}
		// If loading fails, the prefabs stay null and every move method becomes a no-op.
		if (assetBundle != null)
		{
			m_assetBundle = assetBundle;
			m_Jian = assetBundle.LoadAsset<GameObject>("GongJian");
			m_Biao = assetBundle.LoadAsset<GameObject>("HuiXuanBiao");
			m_ShiTou = assetBundle.LoadAsset<GameObject>("shitou");
			m_Futoiu = assetBundle.LoadAsset<GameObject>("Futou");
		}
	}

	private void UnInitBattleWeaponAsset()
	{
		if (m_assetBundle != null)
		{
			m_Jian = null;
			m_Biao = null;
			m_ShiTou = null;
			m_Futoiu = null;
			// Unload(true) also unloads the prefab assets, which is why UnInit destroys the
			// instances before calling this.
			m_assetBundle.Unload(true);
			m_assetBundle = null;
		}
	}

	/// <summary>
	/// For each target i, sends an arrow from p to objects[i]; on arrival it reports
	/// allDamageInfo[i].m_DefenseDamageInfo to cb, so allDamageInfo needs at least as many entries
	/// as objects. All arrows start at once, each in its own sequence.
	/// </summary>
	public void ArrowMove(List<GameObject> objects, GameObject p, Transform transform, TrajectoryOverCallback cb, List<AttackDamageInfo> allDamageInfo)
	{
		if (!(m_Jian == null))
		{
			for (int i = 0; i < objects.Count; i++)
			{
				Sequence sequence = DOTween.Sequence();
				GameObject jianGameObject = getJianGameObject();
				jianGameObject.transform.position = p.transform.position;
				if (objects[i].transform.position.x > p.transform.position.x)
				{
					// A target to the right of the shooter (greater x) turns the arrow 180 degrees
					// about z so that it points the other way.
					jianGameObject.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 180f));
				}
				else
				{
					jianGameObject.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
				}
				// The arc peak is the midpoint of start and target, lifted 2 units. Example: from
				// (0,0,0) to (4,0,0), the path passes through (2,2,0).
				Vector3 b = (p.transform.position + objects[i].transform.position) / 2f;
				b.y += 2f;
				Vector3[] p2 = new Vector3[3] { p.transform.position, b, objects[i].transform.position };
				sequence.Append(jianGameObject.transform.DOPath(p2, 0.65f, PathType.CatmullRom).SetEase(Ease.Linear).OnWaypointChange(MoveOver));
				// Read into a local in each iteration so that each closure keeps its own target's
				// damage.
				DamgeInfo DamgeInfo = allDamageInfo[i].m_DefenseDamageInfo;
				sequence.AppendCallback(delegate
				{
					// The hit sound plays only when the damage is positive.
					if (DamgeInfo.m_Damage > 0)
					{
						Sound.PlayBattleSound(252);
					}
					jianGameObject.GetComponent<UIBattleWuQi>().End();
					ArrowMoveOver(cb, DamgeInfo);
				});
			}
		}
	}

	/// <summary>
	/// A null cb just skips the report.
	/// </summary>
	private void ArrowMoveOver(TrajectoryOverCallback cb, DamgeInfo damageInfo)
	{
		if (cb != null)
		{
			cb(damageInfo);
		}
	}

	/// <summary>
	/// One boomerang passes through every target and returns to p within 2 seconds. Damage is
	/// reported by MoveOver1 as it reaches each target waypoint, not at the end. objects must not
	/// be empty.
	/// </summary>
	public void BoomerangMove(List<GameObject> objects, GameObject p, Transform transform, TrajectoryOverCallback cb, List<AttackDamageInfo> allDamageInfo)
	{
		if (!(m_Biao == null))
		{
			m_boomCb = cb;
			m_boomAllDamageInfo = allDamageInfo;
			Sequence sequence = DOTween.Sequence();
			GameObject biaoGameObject = getBiaoGameObject();
			biaoGameObject.transform.position = p.transform.position;
			Vector3 vector = (p.transform.position + objects[0].transform.position) / 2f;
			vector.y += 2f;
			List<Vector3> list = new List<Vector3>();
			list.Add(p.transform.position);
			list.Add(vector);
			foreach (GameObject @object in objects)
			{
				list.Add(@object.transform.position);
			}
			// The return leg dips 2 units below the midpoint of p and the last target, so the way
			// back differs from the way out.
			vector = (p.transform.position + objects[objects.Count - 1].transform.position) / 2f;
			vector.y -= 2f;
			list.Add(vector);
			list.Add(p.transform.position);
			sequence.Append(biaoGameObject.transform.DOPath(list.ToArray(), 2f, PathType.Linear).SetEase(Ease.Linear).OnWaypointChange(MoveOver1));
			sequence.AppendCallback(delegate
			{
				biaoGameObject.GetComponent<UIBattleWuQi>().End();
			});
		}
	}

	/// <summary>
	/// Uses the same per-target arc and damage reporting as ArrowMove, without the facing rotation,
	/// over 0.75 seconds and with its own hit sound.
	/// </summary>
	public void ShiTouMove(List<GameObject> objects, GameObject p, Transform transform, TrajectoryOverCallback cb, List<AttackDamageInfo> allDamageInfo)
	{
		if (!(m_ShiTou == null))
		{
			for (int i = 0; i < objects.Count; i++)
			{
				Sequence sequence = DOTween.Sequence();
				GameObject shiTouGameObject = getShiTouGameObject();
				shiTouGameObject.transform.position = p.transform.position;
				Vector3 b = (p.transform.position + objects[i].transform.position) / 2f;
				b.y += 2f;
				Vector3[] p2 = new Vector3[3] { p.transform.position, b, objects[i].transform.position };
				sequence.Append(shiTouGameObject.transform.DOPath(p2, 0.75f, PathType.CatmullRom).SetEase(Ease.Linear).OnWaypointChange(MoveOver));
				DamgeInfo damageInfo = allDamageInfo[i].m_DefenseDamageInfo;
				sequence.AppendCallback(delegate
				{
					if (damageInfo.m_Damage > 0)
					{
						Sound.PlayBattleSound(251);
					}
					shiTouGameObject.GetComponent<UIBattleWuQi>().End();
					ShiTouMoveOver(cb, damageInfo);
				});
			}
		}
	}

	private void ShiTouMoveOver(TrajectoryOverCallback cb, DamgeInfo damageInfo)
	{
		if (cb != null)
		{
			cb(damageInfo);
		}
	}

	/// <summary>
	/// Uses the same per-target arc and damage reporting as ShiTouMove, with its own hit sound.
	/// </summary>
	public void FuTouMove(List<GameObject> objects, GameObject p, Transform transform, TrajectoryOverCallback cb, List<AttackDamageInfo> allDamageInfo)
	{
		if (!(m_Futoiu == null))
		{
			for (int i = 0; i < objects.Count; i++)
			{
				Sequence sequence = DOTween.Sequence();
				GameObject fuTouGameObject = getFuTouGameObject();
				fuTouGameObject.transform.position = p.transform.position;
				Vector3 b = (p.transform.position + objects[i].transform.position) / 2f;
				b.y += 2f;
				Vector3[] p2 = new Vector3[3] { p.transform.position, b, objects[i].transform.position };
				sequence.Append(fuTouGameObject.transform.DOPath(p2, 0.75f, PathType.CatmullRom).SetEase(Ease.Linear).OnWaypointChange(MoveOver));
				DamgeInfo damageInfo = allDamageInfo[i].m_DefenseDamageInfo;
				sequence.AppendCallback(delegate
				{
					if (damageInfo.m_Damage > 0)
					{
						Sound.PlayBattleSound(250);
					}
					fuTouGameObject.GetComponent<UIBattleWuQi>().End();
					FuTouMoveOver(cb, damageInfo);
				});
			}
		}
	}

	private void FuTouMoveOver(TrajectoryOverCallback cb, DamgeInfo damageInfo)
	{
		if (cb != null)
		{
			cb(damageInfo);
		}
	}

	public void MoveOver(int index)
	{
	}

	/// <summary>
	/// Maps a boomerang waypoint to a damage entry. Waypoints 0 and 1 are p and the arc peak, so
	/// waypoint 2 is the first target. Example with 3 targets: waypoints 2, 3 and 4 give entries 0,
	/// 1 and 2. Waypoint 5, the lower midpoint, gives 3, which passes the bounds check only if the
	/// list has more than 3 entries.
	/// </summary>
	private void MoveOver1(int index)
	{
		index -= 2;
		if (m_boomCb != null && m_boomAllDamageInfo != null && index >= 0 && m_boomAllDamageInfo.Count > index)
		{
			if (m_boomAllDamageInfo[index].m_DefenseDamageInfo.m_Damage > 0)
			{
				Sound.PlayBattleSound(254);
			}
			m_boomCb(m_boomAllDamageInfo[index].m_DefenseDamageInfo);
		}
	}
}
