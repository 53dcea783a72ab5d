/*
 * Adds a text bubble above a dofus to the base highlight when playground tooltips are enabled, and
 * removes it on Release under the same check.
 */
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;

public class DofusTooltip : FightObjectTooltip {
	private readonly DofusView m_dofus;

	public DofusTooltip(DofusView dofus, FightObjectTooltipParameters parameters, CardTooltipParameters cardTooltipParameters) :
			base(dofus, parameters, cardTooltipParameters) {
		m_dofus = dofus;
	}

	public override void Create() {
		base.Create();
		if (PlayerPreferences.PlaygroundTooltipsEnabled) {
			string info;
			// A destroyed dofus takes priority over the tutorial and normal cases, and only a fake
			// destroyed dofus gets its own text.
			if (m_dofus.IsDead) {
				info = m_dofus.Type == DofusType.Fake ? GameSingleton.GetText(i18nTextKey.DOFUS_DESTROYED_FAKE) : GameSingleton.GetText(i18nTextKey.DOFUS_DESTROYED);
			} else if (OmgMain.FightInfo.FightConfig.IsTuto) {
				info = m_dofus.IsMine ? GameSingleton.GetText(i18nTextKey.TUTO_DOFUS_MINE) : GameSingleton.GetText(i18nTextKey.TUTO_DOFUS_OPPONENT);
			} else {
				// The owner sees the text for the dofus type, while an opponent's dofus gets a
				// generic text with no type passed in.
				info = m_dofus.IsMine ? m_dofus.Type.DisplayedText() : GameSingleton.GetText(i18nTextKey.DOFUS_OPPONENT);
			}

			Vector3 pos = m_dofus.transform.position;
			// Raises the anchor from the dofus position by its Height so the bubble sits above it.
			pos.y += m_dofus.Height;
			OmgMain.TooltipFactory.DisplayUITooltip(info, pos, TooltipFactory.TooltipUISide.Top);
		}
	}

	public override void Release() {
		base.Release();
		if (PlayerPreferences.PlaygroundTooltipsEnabled) {
			OmgMain.TooltipFactory.DestroyUITooltip();
		}
	}
}
