using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Toggle whose animator follows isOn (bool "IsOn") and that tells OnToggleReallyChanged only when
/// isOn changes, not when it is set to the value it holds.
/// </summary>
public class ToggleAnimated : Toggle
{
	[Serializable]
	public class RealToggleEvent : UnityEvent<bool>
	{
	}

	[SerializeField]
	protected RealToggleEvent m_onToggleReallyChanged = new RealToggleEvent();

	private bool m_lastIsOn;

	public RealToggleEvent OnToggleReallyChanged
	{
		get { return m_onToggleReallyChanged; }
	}

	protected override void Awake()
	{
		base.Awake();
		m_lastIsOn = isOn;
		onValueChanged.AddListener(OnValueChangedInternal);
	}

	private void OnValueChangedInternal(bool on)
	{
		UpdateAnimatorState();
		if (on != m_lastIsOn)
		{
			m_lastIsOn = on;
			m_onToggleReallyChanged.Invoke(on);
		}
	}

	public void UpdateAnimatorState()
	{
		Animator toggleAnimator = animator;
		if (toggleAnimator != null && toggleAnimator.isActiveAndEnabled)
		{
			toggleAnimator.SetBool("IsOn", isOn);
		}
	}
}
