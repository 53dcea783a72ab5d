/*
 * Runs the in-match quick chat. A list of preset entries, each bound to a button, opens on demand;
 * a click that passes the flood limit sends the entry to the server, shows it as a local speech
 * bubble or emote, and closes the list. Incoming FastChatEvent messages are turned into text
 * through the opponent's customisations and shown the same way unless the opponent is muted.
 * Clicking the opponent's god view reveals a mute toggle, and while the list is open match
 * tooltips are switched off and any outside click closes it.
 */
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Linq;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using Assets.Code.Game.Main;
using Assets.Code.Game.UI.FastChat;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using JetBrains.Annotations;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games;

public class FastChatUI : MonoBehaviourUI
{
	[SerializeField] private FastChatConfigurationAsset m_fastChatConfiguration;
	/// <summary>
	/// Each entry pairs a protocol entry with its button; the text comes from the fighter's
	/// customisations, so the same entry can read differently for each side.
	/// </summary>
	[SerializeField] private Entry[] m_entries;

	[Space(15), SerializeField] private Button m_openButton;
	[SerializeField] private Animator m_choicesAnimator;

	[Space(15), SerializeField] private Button m_muteOpponentButton;
	[SerializeField] private Image m_imageButtonMute;
	[SerializeField] private Animator m_muteAnimator;
	[SerializeField] private Sprite m_spriteMute;
	[SerializeField] private Sprite m_spriteUnmute;

	[Space(10), SerializeField] private FastChatMessageUI m_myBubble;
	[SerializeField] private FastChatMessageUI m_opponentBubble;

	private FastChatFrame m_frame;
	private bool m_opened;

	private bool m_opponentMute;
	private bool m_showMute;

	private FloodChecker m_floodChecker;
	private bool m_showTooltips;

	[UsedImplicitly]
	private void Awake()
	{
		m_fastChatConfiguration.LoadData();
		var data = m_fastChatConfiguration.Data;
		// Flood limit from configuration: Treshold messages per DurationInSec seconds.
		m_floodChecker = new FloodChecker(data.MessagesLimit.Treshold, data.MessagesLimit.DurationInSec);

		m_myBubble.gameObject.SetActive(false);
		m_opponentBubble.gameObject.SetActive(false);
		m_openButton.onClick.AddListener(SwitchOpen);
		// The choices start at scale zero, so they stay invisible until ShowChoices first sets
		// scale one.
		m_choicesAnimator.transform.localScale = Vector3.zero;

		m_muteOpponentButton.gameObject.SetActive(m_showMute);
		m_muteOpponentButton.onClick.AddListener(SwitchMute);
	}

	/// <summary>
	/// Toggles the mute panel. While the panel is shown, the god-view click handler is removed, so
	/// it closes through the mute button, whose tween completion calls back here and adds the
	/// handler again.
	/// </summary>
	private void SwitchShowMuteButton()
	{
		m_showMute = !m_showMute;
		m_muteOpponentButton.gameObject.SetActive(true);
		if (m_showMute)
		{
			if (PlayerPreferences.UseMobileUI)
				OmgMain.FrontGameUI.opponentHud.GodViewMobile.OnClick -= SwitchShowMuteButton;
			else
				OmgMain.Playground.Board.OpponentGodView.OnClick -= SwitchShowMuteButton;
		}
		else
		{
			if (PlayerPreferences.UseMobileUI)
				OmgMain.FrontGameUI.opponentHud.GodViewMobile.OnClick += SwitchShowMuteButton;
			else
				OmgMain.Playground.Board.OpponentGodView.OnClick += SwitchShowMuteButton;
		}
		m_muteAnimator.SetBool("open", m_showMute);
	}

	[SerializeField] private float m_muteConfirmDuration = 0.2f;
	[SerializeField] private Vector3 m_muteConfirmScale = new Vector3(1.2f, 1.2f, 1.2f);

	private void SwitchMute()
	{
		m_opponentMute = !m_opponentMute;
		m_imageButtonMute.sprite = m_opponentMute ? m_spriteMute : m_spriteUnmute;
		// A ping-pong scale confirms the click, and on completion the panel is hidden again.
		LeanTween.scale(m_muteOpponentButton.gameObject, m_muteConfirmScale, m_muteConfirmDuration).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong(1).setOnComplete(SwitchShowMuteButton);
	}

	[UsedImplicitly]
	private void Start()
	{
		if (PlayerPreferences.UseMobileUI)
			OmgMain.FrontGameUI.opponentHud.GodViewMobile.OnClick += SwitchShowMuteButton;
		else
			OmgMain.Playground.Board.OpponentGodView.OnClick += SwitchShowMuteButton;

		m_frame = new FastChatFrame(OmgMain.Connection);
		m_frame.WhenReceiveEnqueue<FastChatEvent>(OnReceiveMessage);

		m_entries.ForEach(e =>
		{
			// The text is resolved once for the local fighter and captured by the click handler.
			var text = e.GetText(OmgMain.FightInfo.Allied);
			e.Button.SetText(text);
			e.Button.OnMouseEnter += p =>
			{
				Select(e);
			};
			e.Button.OnMouseExit += p =>
			{
				Unselect(e);
			};
			e.Button.OnMouseClick += p =>
			{
				ClickOn(e, text);
			};
		});
	}

	private void ClickOn(Entry e, string text)
	{
		// A rejected registration leaves the list open and sends nothing.
		if (m_floodChecker.TryRegister())
		{
			ShowChoices(false);
			m_frame.Send(e.ChatEntry);

			// Texts containing "EMOTE" are treated as emote names and played on the avatar instead
			// of a bubble.
			if (text.Contains("EMOTE"))
			{
				if (PlayerPreferences.UseMobileUI)
					OmgMain.FrontGameUI.PlayEmoteAnimation(true, text);
				else
					OmgMain.Playground.GetAvatar(true).PlayEmote(text);
			}
			else
			{
				ShowBubble(m_myBubble, text);
			}
		}
		else
		{
			Debug.LogWarning("floooood ");
		}
	}

	private void Unselect(Entry entry)
	{
		m_entries.ForEach(e => e.Button.interactable = true);
	}

	private void Select(Entry entry)
	{
		// Hovering one entry makes every other button non-interactable, and leaving it restores
		// all of them.
		m_entries.ForEach(e => e.Button.interactable = e == entry);
	}

	private IEnumerator OnReceiveMessage(FastChatEvent msg)
	{
		if (m_opponentMute)
			yield break;

		// An unknown entry logs an error and is dropped.
		var text = GetText((FastChatEntry)msg.Entry, OmgMain.FightInfo.Opponent);
		if (text == null)
			yield break;

		if (text.Contains("EMOTE"))
		{
			if (PlayerPreferences.UseMobileUI)
				OmgMain.FrontGameUI.PlayEmoteAnimation(false, text);
			else
				OmgMain.Playground.GetAvatar(false).PlayEmote(text);
		}
		else
		{
			ShowBubble(m_opponentBubble, text);
		}
	}

	private string GetText(FastChatEntry entry, Fighter fighter)
	{
		var result = m_entries.FirstOrDefault(e => e.ChatEntry == entry);
		if (result == null)
		{
			Debug.LogError("no entry for " + entry);
			return null;
		}
		return result.GetText(fighter);
	}

	[UsedImplicitly]
	private void OnDestroy()
	{
		if (m_frame != null)
		{
			m_frame.Dispose();
			m_frame = null;
		}

		// Unsubscribing goes through Playground.Board, and any exception from missing objects
		// during teardown is swallowed.
		try
		{
			OmgMain.Playground.Board.OpponentGodView.OnClick -= SwitchShowMuteButton;
		}
		catch (Exception)
		{
		}
	}

	private void SwitchOpen()
	{
		ShowChoices(!m_opened);
	}

	private void ShowChoices(bool show)
	{
		// Scale is set to one on every call, undoing the zero scale from Awake.
		m_choicesAnimator.transform.localScale = Vector3.one;

		// Tooltips change only on a real open or close, so a repeated open does not overwrite the
		// saved tooltip flag.
		if (show != m_opened)
			RefreshActionOnGods(show);
		m_opened = show;
		m_choicesAnimator.SetBool("open", m_opened);
		m_openButton.gameObject.SetActive(!m_opened);
	}

	private void RefreshActionOnGods(bool show)
	{
		try
		{
			if (show)
			{
				m_showTooltips = OmgMain.MatchTooltipFactory.ShowTooltips;
				OmgMain.MatchTooltipFactory.ShowTooltips = false;
			}
			else
			{
				OmgMain.MatchTooltipFactory.ShowTooltips = m_showTooltips;
			}
		}
		catch (Exception)
		{
		}
	}

	[UsedImplicitly]
	private void Update()
	{
		// While the list is open, any click outside this transform closes it.
		if (m_opened) EventsUtils.ClickAnyWhereExcept(transform, () =>
		{
			ShowChoices(false);
		});
	}

	private void ShowBubble(FastChatMessageUI bubble, string text)
	{
		StartCoroutine(_ShowBubble(bubble, text));
	}

	private static IEnumerator _ShowBubble(FastChatMessageUI bubble, string text)
	{
		// Waits until a bubble that is already showing closes, so messages queue on the same
		// bubble.
		while (bubble.IsShowing())
			yield return null;

		bubble.gameObject.SetActive(true);
		bubble.Show(text);
	}

	[Serializable]
	private class Entry
	{
		[SerializeField] private FastChatEntry m_chatEntry;
		[SerializeField] private FastChatMessageBtn m_button;

		public FastChatEntry ChatEntry
		{
			get
			{
				return m_chatEntry;
			}
		}

		public FastChatMessageBtn Button
		{
			get
			{
				return m_button;
			}
		}

		public string GetText(Fighter fighter)
		{
			return fighter.Customisations.GetFastChatEntryValue(fighter, m_chatEntry);
		}
	}
}
