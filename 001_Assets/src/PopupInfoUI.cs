/*
 * Generic popup with a title, description, subject, optional buttons and a black background.
 * setInfo fills the texts, hides each one whose string is null or empty and hides the button row.
 * setInfoOk and setInfoYesNo call it, then show their button set and labels. The static Display
 * methods create a popup, configure and open it and play a sound; DisplayError can also close it
 * after a delay. Open remembers the event system's selection and selects Ok or Yes, and Close
 * restores that selection.
 */
using System.Collections;
using Pelnerix.OMG.Audio;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PopupInfoUI: BaseMenu
{
	[SerializeField] protected Text m_titleText;
	[SerializeField] protected Text m_descriptionText;
	[SerializeField] protected Text m_subjectText;
	[SerializeField] protected Text m_subDescriptionText;
	[SerializeField] protected Image m_blackBackground;
	[SerializeField, Header("Buttons")]
	protected GameObject m_buttonDummy;
	[SerializeField] protected Button m_buttonYes;
	[SerializeField] protected Button m_buttonNo;
	[SerializeField] protected Button m_buttonOk;

	[SerializeField, Header("Audio")]
	public FMODAsset m_openSoundStandard;
	[SerializeField]
	public FMODAsset m_openSoundError;
	/// <summary>
	/// The object selected before this popup opened, so Close can hand focus back.
	/// </summary>
	private GameObject m_previousSelected;

	public string Description
	{
		set { m_descriptionText.text = value; }
	}

	public bool BlackBackground
	{
		set { m_blackBackground.gameObject.SetActive(value); }
	}

	protected override void OnEnable()
	{
		base.OnEnable();

		// Blur is turned on at each enable; setInfo can later override it with its blur argument.
		UseBlur(true);
	}

	public PopupInfoUI setOnYesAction(UnityAction action)
	{
		// Each call adds another listener and returns the popup for chaining; nothing in this
		// class removes them.
		m_buttonYes.onClick.AddListener(action);
		return this;
	}

	public PopupInfoUI setOnNoAction(UnityAction action)
	{
		m_buttonNo.onClick.AddListener(action);
		return this;
	}

	public PopupInfoUI setOnOkAction(UnityAction action)
	{
		m_buttonOk.onClick.AddListener(action);
		return this;
	}

	public void setInfoOk(string title, string message, string subjectName, string okButtonText, bool blur)
	{
		setInfo(title, message, subjectName, blur);
		// The description is shown even for an empty message, overriding what setInfo decided.
		m_descriptionText.gameObject.SetActive(true);
		m_buttonDummy.SetActive(true);
		m_buttonYes.gameObject.SetActive(false);
		m_buttonNo.gameObject.SetActive(false);
		m_buttonOk.gameObject.SetActive(true);
		m_buttonOk.GetComponentInChildren<Text>().text = okButtonText;
	}

	public void setInfoYesNo(string title, string message, string subjectName, string yesButtonText, string noButtonText, bool blur)
	{
		setInfo(title, message, subjectName, blur);
		m_descriptionText.gameObject.SetActive(true);
		m_buttonDummy.SetActive(true);
		m_buttonYes.gameObject.SetActive(true);
		m_buttonNo.gameObject.SetActive(true);
		m_buttonOk.gameObject.SetActive(false);
		m_buttonYes.GetComponentInChildren<Text>().text = yesButtonText;
		m_buttonNo.GetComponentInChildren<Text>().text = noButtonText;
	}

	public void setInfo(string title, string message, string subjectName, bool blur)
	{
		UseBlur(blur);
		// The button row starts hidden, so a plain setInfo popup such as DisplayError has no
		// buttons.
		m_buttonDummy.SetActive(false);

		m_titleText.gameObject.SetActive(!string.IsNullOrEmpty(title));
		m_titleText.text = title;

		SetDescriptionText(message);

		m_subjectText.gameObject.SetActive(!string.IsNullOrEmpty(subjectName));
		m_subjectText.text = subjectName;
	}

	private void playOpenSound(bool error)
	{
		AudioManager manager = OmgMain.AudioManager;
		// ReferenceEquals tests for a null reference without Unity's overloaded equality.
		if (!ReferenceEquals(null, manager))
		{
			// The error sound plays when error is true, which DisplayAlert also passes.
			manager.PlayAsset(error ? m_openSoundError : m_openSoundStandard, null, true);
		}
	}

	public void WaitAndClose(float duration)
	{
		StartCoroutine(WaitBeforeClose(duration));
	}

	public override void Open()
	{
		m_previousSelected = GameSingleton.EventSystem.currentSelectedGameObject;
		if (m_buttonOk.gameObject.activeInHierarchy)
		{
			GameSingleton.EventSystem.SetSelectedGameObject(m_buttonOk.gameObject);
		}
		// Yes is checked after Ok, so if both were active Yes would end up selected.
		if (m_buttonYes.gameObject.activeInHierarchy)
		{
			GameSingleton.EventSystem.SetSelectedGameObject(m_buttonYes.gameObject);
		}
		base.Open();
	}

	public override void Close()
	{
		// When nothing was selected before, the current selection is left unchanged.
		if (m_previousSelected != null)
		{
			GameSingleton.EventSystem.SetSelectedGameObject(m_previousSelected);
		}
		base.Close();
	}

	private IEnumerator WaitBeforeClose(float duration)
	{
		// WaitForSeconds counts scaled game time, so the delay follows Time.timeScale.
		yield return new WaitForSeconds(duration);
		Close();
	}

	public static PopupInfoUI DisplayWarning(string title, string message, string subject, string leftButton, string rightButton, bool blackbackground = true)
	{
		PopupInfoUI popup = UICreator.Instance.CreatePopupInfo();
		// The left label goes to the Yes button and the right one to No; blur is off.
		popup.setInfoYesNo(title, message, subject, leftButton, rightButton, false);
		popup.BlackBackground = blackbackground;
		popup.Open();
		popup.playOpenSound(false);
		return popup;
	}

	public static PopupInfoUI DisplayInGameError(string message, float duration = 1f)
	{
		PopupInfoUI p = DisplayError(message, false, duration);
		// Needs a CanvasGroup on the popup; turning off raycasts and interaction lets pointer
		// input reach what is behind it.
		CanvasGroup cg = p.GetComponent<CanvasGroup>();
		cg.blocksRaycasts = false;
		cg.interactable = false;
		return p;
	}

	public static PopupInfoUI DisplayError(string message, bool blackbackground = true, float duration = 1f)
	{
		PopupInfoUI popup = UICreator.Instance.CreatePopupInfo();
		popup.setInfo(string.Empty, message, string.Empty, false);
		popup.BlackBackground = blackbackground;
		popup.Open();
		popup.playOpenSound(true);
		// A duration of zero or less leaves the popup open until something else closes it; the
		// default closes it after 1 s.
		if (duration > 0f)
		{
			popup.WaitAndClose(duration);
		}

		return popup;
	}

	public static PopupInfoUI DisplayAlert(string title, string message, string okButton, bool blackbackground = true)
	{
		PopupInfoUI popup = UICreator.Instance.CreatePopupInfo();
		popup.setInfoOk(title, message, string.Empty, okButton, false);
		popup.BlackBackground = blackbackground;
		popup.Open();
		popup.playOpenSound(true);

		return popup;
	}

	public void SetDescriptionText(string message)
	{
		// A null or empty message hides the description object.
		m_descriptionText.gameObject.SetActive(!string.IsNullOrEmpty(message));
		m_descriptionText.text = message;
	}

	public void SetSubDescriptionText(string message)
	{
		m_subDescriptionText.gameObject.SetActive(!string.IsNullOrEmpty(message));
		m_subDescriptionText.text = message;
	}
}
