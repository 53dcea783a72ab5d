using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// First choice of a new player: play at once on a guest account, or log in to an account.
/// </summary>
public class SelectLoginUI : BaseMenu
{
	[SerializeField]
	[Header("Select login UI")]
	protected Button m_guestButton;

	[SerializeField]
	protected Button m_regularAccountButton;

	public Action OnCreateGuest;
	public Action OnRegularAccount;

	protected override void Awake()
	{
		base.Awake();

		m_guestButton.onClick.AddListener(() => { if (OnCreateGuest != null) OnCreateGuest(); });
		m_regularAccountButton.onClick.AddListener(() => { if (OnRegularAccount != null) OnRegularAccount(); });
	}
}
