/*
 * Shows the direct-challenge button, a window for challenging another user, and one accept/decline
 * popup per incoming challenge, keyed by user name. Outgoing requests and cancellations leave
 * through the two events, while answers to incoming challenges go back through the callbacks
 * passed to ChallengeReceived. The component registers with OmgMain.Challenge and follows
 * main-state changes, disabling the button and closing the window and popups when the current
 * state cannot be challenged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using Pelnerix.Framework;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Audio;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Pelnerix.OMG.Network;
using Pelnerix.OMG.UI;
using Pelnerix.OMG.UI.Chat;
using Google.ProtocolBuffers;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Defy
{
	public class DirectChallengeUI : MonoBehaviourUI
	{
		[SerializeField] private Button m_challengeButton;
		[SerializeField] private ChatInvitationWindow m_challengeWindowPrefab;
		/// <summary>
		/// The open outgoing challenge window, or null when none is open; OpenChallengeWindow
		/// builds a new one only while this is null.
		/// </summary>
		private ChatInvitationWindow m_challengeWindow;

		private bool m_active;
		/// <summary>
		/// Incoming popups by challenger name; an entry is removed when it is answered or
		/// cancelled, or cleared on a state change.
		/// </summary>
		private readonly Dictionary<string, PopupInfoUI> m_challengedPopups = new Dictionary<string, PopupInfoUI>();

		public event Action<string> OnChallengeRequested;
		public event Action<string> OnCancelChallengeRequested;

		[UsedImplicitly]
		private void Start()
		{
			m_active = false;
			if (OmgMain.Challenge != null)
			{
				OmgMain.Challenge.AddUI(this);
			}
			if (MainStateMachine.Instance != null)
			{
				MainStateMachine.Instance.OnStateChanged += OnStateChanged;
			}
		}

		[UsedImplicitly]
		private void Awake()
		{
			if (OmgMain.Challenge != null)
			{
				OmgMain.Challenge.AddUI(this);
			}

			m_challengeButton.gameObject.SetActive(m_active);
			m_challengeButton.onClick.AddListener(OpenChallengeWindow);
		}

		[UsedImplicitly]
		private void OnDestroy()
		{
			if (MainStateMachine.Instance != null)
			{
				MainStateMachine.Instance.OnStateChanged -= OnStateChanged;
			}
		}

		public void Active(bool allowChallengeUI)
		{
			m_active = allowChallengeUI;
			m_challengeButton.gameObject.SetActive(m_active);
		}

		/// <summary>
		/// Builds a popup only while challenges are active, and the coroutine ends at once.
		/// Dictionary.Add throws if a popup for the same name is already stored.
		/// </summary>
		public IEnumerator ChallengeReceived(string userName, Action<string> accept, Action<string> reject)
		{
			if (m_active)
			{
				var popupMode = PopupInfoUI.DisplayWarning("DEFIE", GameSingleton.GetText(i18nTextKey.UI_CHAT_DEFI_BY_SOMEONE, userName), string.Empty,  "ACCEPTER", "DECLINER", true);

				// Each answer runs the matching callback, closes the popup and drops its
				// dictionary entry.
				popupMode.setOnYesAction(() =>
				{
					AcceptChallengeFrom(userName, accept);
					popupMode.Close();
					m_challengedPopups.Remove(userName);
				});
				popupMode.setOnNoAction(() =>
				{
					RejectChallengeFrom(userName, reject);
					popupMode.Close();
					m_challengedPopups.Remove(userName);
				});

				m_challengedPopups.Add(userName, popupMode);
			}
			yield break;
		}

		/// <summary>
		/// Closes that user's popup if one exists, and also closes the outgoing window whichever
		/// user it targets.
		/// </summary>
		public void CancelChallengeWith(string userName)
		{
			PopupInfoUI popup = null;
			m_challengedPopups.TryGetValue(userName, out popup);
			if (popup != null)
			{
				popup.Close();
				m_challengedPopups.Remove(userName);
			}

			if (m_challengeWindow != null)
			{
				m_challengeWindow.Close();
			}
		}

		private void OpenChallengeWindow()
		{
			if (m_challengeWindow == null)
			{
				var challengeWindow = Instantiate(m_challengeWindowPrefab);
				challengeWindow.transform.SetParent(transform, Vector3.zero, Vector3.one);
				challengeWindow.transform.position = new Vector3(0F, 0F, challengeWindow.transform.position.z);

				// OK disables itself until the close handler re-enables it, so only one request is
				// sent per window until it is cancelled.
				challengeWindow.onClickOK.AddListener(delegate
				{
					challengeWindow.SetButtonOKInteractable(false);
					OnChallengeRequested.SafeInvoke(challengeWindow.UserName);
				});
				// Closing sends a cancel for the entered name and clears the reference, so the
				// next button click builds a fresh window.
				challengeWindow.onClickClose.AddListener(delegate
				{
					OnCancelChallengeRequested.SafeInvoke(challengeWindow.UserName);
					challengeWindow.SetButtonOKInteractable(true);
					m_challengeWindow = null;
				});

				m_challengeWindow = challengeWindow;
			}
		}

		private void AcceptChallengeFrom(string userName, Action<string> acceptAction)
		{
			if (acceptAction != null)
				acceptAction.SafeInvoke(userName);
		}

		private void RejectChallengeFrom(string userName, Action<string> rejectAction)
		{
			if (rejectAction != null)
				rejectAction.SafeInvoke(userName);
		}

		private void OnStateChanged(MainStateBehaviour state)
		{
			// Leaving a state that allows challenges closes every open challenge UI and empties
			// the dictionary.
			if (!state.ChatOccupation.CanBeChallenged)
			{
				m_challengeButton.interactable = false;
				if(m_challengeWindow != null)
					m_challengeWindow.Close();
				foreach (var pair in m_challengedPopups)
				{
					pair.Value.Close();
				}
				m_challengedPopups.Clear();
			}
			else
			{
				m_challengeButton.interactable = true;
			}
		}
	}
}
