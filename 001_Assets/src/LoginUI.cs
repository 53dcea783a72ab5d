using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Login screen: server choice, user name, password and whether to remember it, with the connect,
/// create-account and lost-password buttons. The debug part (replay the intro, force a tutorial
/// step) is hidden unless asked.
/// </summary>
public class LoginUI : BaseMenu
{
	[SerializeField]
	[Header("Login UI")]
	protected Dropdown m_serverDropdown;

	[SerializeField]
	protected InputField m_usernameInput;

	[SerializeField]
	protected InputField m_passwordInput;

	[SerializeField]
	protected Toggle m_savePasswordToggle;

	[SerializeField]
	protected Button m_connectButton;

	[SerializeField]
	protected Button m_createButton;

	[SerializeField]
	protected Button m_forgetButton;

	[SerializeField]
	[Header("Debug")]
	protected GameObject m_debugPanel;

	[SerializeField]
	protected Button m_forceIntroButton;

	/// <summary>
	/// Option 0 keeps the account's tutorial step; option i + 1 forces the i-th TutorialStep.
	/// </summary>
	[SerializeField]
	protected Dropdown m_tutoStepDropdown;

	public Action<ServerInfo> OnServerSelectionChanged;
	public Action OnConnectClick;
	public Action OnCreateClick;
	public Action OnForgetClick;
	public Action OnForceIntroClick;

	private readonly List<ServerInfo> m_servers = new List<ServerInfo>();
	private readonly TutorialStep[] m_tutoSteps = (TutorialStep[])Enum.GetValues(typeof(TutorialStep));

	protected override void Awake()
	{
		base.Awake();

		m_connectButton.onClick.AddListener(() => { if (OnConnectClick != null) OnConnectClick(); });
		m_createButton.onClick.AddListener(() => { if (OnCreateClick != null) OnCreateClick(); });
		m_forgetButton.onClick.AddListener(() => { if (OnForgetClick != null) OnForgetClick(); });
		m_forceIntroButton.onClick.AddListener(() => { if (OnForceIntroClick != null) OnForceIntroClick(); });
		m_serverDropdown.onValueChanged.AddListener(index =>
		{
			if (OnServerSelectionChanged != null && SelectedServer != null)
				OnServerSelectionChanged(SelectedServer);
		});

		List<Dropdown.OptionData> tutoStepOptions = new List<Dropdown.OptionData> { new Dropdown.OptionData("-") };
		tutoStepOptions.AddRange(m_tutoSteps.Select(step => new Dropdown.OptionData(step.ToString())));
		m_tutoStepDropdown.options = tutoStepOptions;
		m_tutoStepDropdown.value = 0;

		// Connect is enabled once the menu has opened.
		SetButtonConnectInteractable(false);
	}

	public string Username
	{
		get { return m_usernameInput.text; }
		set { m_usernameInput.text = value; }
	}

	public string Password
	{
		get { return m_passwordInput.text; }
		set { m_passwordInput.text = value; }
	}

	public bool SavePassword
	{
		get { return m_savePasswordToggle.isOn; }
		set { m_savePasswordToggle.isOn = value; }
	}

	public ServerInfo SelectedServer
	{
		get
		{
			int index = m_serverDropdown.value;
			return (index >= 0 && index < m_servers.Count) ? m_servers[index] : null;
		}
	}

	/// <summary>
	/// The tutorial step chosen in the debug part, or null to keep the account's.
	/// </summary>
	public TutorialStep? ForceTutoStep
	{
		get
		{
			int index = m_tutoStepDropdown.value;
			if (!m_debugPanel.activeSelf || index <= 0 || index > m_tutoSteps.Length)
				return null;
			return m_tutoSteps[index - 1];
		}
	}

	public void setDebugVisibility(bool visible)
	{
		m_debugPanel.SetActive(visible);
	}

	/// <summary>
	/// Lists the servers by name and selects the one named lastServer, else the first.
	/// </summary>
	public void setServers(IEnumerable<ServerInfo> servers, string lastServer)
	{
		m_servers.Clear();
		m_servers.AddRange(servers);

		m_serverDropdown.options = m_servers.Select(server => new Dropdown.OptionData(server.Name)).ToList();

		int selected = m_servers.FindIndex(server => server.Name == lastServer);
		m_serverDropdown.value = Math.Max(selected, 0);
		m_serverDropdown.RefreshShownValue();
	}

	public void SetButtonConnectInteractable(bool interactable)
	{
		m_connectButton.interactable = interactable;
	}
}
