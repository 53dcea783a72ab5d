using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button of the options menu that shows its category; the active one is highlighted and not
/// clickable.
/// </summary>
public class OptionCategoryButton : MonoBehaviour
{
	[SerializeField]
	protected OptionCategory m_category;

	[SerializeField]
	protected Button m_button;

	[SerializeField]
	protected GameObject m_activeHighlight;

	private bool m_active;

	public OptionCategory category
	{
		get { return m_category; }
	}

	public bool active
	{
		get { return m_active; }
		set
		{
			m_active = value;
			if (m_activeHighlight != null)
			{
				m_activeHighlight.SetActive(value);
			}
			if (m_button != null)
			{
				m_button.interactable = !value;
			}
		}
	}

	protected void Awake()
	{
		if (m_button != null)
		{
			m_button.onClick.AddListener(OnClick);
		}
	}

	private void OnClick()
	{
		OptionUI optionUI = GetComponentInParent<OptionUI>();
		if (optionUI != null && !m_active)
		{
			optionUI.ShowCategory(this);
		}
	}
}
