/*
 * Shows the special offer's countdown, read from the player's shop manager, in a single unit:
 * whole hours if any, else minutes, else seconds, else a limited-offer text. Under three hours,
 * the urgent background and red text replace the normal background and white text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;

namespace Assets.Code.Game.UI.Shop
{
	public class ShopTimer : MonoBehaviour
	{
		public const int URGENT_TIME_NI_SECS = 3 * 60 * 60;

		[SerializeField]
		private GameObject m_timerBaseBG;
		[SerializeField]
		private GameObject m_timerUrgentBG;
		[SerializeField]
		private Text m_remainingTime;

		[SerializeField]
		private bool m_shortText;

		public void SetInfo(Article article)
		{
			// Negative remaining time is clamped to 0 and truncated to whole seconds. Example:
			// 9000 gives 2 hours with 1800 left, then 30 minutes and 0 seconds, so the hours text
			// shows 2, and since 9000 is under 10800 the timer is urgent. A value of 45 gives the
			// seconds text with 45.
			int remainingTime = ((int)Math.Max(0, GetRemainingTime()));
			bool urgent = remainingTime < URGENT_TIME_NI_SECS;
			m_timerUrgentBG.SetActive(urgent);
			m_timerBaseBG.SetActive(!urgent);
			m_remainingTime.color = (urgent) ? Color.red : Color.white;

			int hourCount = remainingTime / 3600;
			int secondsLeft = remainingTime - (hourCount * 3600);
			int minuteCount = secondsLeft / 60;
			secondsLeft -= minuteCount * 60;

			if (hourCount > 0)
			{
				m_remainingTime.text = (m_shortText) ?
					GameSingleton.GetText(i18nTextKey.REMAINING_HOURS_LEFT_SHORT, hourCount) :
					GameSingleton.GetText(i18nTextKey.REMAINING_HOURS_LEFT, hourCount);
			}
			else if (minuteCount > 0)
			{
				m_remainingTime.text = (m_shortText) ?
					GameSingleton.GetText(i18nTextKey.REMAINING_MINUTES_LEFT_SHORT, minuteCount) :
					GameSingleton.GetText(i18nTextKey.REMAINING_MINUTES_LEFT, minuteCount);
			}
			else if (secondsLeft > 0)
			{
				m_remainingTime.text = (m_shortText) ?
					GameSingleton.GetText(i18nTextKey.REMAINING_SECONDS_LEFT_SHORT, secondsLeft) :
					GameSingleton.GetText(i18nTextKey.REMAINING_SECONDS_LEFT, secondsLeft);
			}
			else
			{
				m_remainingTime.text = GameSingleton.GetText(i18nTextKey.LIMITED_OFFER);
			}
		}

		private double GetRemainingTime()
		{
			HaapiShopManager haapiShopManager = OmgMain.PlayerProfile.HaapiShopManager;
			return haapiShopManager.SpecialOfferRemainingTime;
		}
	}
}
