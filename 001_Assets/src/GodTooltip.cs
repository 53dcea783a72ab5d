/*
 * Shows a text tooltip naming a god when playground tooltips are enabled. The wording depends on
 * whether the god is the player's and whether its god data marks it as a man. The tooltip sits
 * below an allied god or to the right of an opponent's. Release destroys the shared UI tooltip
 * under the same preference check.
 */
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;

public class GodTooltip : ITooltip {
	private GodView m_god;

	public GodTooltip(GodView god) {
		m_god = god;
	}

	public void Create() {
		if (PlayerPreferences.PlaygroundTooltipsEnabled) {
			bool isMan = GameSingleton.Instance.GetGodData(m_god.GodType).isMan;
			i18nTextKey key = GetTooltipKey(m_god.IsMine, isMan);
			string info = GameSingleton.GetText(key, i18n.DisplayedText(m_god.GodType));
			TooltipFactory.TooltipUISide side = m_god.IsMine ? TooltipFactory.TooltipUISide.Bottom : TooltipFactory.TooltipUISide.Right;
			Vector3 pos = m_god.GetTooltipPosition();
			OmgMain.TooltipFactory.DisplayUITooltip(info, pos, side);
		}
	}

	public void Release() {
		if (PlayerPreferences.PlaygroundTooltipsEnabled) {
			OmgMain.TooltipFactory.DestroyUITooltip();
		}
	}

	/// <summary>
	/// Picks one of four keys from the two flags. For example, an opponent god whose data has isMan
	/// false gives TOOLTIP_GOD_OPPONENT_WOMAN.
	/// </summary>
	private i18nTextKey GetTooltipKey(bool mine, bool man) {
		if (mine) {
			return man ? i18nTextKey.TOOLTIP_GOD_ALLIED_MAN : i18nTextKey.TOOLTIP_GOD_ALLIED_WOMAN;
		} else {
			return man ? i18nTextKey.TOOLTIP_GOD_OPPONENT_MAN : i18nTextKey.TOOLTIP_GOD_OPPONENT_WOMAN;
		}
	}
}
