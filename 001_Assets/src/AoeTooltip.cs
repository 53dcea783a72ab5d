/*
 * Shows the hover tooltip for an area effect: non-prism effects get a card preview, while prism
 * effects get a text bubble above the effect when playground tooltips are enabled. The base class
 * highlights the object and handles any attached persistent effect card before either branch runs.
 * Release picks what to tear down from whether a card tooltip was built.
 */
using Pelnerix.Framework.i18n;
using UnityEngine;

public class AoeTooltip : FightObjectTooltip {
	private readonly AoeController m_aoe;
	private readonly CardTooltip m_cardTooltip;

	public AoeTooltip(AoeController aoe, FightObjectTooltipParameters parameters, CardTooltipParameters cardTooltipParameters) :
			base(aoe, parameters, cardTooltipParameters) {
		m_aoe = aoe;
		// A card preview is built only for non-prism effects and only when card parameters were
		// supplied; otherwise m_cardTooltip stays null, and Release depends on that.
		if (!m_aoe.Is(com.pelnerix.omg.data.AoeType.Prism) && null != cardTooltipParameters) {
			m_cardTooltip = new CardTooltip(cardTooltipParameters, aoe);
		}
	}

	public override void Create() {
		base.Create();
		if (!m_aoe.Is(com.pelnerix.omg.data.AoeType.Prism)) {
			if (m_cardTooltip != null) {
				m_cardTooltip.Create();
			}
		} else {
			if (PlayerPreferences.PlaygroundTooltipsEnabled) {
				string info;
				// The card id picks the text key. An id not listed here still shows a tooltip,
				// with "?" as its text, after an error is logged.
				switch (m_aoe.CardInstance.TradingCard.Id.Value) {
					case 190:
						info = GameSingleton.GetText(i18nTextKey.TOOLTIP_PRISM_PA);
						break;
					case 45:
						info = GameSingleton.GetText(i18nTextKey.TOOLTIP_PRISM_CARD);
						break;
					case 589:
						info = GameSingleton.GetText(i18nTextKey.TOOLTIP_PRISM_FLEAU);
						break;
					default:
						info = "?";
						Debug.LogError("[AoeTooltip] Unhandled prysm TradingCardId #" + m_aoe.CardInstance.TradingCard.Id.Value + ". Maybe Id has changed?");
						break;
				}
				Vector3 pos = m_aoe.GetTopBoundsPos();
				OmgMain.TooltipFactory.DisplayUITooltip(info, pos, TooltipFactory.TooltipUISide.Top);
			}
		}
	}

	public override void Release() {
		base.Release();
		// A null card tooltip is read as a UI text tooltip having been displayed, so the shared UI
		// tooltip is destroyed instead, under the same preference check as in Create.
		if (m_cardTooltip != null) {
			m_cardTooltip.Release();
		} else {
			if (PlayerPreferences.PlaygroundTooltipsEnabled) {
				OmgMain.TooltipFactory.DestroyUITooltip();
			}
		}
	}
}
