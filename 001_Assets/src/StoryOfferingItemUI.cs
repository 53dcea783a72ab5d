/*
 * Shows a story offering once it is unlocked: writes the offering name into the reveal label and
 * requests its image from the story bundle. The asset path is built from the offering id, for
 * example story_7.png for id 7. Locked offerings change neither.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class StoryOfferingItemUI : OfferingItemUI<BackgroundOfferingDetailsData>
{
	#region Serialized fields

	[SerializeField] private Text m_nameRevelead = null;

	#endregion

	#region Properties

	public override i18nTextKey ObtentionTextKey => i18nTextKey.UI_OFFERING_STORY_OBTAIN_ON;

	#endregion

	#region Methods

	#region Abstract methods implementations

	protected override IEnumerator ApplyDetails(BackgroundOfferingDetailsData data, OfferingStatus status)
	{
		if(status == OfferingStatus.Locked)
		{
			yield break;
		}

		m_nameRevelead.text = OfferingName;

		var assetName = "Assets/Art/Offerings/Story/story_" + Offering.Asset.Id + ".png";
		LoadImage("offerings/story", assetName);
	}

	#endregion

	#endregion
}
