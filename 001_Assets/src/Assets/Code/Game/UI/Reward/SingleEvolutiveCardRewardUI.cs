/*
 * Shows one evolutive card's experience gain as a reward. SetEvolutiveCard passes the first
 * modification and the whole set to the card view and builds the localized title from that card's
 * displayed name. The card view starts playing only when the open animation ends.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Reward
{
	public class SingleEvolutiveCardRewardUI : AbstractRewardUI
	{
		[SerializeField]
		private EvolutiveCardElementView m_evolutiveCardView;

		[SerializeField]
		private Text m_title;

		[HideInInspector]
		public UnityEvent OnFirstCardVisibleSound;

		public IEnumerator SetEvolutiveCard(EvolutiveCardsModifications modifications)
		{
			EvolutiveCardModification modification = modifications.FirstOrDefault();
			m_evolutiveCardView.Init(modification, modifications);
			m_title.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.REWARD_EVOLUTIVE_CARD_XP_GAIN_TITLE, i18n.DisplayedName(modification.Card.Data));
			// Ends at once; the IEnumerator form only lets callers yield on it like the other
			// reward setup routines.
			yield break;
		}

		protected override void _OnOpenAnimationEnd()
		{
			m_evolutiveCardView.Play();
		}

		private void OnFirstCardVisible()
		{
			OnFirstCardVisibleSound.SafeInvoke();
		}
	}
}
