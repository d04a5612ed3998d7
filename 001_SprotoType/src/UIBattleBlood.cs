/*
 * Plays a one-shot blood animation and hides its object once the base layer's clip has played
 * through.
 */
using UnityEngine;

public class UIBattleBlood : MonoBehaviour
{
	public Animator m_animator;

	public SpriteRenderer m_sp;

	private void Awake()
	{
	}

	public void SetSpFlip()
	{
		m_sp.flipX = true;
	}

	private void Update()
	{
		if (m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
		{
			base.gameObject.SetActive(false);
		}
	}
}
