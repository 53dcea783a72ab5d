/*
 * Sets a wheel-token tile's text to the localized quantity, prefixed by the localized token name
 * when longDescription is true; without a text field it does nothing.
 */
using UnityEngine;
using Pelnerix.Framework.i18n;
using UnityEngine.UI;
using System.Globalization;

public class WheelTokenSubArticle : MonoBehaviour
{
	[SerializeField]
	[Header("Elements")]
	protected Text m_description;

	public void Init(int quantity, bool longDescription)
	{
		if (!m_description)
		{
			return;
		}

		string quantityStr = GameSingleton.GetText(i18nTextKey.QUANTITY, quantity.ToString(CultureInfo.InvariantCulture));
		if (!longDescription)
		{
			m_description.text = quantityStr;
		}
		else
		{
			m_description.text = GameSingleton.GetText(i18nTextKey.WHEEL_TOKEN_ITEM) + " " + quantityStr;
		}
	}
}
