/*
 * Fills a booster sub-article's text and adjusts its draw order: Init writes a quantity line,
 * prefixed with the booster's localized name when a long description is asked for, and
 * OverrideAnimSortingOrder moves both the canvas and the animated clip to one sorting order.
 */
using System.Text;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using GAF.Core;
using UnityEngine;
using UnityEngine.UI;

public class BoosterSubArticle : MonoBehaviour
{
	[SerializeField]
	[Header("Elements")]
	protected Text m_description;

	[SerializeField]
	private GAFBakedMovieClip m_anim;

	public void Init(BoosterId boosterId, bool longDescription, int quantity)
	{
		// Without a description text there is nothing to fill, so Init does nothing.
		if (!m_description)
		{
			return;
		}
		string text = GameSingleton.GetText(i18nTextKey.QUANTITY, quantity.ToString(System.Globalization.CultureInfo.InvariantCulture));
		if (!longDescription)
		{
			m_description.text = text;
			return;
		}
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(GameSingleton.GetText("BOOSTER_NAME_" + boosterId));
		stringBuilder.Append(" ");
		stringBuilder.Append(text);
		m_description.text = stringBuilder.ToString();
	}

	public void OverrideAnimSortingOrder(int sortingOrder)
	{
		Canvas component = GetComponent<Canvas>();
		if (component != null)
		{
			component.sortingOrder = sortingOrder;
		}
		m_anim.settings.spriteLayerValue = sortingOrder;
		m_anim.reload();
	}
}
