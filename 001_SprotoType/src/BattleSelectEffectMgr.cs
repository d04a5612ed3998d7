/*
 * Shows the target-selection frame for one battle role and spreads it to other roles. A role
 * marked as hit, or as must-hit, draws its frame on each render of the object camera, sized from
 * its own colliders through BattleUIMgr. A hit role also marks other roles as must-hit, either up
 * to a target count or by a slot pattern chosen by m_tartGetEx. The roles it marks are recorded so
 * that setHit(false) can release them. setCanSelect must enable a role first, or nothing is drawn
 * for it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
public class BattleSelectEffectMgr : MonoBehaviour
{
	private bool m_canSelect;
	/// <summary>
	/// Every Collider2D on this object, cached once in Awake.
	/// </summary>
	Collider2D[] colliders;
	private bool m_hit;
	/// <summary>
	/// Roles this one forced into must-hit. Each key is released and the map is emptied when this
	/// role stops being hit.
	/// </summary>
	private Dictionary<GameObject, bool> m_mustHitList = new Dictionary<GameObject, bool>();

	private bool m_mustHit;
	private int m_canTargetNum = 0;
	private int m_tartGetEx = 0;
	private int m_battleNo;
	private bool m_onlySelectSideTarget;
	private RoleBattleEvent m_RoleBattleEvent;

	void Awake()
	{
		colliders = this.gameObject.GetComponents<Collider2D>();
		
		m_hit = false;
		m_mustHit = false;
		m_canSelect = false;
	}
	public void setBattleNo(int battleNo, RoleBattleEvent _RoleBattleEvent)
	{
		this.m_battleNo = battleNo;
		this.m_RoleBattleEvent = _RoleBattleEvent;
	}
	public void setCanSelect(bool flg, int targetNum, int tartGetEx, bool onlySelectSideTarget)
	{
		this.m_canSelect = flg;
		this.m_canTargetNum = targetNum;
		this.m_tartGetEx = tartGetEx;
		this.m_onlySelectSideTarget = onlySelectSideTarget;
		// Disabling hides the frame and drops must-hit, but leaves m_mustHitList as it is.
		if (!this.m_canSelect)
		{
			SingletonMono<BattleUIMgr>.Instance.hideBattleSelectEffect(this.gameObject);
			this.m_mustHit = false;
		}
	}
	public void setHit(bool flg)
	{
		m_hit = flg;
		// A role that is itself must-hit keeps its frame and its list when it loses hit.
		if (!m_hit && !m_mustHit)
		{
			SingletonMono<BattleUIMgr>.Instance.hideBattleSelectEffect(this.gameObject);
			foreach (var key in m_mustHitList)
			{
				key.Key.GetComponent<BattleSelectEffectMgr>().setMustHit(false);
			}
			m_mustHitList.Clear();
		}
	}
	public void setMustHit(bool flg)
	{
		m_mustHit = flg;
		if (!m_mustHit)
		{
			SingletonMono<BattleUIMgr>.Instance.hideBattleSelectEffect(this.gameObject);
		}
	}
	public bool getCanSelect()
	{
		return this.m_canSelect;
	}
	void OnRenderObject()
	{
		if (m_hit || m_mustHit)
		{
			// OnRenderObject runs once per rendering camera, so this limits the work to the object
			// camera.
			if(!m_canSelect || Camera.current != SingletonMono<CameraMgr>.Instance.ObjCamera)
			{
				return;
			}
			if(colliders == null)
			{
				return;
			}
			// Each collider reuses the same frame object for this role, so with several colliders
			// the last one's bounds set the final position and size.
			for(int i = 0; i < colliders.Length; i ++)
			{
				Collider2D col = colliders[i];
				Vector3 center = col.bounds.center;
				Vector3 size = col.bounds.size;

				var effectGo = SingletonMono<BattleUIMgr>.Instance.getBattleSelectEffectGo(this.gameObject);
				SingletonMono<BattleUIMgr>.Instance.setBattleSelectEffectPos(effectGo, center);
				SingletonMono<BattleUIMgr>.Instance.setBattleSelectEffectSize(effectGo, size, this.m_RoleBattleEvent.m_Role.roleAttr.imageId);
				
			}
			// The marking below repeats on every render while hit. setMustHit(true) and the
			// dictionary write give the same result when repeated, so a role is listed once.
			if(m_hit)
			{
				if (!BattleLogic.speceilSkillTarget.Contains(this.m_tartGetEx))
				{
					// Group mode: with m_canTargetNum 9, count runs from 1 to 9 and eight other
					// roles are marked. Counts below 9 mark nothing extra. The return ends the
					// whole render callback once enough roles are marked, which happens after the
					// frame was drawn.
					if (this.m_canTargetNum >= 9)
					{
						//群体
						int count = 1;//一个目标已经主动选中了
						foreach (var elem in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo)
						{
							if (count >= this.m_canTargetNum)
							{
								return;
							}
							// When limited to one side, roles on a different side from this role
							// are skipped and not counted.
							if (m_onlySelectSideTarget &&  Singleton<BattleLogic>.Instance.ThisSide(m_battleNo) != Singleton<BattleLogic>.Instance.ThisSide((int)elem.Key))
							{
								continue;
							}
							
							var selectEffectMgr = elem.Value.GetComponent<BattleSelectEffectMgr>();
							if (elem.Value != this.gameObject && selectEffectMgr.getCanSelect())
							{
								selectEffectMgr.setMustHit(true);
								m_mustHitList[elem.Value] = true;
								count++;
							}
						}
					}
				}
				else
				{
					switch (this.m_tartGetEx)
					{
						// Cases 602 and 613 mark every other present role in the row list that
						// BattleLogic returns for this slot.
						case 602:
							List<int> battleNoList = Singleton<BattleLogic>.Instance.GetOneRowSideBattleNoList(this.m_battleNo);
							for (int i = 0; i < battleNoList.Count; i++)
							{
								if (battleNoList[i] != this.m_battleNo)
								{
									if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(battleNoList[i]))
									{
										var go = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[battleNoList[i]];
										go.GetComponent<BattleSelectEffectMgr>().setMustHit(true);
										m_mustHitList[go] = true;
									}
								}
							}
							break;
                        case 613:
                            List<int> JflyBattleNoList = Singleton<BattleLogic>.Instance.GetOneRowSideBattleNoList(this.m_battleNo);
                            for (int i = 0; i < JflyBattleNoList.Count; i++)
                            {
                                if (JflyBattleNoList[i] != this.m_battleNo)
                                {
                                    if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(JflyBattleNoList[i]))
                                    {
                                        var go = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[JflyBattleNoList[i]];
                                        go.GetComponent<BattleSelectEffectMgr>().setMustHit(true);
                                        m_mustHitList[go] = true;
                                    }
                                }
                            }
                            break;
                        case 603:
							// Marks only the role five slot numbers below this one, if that role
							// exists.
							if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(this.m_battleNo - 5))
							{
								var go = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[this.m_battleNo - 5];
								go.GetComponent<BattleSelectEffectMgr>().setMustHit(true);
								m_mustHitList[go] = true;
							}
							break;
						case 604:
							// Marks slots battleNo-6 through battleNo-4. For battleNo 8 that is
							// slots 2, 3 and 4.
							for (int i = this.m_battleNo - 1; i <= this.m_battleNo + 1; i++)
							{
								if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(i - 5))
								{
									var go = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[i - 5];
									go.GetComponent<BattleSelectEffectMgr>().setMustHit(true);
									m_mustHitList[go] = true;
								}
							}
							break;
						default:
							break;
					}
				}
			}
		}
	}
}
