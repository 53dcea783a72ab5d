/*
 * Shows an unlocked video offering by requesting an image named from its id, such as video_12.png
 * for id 12, from the video bundle. Locked offerings load nothing.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;

public class VideoOfferingItemUI : OfferingItemUI<VideoOfferingDetailsData>
{
	#region Properties

	public override i18nTextKey ObtentionTextKey => i18nTextKey.UI_OFFERING_VIDEO_OBTAIN_ON;

	#endregion

	#region Methods

	#region Abstract methods implementations

	protected override IEnumerator ApplyDetails(VideoOfferingDetailsData data, OfferingStatus status)
	{
		if(status == OfferingStatus.Locked)
		{
			yield break;
		}

		var assetName = "Assets/Art/Offerings/Video/video_" + Offering.Asset.Id + ".png";
		LoadImage("offerings/video", assetName);
	}

	#endregion

	#endregion
}
