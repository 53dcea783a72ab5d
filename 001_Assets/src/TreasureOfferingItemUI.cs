/*
 * Shows an unlocked treasure offering's reward text and reward icon. Locked offerings return
 * before touching either. The icon loads asynchronously, and its callback sets both the sprite and
 * the image pivot.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class TreasureOfferingItemUI : OfferingItemUI<TreasureOfferingDetailsData>
{
	#region Serialized fields

	[SerializeField] private Text m_rewardText = null;

	#endregion

	#region Properties

	public override i18nTextKey ObtentionTextKey => i18nTextKey.UI_OFFERING_TREASURE_OBTAIN_ON;

	#endregion

	#region Methods

	#region Abstract methods implementations

	protected override IEnumerator ApplyDetails(TreasureOfferingDetailsData data, OfferingStatus status)
	{
		if(status == OfferingStatus.Locked)
		{
			yield break;
		}

		var rewardInfo = OfferingRewardInfo.GetRewardInfo(data.Reward);
		m_rewardText.text = rewardInfo.Text;
		rewardInfo.LoadSpriteAsync(this, sprite =>
		{
			Image.sprite = sprite;
			// Converts the pixel pivot to a normalised one. For example, pivot (32,16) on a 64x64
			// sprite gives (0.5,0.25), so the image pivots where the sprite does.
			Image.rectTransform.pivot = sprite.pivot.DivBy(sprite.rect.size);
		});
	}

	#endregion

	#endregion
}
