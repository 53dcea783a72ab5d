/*
 * Passes edits of the nickname field and clicks on validate to OnNicknameChanged and
 * OnNicknameSelected. Either callback may be null, and the event is then ignored. Checking the
 * nickname is left to whoever handles those callbacks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks a new account for its nickname; Text shows the server's answer to a refused one.
/// </summary>
public class NicknameUI : BaseMenu
{
	[SerializeField]
	[Header("Nickname UI")]
	protected InputField m_nicknameInput;

	[SerializeField]
	protected Button m_validateButton;

	[SerializeField]
	protected Text m_messageText;

	public Action OnNicknameChanged;
	public Action OnNicknameSelected;

	protected override void Awake()
	{
		base.Awake();

		m_nicknameInput.onValueChanged.AddListener(value => { if (OnNicknameChanged != null) OnNicknameChanged(); });
		m_validateButton.onClick.AddListener(() => { if (OnNicknameSelected != null) OnNicknameSelected(); });
		// Validate stays disabled until SetButtonInteractable(true) is called.
		m_validateButton.interactable = false;
	}

	public string Nickname
	{
		get { return m_nicknameInput.text; }
	}

	/// <summary>
	/// Write-only: the message text is set here and never read back.
	/// </summary>
	public string Text
	{
		set { m_messageText.text = value; }
	}

	public void SetInputInteractable(bool interactable)
	{
		m_nicknameInput.interactable = interactable;
	}

	public void SetButtonInteractable(bool interactable)
	{
		m_validateButton.interactable = interactable;
	}
}
