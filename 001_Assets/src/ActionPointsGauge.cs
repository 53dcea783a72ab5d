/*
 * Drives a row of ActionPoint stars from three counts: enabled, available and blinking points.
 * Every setter stores its count and calls UpdateActionPoints, which restarts a single coroutine.
 * That coroutine walks the list and gives each star a state, firing a sound event and pausing 0.1
 * s for each star that newly turns on. Disabling the gauge stops the coroutine and snaps the stars
 * to Empty or Disable without a transition.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.Events;

public class ActionPointsGauge : MonoBehaviour
{
	[SerializeField]
	private List<ActionPoint> m_actionPointList;

	private bool m_enable;
	private int m_availableActionPoints;
	private int m_enableActionPoints;
	private int m_blinkingActionPoints;
	/// <summary>
	/// Index of the last star that played the "new available point" sound, so that sound is not
	/// repeated for the same index across updates.
	/// </summary>
	private int m_lastEnableAvailableActionPointIndex = -1;

	private Coroutine m_setApCoroutine;

	[HideInInspector]
	public UnityEvent OnNewActionPointAvailableEnableSound;
	[HideInInspector]
	public UnityEvent OnActionPointEnableSound;

	public List<ActionPoint> ActionPointStars
	{
		get { return m_actionPointList; }
	}

	private void OnEnable()
	{
		UpdateActionPoints();
	}

	private void OnDisable()
	{
		if (m_setApCoroutine != null)
		{
			StopCoroutine(m_setApCoroutine);
		}
	}

	public void BlinkActionPoint(int count)
	{
		m_blinkingActionPoints = count;
		UpdateActionPoints();
	}

	public void StopBlinkActionPoint()
	{
		m_blinkingActionPoints = 0;
		UpdateActionPoints();
	}

	public void SetAvailableActionPoint(int ap)
	{
		if (m_availableActionPoints == ap)
			return;

		m_availableActionPoints = ap;
		UpdateActionPoints();
	}

	public void SetActionPoint(int ap)
	{
		if (m_enableActionPoints == ap)
			return;

		m_enableActionPoints = ap;
		UpdateActionPoints();
	}

	public void setEnable(bool value)
	{
		m_enable = value;
		if (value)
		{
			UpdateActionPoints();
		}
		else
		{
			if (m_setApCoroutine != null)
			{
				StopCoroutine(m_setApCoroutine);
			}
			for (int i = 0; i < m_actionPointList.Count; i++)
			{
				if (i < m_availableActionPoints)
				{
					m_actionPointList[i].setState(ActionPoint.State.Empty, false);
				}
				else
				{
					m_actionPointList[i].setState(ActionPoint.State.Disable, false);
				}
			}
		}
	}

	private void UpdateActionPoints()
	{
		if (!gameObject.activeInHierarchy)
		{
			return;
		}

		if (!m_enable)
		{
			return;
		}

		// Only one sweep runs at a time: a new update cancels the running one, and stars it had
		// not reached yet are handled by the new sweep.
		if (m_setApCoroutine != null)
		{
			StopCoroutine(m_setApCoroutine);
		}
		m_setApCoroutine = StartCoroutine(SetAPCoroutine(m_enableActionPoints, m_availableActionPoints, m_blinkingActionPoints));
	}

	private IEnumerator SetAPCoroutine(int enable, int available, int blinking)
	{
		// Blinking points are taken from the top of the enabled range, so a blink count larger
		// than the enabled count is clamped to it.
		if (enable < blinking)
		{
			Debug.LogError("[ActionPointsGauge.SetAPCoroutine] cannot blink non enable action points");
			blinking = enable;
		}

		for (int i = 0; i < m_actionPointList.Count; i++)
		{
			if (i < enable)
			{
				// Example: with enable 5 and blinking 2, indices 0-2 become Enable and 3-4 become
				// EnableBlink; with available 7, indices 5-6 become Empty and the rest Disable.
				if(i < enable - blinking)
				{
					if (m_actionPointList[i].CurrentState != ActionPoint.State.Enable && m_actionPointList[i].CurrentState != ActionPoint.State.EnableBlink)
					{
						// Only stars coming from a non-enabled state play a sound and wait; the
						// star at available - 1 plays the distinct sound once per index.
						if (i == available - 1 && i != m_lastEnableAvailableActionPointIndex)
						{
							m_lastEnableAvailableActionPointIndex = i;
							OnNewActionPointAvailableEnableSound.SafeInvoke();
						}
						else
						{
							OnActionPointEnableSound.SafeInvoke();
						}
						m_actionPointList[i].setState(ActionPoint.State.Enable);
						yield return new WaitForSeconds(0.1f);
					}
					else
					{
						m_actionPointList[i].setState(ActionPoint.State.Enable);
					}
				}
				else
				{
					m_actionPointList[i].setState(ActionPoint.State.EnableBlink);
				}
			}
			else if (i < available)
			{
				m_actionPointList[i].setState(ActionPoint.State.Empty);
			}
			else
			{
				m_actionPointList[i].setState(ActionPoint.State.Disable);
			}
		}
	}
}
