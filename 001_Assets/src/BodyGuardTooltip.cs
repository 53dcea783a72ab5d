/*
 * Shows a text tooltip over the other member of a bodyguard pair: hovering the guard labels the
 * protected summon, and hovering the protected summon labels the guard. Create opens the UI
 * tooltip and runs Update as a coroutine on it, so the tooltip follows the target every frame.
 * Release clears both summon references, which ends that loop. It then closes the tooltip and
 * destroys its object once the close completes.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using UnityEngine;

public class BodyGuardTooltip : ITooltip {
	protected SummonController m_kevinCostner;
	protected SummonController m_whitneyHouston;
	protected bool m_targetIsBodyGuard;

	protected TooltipUI m_tooltip;
	protected Vector3 m_tooltipDelta;

	public BodyGuardTooltip(SummonController bodyGuardObject, SummonController protectedObject, bool targetIsBodyGuard) {
		m_kevinCostner = bodyGuardObject;
		m_whitneyHouston = protectedObject;
		m_targetIsBodyGuard = targetIsBodyGuard;
	}

	public void Create() {
		SummonController target;
		string message;

		if (m_targetIsBodyGuard) {
			target = m_whitneyHouston;
			message = GameSingleton.GetText(i18nTextKey.TOOLTIP_BODYGUARD_PROTECTED);
		} else {
			target = m_kevinCostner;
			message = GameSingleton.GetText(i18nTextKey.TOOLTIP_BODYGUARD_PROTECTOR);
		}

		Vector3 center = target.position;

		// Only the vertical gap from the target's position to its top bound is kept, so the
		// tooltip stays above the target as it moves.
		m_tooltipDelta = new Vector3(0, target.GetTopBoundPos().y - center.y, 0);

		m_tooltip = OmgMain.TooltipFactory.CreateUITooltip(center + m_tooltipDelta, TooltipFactory.TooltipUISide.Top);
		m_tooltip.setInfo(message);
		m_tooltip.Open();
		m_tooltip.StartCoroutine(Update());
	}

	protected IEnumerator Update() {
		// Ends once Release has cleared either summon reference. The second Release call made
		// after the loop finds m_tooltip already null and does nothing more.
		while (null != m_kevinCostner && null != m_whitneyHouston) {
			SummonController target = m_targetIsBodyGuard ? m_whitneyHouston : m_kevinCostner;
			m_tooltip.UpdatePosition(target.position + m_tooltipDelta);
			yield return null;
		}
		Release();
	}

	public void Release() {
		m_kevinCostner = null;
		m_whitneyHouston = null;
		if (null != m_tooltip) {
			// The object is captured before m_tooltip is cleared, so the close callback can still
			// destroy it.
			GameObject tempObject = m_tooltip.gameObject;

			m_tooltip.OnCloseComplete += () => {
				Object.Destroy(tempObject);
			};
			m_tooltip.Close();
			m_tooltip = null;
		}
	}
}
