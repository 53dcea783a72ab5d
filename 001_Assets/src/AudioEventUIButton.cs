/*
 * Plays UI sounds for a button: the click sound through an onClick listener added in Awake, and
 * the hover sound when the pointer enters while the button is interactable and active in the
 * hierarchy.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class AudioEventUIButton : AudioEventUISelectable, IPointerEnterHandler
{
	[SerializeField]
	protected FMODAsset m_overSoundAsset;

	[SerializeField]
	protected FMODAsset m_clickSoundAsset;

	protected Button m_button;

	private void Awake()
	{
		Button button = GetComponent<Button>();
		if (button != null)
		{
			button.onClick.AddListener(() => PlaySound(m_clickSoundAsset));
			m_button = button;
		}
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (m_button.interactable && m_button.gameObject.activeInHierarchy)
		{
			PlaySound(m_overSoundAsset);
		}
	}
}
