/*
 * Drives the game-mode picker's Animator from a chosen game type and reports each choice to
 * listeners. The three mode buttons, wired in Start, and OnEnable all go through setGameType. It
 * clears pending triggers, fires the trigger that matches the type, adjusts the "Show" flag,
 * stores the type and raises OnGameTypeSelected. WithCustomButton instead turns the picker into a
 * single labelled action button.
 */
namespace Assets.Art.UI.NewUI.Code.MainMenu
{
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using UnityEngine;
using UnityEngine.UI;
using Assets.Art.UI.NewUI.Code.Common;
using System;

public class GameTypeSelection : MonoBehaviour
{
	[SerializeField]
	private Button m_leftButton;

	[SerializeField]
	private Button m_rightButton;

	[SerializeField]
	private Button m_leftTopButton;

	[SerializeField]
	private GameObject m_playWiggle;

	[SerializeField]
	[Header("Main button")]
	private Button m_mainButton;
	
	[SerializeField]
	private Text m_mainButtonText;

	private Animator m_animator;

	public Action<CreateGameCmd.Types.GameType> OnGameTypeSelected;

	/// <summary>
	/// Starts as VERSUS_IA, so the first OnEnable puts the top-left button's state on screen.
	/// </summary>
	private CreateGameCmd.Types.GameType m_gameType = CreateGameCmd.Types.GameType.VERSUS_IA;

	public Button TrainingButton => m_leftTopButton;

	public Button RankedButton => m_rightButton;

	public CreateGameCmd.Types.GameType GameType => m_gameType;

	/// <summary>
	/// Looked up lazily because OnEnable, which runs before Start, already needs the Animator.
	/// </summary>
	private Animator Animator
	{
		get
		{
			if (m_animator == null)
			{
				m_animator = GetComponent<Animator>();
			}
			return m_animator;
		}
	}

	/// <summary>
	/// Re-applies the stored type on each enable so the Animator matches it; listeners are notified
	/// again every time.
	/// </summary>
	private void OnEnable()
	{
		setGameType(m_gameType);
	}

	private void Start()
	{
		m_leftTopButton.onClick.AddListener(delegate
		{
			setGameType(CreateGameCmd.Types.GameType.VERSUS_IA);
		});
		m_leftButton.onClick.AddListener(delegate
		{
			setGameType(CreateGameCmd.Types.GameType.RANDOM_UNRANKED);
		});
		m_rightButton.onClick.AddListener(delegate
		{
			setGameType(CreateGameCmd.Types.GameType.RANDOM_RANKED);
		});
	}

	public void setGameType(CreateGameCmd.Types.GameType gameType)
	{
		// Read before any change, so each branch flips "Show" only when it differs from the
		// current value.
		bool @bool = Animator.GetBool("Show");
		// Clears triggers left over from earlier calls so a stale selection cannot fire together
		// with the new one.
		Animator.ResetTrigger("LeftSelected");
		Animator.ResetTrigger("RightSelected");
		Animator.ResetTrigger("NothingSelected");
		Animator.ResetTrigger("None");
		switch (gameType)
		{
		case CreateGameCmd.Types.GameType.RANDOM_UNRANKED:
			Animator.SetTrigger("LeftSelected");
			if (!@bool)
			{
				Animator.SetBool("Show", value: true);
			}
			break;
		case CreateGameCmd.Types.GameType.RANDOM_RANKED:
			Animator.SetTrigger("RightSelected");
			if (!@bool)
			{
				Animator.SetBool("Show", value: true);
			}
			break;
		case CreateGameCmd.Types.GameType.VERSUS_IA:
			Animator.SetTrigger("LeftTopSelected");
			if (!@bool)
			{
				Animator.SetBool("Show", value: true);
			}
			break;
		case CreateGameCmd.Types.GameType.FRIENDLY:
		case CreateGameCmd.Types.GameType.TUTORIAL_STEP_1:
		case CreateGameCmd.Types.GameType.TUTORIAL_STEP_2:
		case CreateGameCmd.Types.GameType.TUTORIAL_STEP_3:
			Animator.SetTrigger("None");
			if (!@bool)
			{
				Animator.SetBool("Show", value: true);
			}
			break;
		// These types hide the picker: "Show" becomes false and no button is marked.
		case CreateGameCmd.Types.GameType.TOURNAMENT:
		case CreateGameCmd.Types.GameType.UNLOCK_CRA:
		case CreateGameCmd.Types.GameType.UNLOCK_ECAFLIP:
		case CreateGameCmd.Types.GameType.UNLOCK_ENIRIPSA:
		case CreateGameCmd.Types.GameType.UNLOCK_SACRIER:
		case CreateGameCmd.Types.GameType.UNLOCK_XELOR:
		case CreateGameCmd.Types.GameType.UNLOCK_SRAM:
		case CreateGameCmd.Types.GameType.UNLOCK_SADIDA:
			if (@bool)
			{
				Animator.SetBool("Show", value: false);
			}
			Animator.SetTrigger("None");
			break;
		// Unlisted types still show the picker, with nothing marked, and log a warning.
		default:
			if (!@bool)
			{
				Animator.SetBool("Show", value: true);
			}
			Animator.SetTrigger("None");
			Debug.LogWarning("[GameTypeSelection] GameType not supported by UI : " + gameType);
			break;
		}
		// Stored and announced even when the type is unchanged, so clicking the same button twice
		// notifies listeners twice.
		m_gameType = gameType;
		OnGameTypeSelected.SafeInvoke(gameType);
	}

	public void HighlightTrainingButton(bool value)
	{
		m_leftTopButton.Highlightable(value);
	}

	/// <summary>
	/// Hides the three mode buttons and gives the main button a label and a click action. Each call
	/// adds another listener and none are removed, so after two calls one click runs both actions.
	/// </summary>
	public void WithCustomButton(string text, Action onclick)
	{
		m_leftButton.gameObject.SetActive(false);
		m_rightButton.gameObject.SetActive(false);
		m_leftTopButton.gameObject.SetActive(false);
		m_mainButton.onClick.AddListener(() => { onclick.Invoke(); });
		m_mainButtonText.text = text;
	}
}
}
