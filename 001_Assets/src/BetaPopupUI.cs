using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells the player this client is a beta: stay on it, or get the released game.
/// </summary>
public class BetaPopupUI : BaseMenu
{
	[SerializeField]
	[Header("Beta popup UI")]
	protected Button m_betaButton;

	[SerializeField]
	protected Button m_prodButton;

	public Action OnBetaClick;
	public Action OnProdClick;

	protected override void Awake()
	{
		base.Awake();

		m_betaButton.onClick.AddListener(() => { if (OnBetaClick != null) OnBetaClick(); });
		m_prodButton.onClick.AddListener(() => { if (OnProdClick != null) OnProdClick(); });
	}
}
