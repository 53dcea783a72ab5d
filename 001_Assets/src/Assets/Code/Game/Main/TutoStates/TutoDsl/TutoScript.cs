using System;
using System.Collections;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.Main.TutoStates.TutoDsl
{
	/// <summary>
	/// The small vocabulary the tutorial scripts are written in: each word is a coroutine, and a
	/// script is a sequence of them.
	/// </summary>
	public static class TutoScript
	{
		/// <summary>Runs the steps one after the other; a null step is skipped.</summary>
		public static IEnumerator Sequence(params Func<IEnumerator>[] steps)
		{
			foreach (Func<IEnumerator> step in steps)
			{
				if (step != null)
				{
					yield return step();
				}
			}
		}

		/// <summary>
		/// Shows the text in the dialog until the player clicks the blocker or the time runs out,
		/// then closes it; the blocker only takes clicks while the line is shown.
		/// </summary>
		public static IEnumerator Say(GodDialogUI dialog, Button blocker, i18nTextKey key, float duration = TutoManager.DIALOG_SENTENCE_DURATION)
		{
			if (dialog == null)
			{
				yield break;
			}
			TutoManager.Instance.IsInDialog = true;
			dialog.setInfo(GameSingleton.GetText(key));
			dialog.Open();
			yield return WaitClickOrTime(blocker, duration);
			dialog.Close();
			TutoManager.Instance.IsInDialog = false;
		}

		/// <summary>The comment god (the narrator) says the line.</summary>
		public static IEnumerator Comment(i18nTextKey key, float duration = TutoManager.DIALOG_SENTENCE_DURATION)
		{
			DialogUI ui = TutoManager.Instance.DialogUi;
			if (ui == null)
			{
				yield break;
			}
			yield return Say(ui.CommentGodDialog, ui.Blocker, key, duration);
		}

		/// <summary>The player's god says the line.</summary>
		public static IEnumerator Ally(i18nTextKey key, float duration = TutoManager.DIALOG_SENTENCE_DURATION)
		{
			DialogUI ui = TutoManager.Instance.DialogUi;
			if (ui == null)
			{
				yield break;
			}
			yield return Say(ui.AlliedDialog, ui.Blocker, key, duration);
		}

		/// <summary>Ends at the first click on the button or when the time is over.</summary>
		public static IEnumerator WaitClickOrTime(Button button, float duration)
		{
			bool clicked = false;
			UnityEngine.Events.UnityAction onClick = delegate { clicked = true; };
			if (button != null)
			{
				button.gameObject.SetActive(true);
				button.onClick.AddListener(onClick);
			}
			float end = Time.time + duration;
			while (!clicked && Time.time < end)
			{
				yield return null;
			}
			if (button != null)
			{
				button.onClick.RemoveListener(onClick);
				button.gameObject.SetActive(false);
			}
		}

		/// <summary>Shows a mission panel until its next button is clicked or the time runs out.</summary>
		public static IEnumerator Mission(TutoMissionUI mission, float duration = TutoManager.MISSION_DURATION)
		{
			if (mission == null)
			{
				yield break;
			}
			bool next = false;
			Action onNext = delegate { next = true; };
			mission.OnNextClick += onNext;
			mission.Open();
			float end = Time.time + duration;
			while (!next && Time.time < end)
			{
				yield return null;
			}
			mission.OnNextClick -= onNext;
			mission.Close();
		}
	}
}
