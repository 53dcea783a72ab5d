/*
 * Shows a puzzle-piece offering by cutting the piece's cell out of a shared sheet texture that
 * holds ten pieces in a 5-by-2 grid. ApplyDetails picks the sheet from the piece id and requests
 * it through LoadImage. SetImageSpriteFromBundle loads the named texture, builds the sprite for
 * this piece's cell, sizes and shifts the image, then updates the border pieces. ComputeRectOffset
 * decides which sides of the cell lose a margin. ApplyBorder shows border images only on those
 * sides and adjusts where the bars end.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class PuzzleOfferingItemUI : OfferingItemUI<PuzzlePieceOfferingDetailsData>
{
	#region Constant fields

	/// <summary>
	/// 5 columns by 2 rows gives ten cells, which matches the groups of ten ids per sheet used in
	/// ApplyDetails.
	/// </summary>
	static private readonly uint SLICE_X_COUNT = 5;
	static private readonly uint SLICE_Y_COUNT = 2;

	/// <summary>
	/// Pixels trimmed from a cell side, also used as how far a border bar reaches past an untrimmed
	/// side.
	/// </summary>
	static private readonly int MARGIN_X = 10;
	static private readonly int MARGIN_Y = 10;

	#endregion

	#region Serialized fields

	[Header("Borders")]
	[SerializeField] private Image m_imageTopLeft = null;

	[SerializeField] private Image m_imageTop = null;

	[SerializeField] private Image m_imageTopRight = null;

	[SerializeField] private Image m_imageLeft = null;

	[SerializeField] private Image m_imageRight = null;

	[SerializeField] private Image m_imageBottomLeft = null;

	[SerializeField] private Image m_imageBottom = null;

	[SerializeField] private Image m_imageBottomRight = null;

	#endregion

	#region Properties

	public override i18nTextKey ObtentionTextKey => i18nTextKey.UI_OFFERING_PUZZLE_OBTAIN_ON;

	#endregion

	#region Methods

	#region Abstract methods implementations

	protected override IEnumerator ApplyDetails(PuzzlePieceOfferingDetailsData data, OfferingStatus status)
	{
		// A locked offering loads no sheet and leaves the image untouched.
		if(status == OfferingStatus.Locked)
		{
			yield break;
		}

		var id = Offering.Asset.Id.Value;

		// The images are all named "Puzzle_X-Y" where X is 1 + the beginning multiple of 10
		// of our puzzle piece's ID and Y the end multiple of 10 + 9.
		// ex: our ID = 43 => X = 1 + 40 = 41 and Y = 40 + 9 = 49.
		var puzzleStartId = ((id - 1) / 10) * 10 + 1;
		// Example: id 50 gives start (49/10)*10+1 = 41 and end 50, so ids 41 to 50 share one
		// sheet.
		var puzzleEndId = puzzleStartId + 9;

		var assetName = "Assets/Art/Offerings/Puzzle/puzzle_" + puzzleStartId + "-" + puzzleEndId + ".png";
		LoadImage("offerings/puzzle", assetName);
	}

	protected override void SetImageSpriteFromBundle(string assetName, string bundleName)
	{
		var id = Offering.Asset.Id.Value;
		// This loads synchronously, so the sprite is built in the same call.
		var texture = AssetBundleManager.LoadAssetImmediate<Texture2D>(bundleName, assetName);
		Image.sprite = CreateSprite(texture, id, out var offset);
		Image.SetNativeSize();
		// Moves the image by the trimmed left and bottom margins.
		Image.GetComponent<RectTransform>().anchoredPosition = new Vector2(offset.left, offset.bottom);
		ApplyBorder(offset);
	}

	#endregion

	private void ApplyBorder(RectOffset offset)
	{
		// A corner shows only when both sides that meet there are trimmed.
		m_imageTopLeft.gameObject.SetActive(offset.top != 0 && offset.left != 0);
		m_imageTopRight.gameObject.SetActive(offset.top != 0 && offset.right != 0);
		m_imageBottomLeft.gameObject.SetActive(offset.bottom != 0 && offset.left != 0);
		m_imageBottomRight.gameObject.SetActive(offset.bottom != 0 && offset.right != 0);
		m_imageLeft.gameObject.SetActive(offset.left != 0);
		m_imageRight.gameObject.SetActive(offset.right != 0);
		m_imageTop.gameObject.SetActive(offset.top != 0);
		m_imageBottom.gameObject.SetActive(offset.bottom != 0);

		// Where the left or right side is untrimmed, the bar end reaches 10 units outward. Where
		// it is trimmed, the end sits 5 units inward. The same rule applies to each bar below
		// along its own axis.
		m_imageTop.rectTransform.offsetMin = m_imageTop.rectTransform.offsetMin.WithX(offset.left == 0 ? -PuzzleOfferingItemUI.MARGIN_X : 5);
		m_imageTop.rectTransform.offsetMax = m_imageTop.rectTransform.offsetMax.WithX(offset.right == 0 ? PuzzleOfferingItemUI.MARGIN_X : -5);

		m_imageBottom.rectTransform.offsetMin = m_imageBottom.rectTransform.offsetMin.WithX(offset.left == 0 ? -PuzzleOfferingItemUI.MARGIN_X : 5);
		m_imageBottom.rectTransform.offsetMax = m_imageBottom.rectTransform.offsetMax.WithX(offset.right == 0 ? PuzzleOfferingItemUI.MARGIN_X : -5);

		m_imageLeft.rectTransform.offsetMin = m_imageLeft.rectTransform.offsetMin.WithY(offset.bottom == 0 ? -PuzzleOfferingItemUI.MARGIN_Y : 5);
		m_imageLeft.rectTransform.offsetMax = m_imageLeft.rectTransform.offsetMax.WithY(offset.top == 0 ? PuzzleOfferingItemUI.MARGIN_Y : -5);

		m_imageRight.rectTransform.offsetMin = m_imageRight.rectTransform.offsetMin.WithY(offset.bottom == 0 ? -PuzzleOfferingItemUI.MARGIN_Y : 5);
		m_imageRight.rectTransform.offsetMax = m_imageRight.rectTransform.offsetMax.WithY(offset.top == 0 ? PuzzleOfferingItemUI.MARGIN_Y : -5);
	}

	private Sprite CreateSprite(Texture2D texture, uint id, out RectOffset offset)
	{
		Vector2 cellDim = new Vector2(texture.width / (float)PuzzleOfferingItemUI.SLICE_X_COUNT, texture.height / (float)PuzzleOfferingItemUI.SLICE_Y_COUNT);
		// Example: id 43 gives cellX 42%5 = 2 and row (42/5)%2 = 0, so cellY = 1 (top row, y
		// counted up from the bottom). Ids 1–5 of a sheet fill the top row and ids 6–10 fill the
		// bottom row.
		uint cellX = (id - 1) % PuzzleOfferingItemUI.SLICE_X_COUNT;
		uint cellY = 1 - (((id - 1) / PuzzleOfferingItemUI.SLICE_X_COUNT) % PuzzleOfferingItemUI.SLICE_Y_COUNT); // Start at bottom left

		offset = ComputeRectOffset(cellX, cellY);

		// Example: a 1000x400 texture has 200x200 cells. Cell (0,1) in the collection trims left
		// and top by 10, giving the rect x 10, y 200, width 190, height 190.
		float x = cellX * cellDim.x + offset.left;
		float y = cellY * cellDim.y + offset.bottom;
		float width = cellDim.x - offset.horizontal;
		float height = cellDim.y - offset.vertical;

		return Sprite.Create(texture, new Rect(x, y, width, height), new Vector2(0.5f, 0.5f));
	}

	private RectOffset ComputeRectOffset(uint cellX, uint cellY)
	{
		// In the collection only the sides on the sheet's outer edge are trimmed, so neighbouring
		// pieces join up.
		if(InCollection)
		{
			return new RectOffset
			{
				left = cellX == 0 ? PuzzleOfferingItemUI.MARGIN_X : 0,
				right = cellX == PuzzleOfferingItemUI.SLICE_X_COUNT - 1 ? PuzzleOfferingItemUI.MARGIN_X : 0,
				bottom = cellY == 0 ? PuzzleOfferingItemUI.MARGIN_Y : 0,
				top = cellY == 1 ? PuzzleOfferingItemUI.MARGIN_Y : 0,
			};
		}
		else
		{
			// Outside the collection all four sides are trimmed, so every border piece is shown.
			return new RectOffset(PuzzleOfferingItemUI.MARGIN_X, PuzzleOfferingItemUI.MARGIN_X, PuzzleOfferingItemUI.MARGIN_Y, PuzzleOfferingItemUI.MARGIN_Y);
		}
	}

	#endregion
}
