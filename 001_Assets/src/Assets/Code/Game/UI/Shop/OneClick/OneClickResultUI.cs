/*
 * Shows the outcome of an order: SetInfo picks localized title and description texts by order
 * status and, for errors, shows the given message, while the continue button raises onContinue
 * with the last stored status.
 */
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop.OneClick
{
	public class OneClickResultUI : MonoBehaviour
	{
		[SerializeField]
		private UnityEngine.UI.Image m_articleImage;

		[SerializeField]
		private Text m_title;

		[SerializeField]
		private Text m_description;

		[SerializeField]
		private Text m_error;

		[SerializeField]
		private GameObject m_errorContainer;

		[SerializeField]
		private Button m_continueButton;

		private OrderStatus m_status;

		public event System.Action<OrderStatus> onContinue;

		private void Awake()
		{
			m_continueButton.onClick.AddListener(Continue);
			// The error block starts hidden; only the ERROR status turns it on.
			m_errorContainer.SetActive(false);
		}

		public void SetSprite(Sprite sprite)
		{
			m_articleImage.sprite = sprite;
		}

		/// <summary>
		/// A null sprite keeps the current image, which lets callers set the image once with
		/// SetSprite and later update only the status.
		/// </summary>
		public void SetInfo(Sprite sprite, long orderId, OrderStatus status, string error = null)
		{
			if (sprite != null)
			{
				m_articleImage.sprite = sprite;
			}
			m_status = status;
			// Only COMPLETE, PROCESSING and ERROR set texts; any other status changes only the
			// stored status. The order id appears only in the PROCESSING description.
			switch (status)
			{
			case OrderStatus.COMPLETE:
				m_title.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_PROCESSED_TITLE);
				m_description.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_PROCESSED);
				break;
			case OrderStatus.PROCESSING:
				m_title.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_IN_PROGRESS_TITLE);
				m_description.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_IN_PROGRESS, orderId);
				break;
			case OrderStatus.ERROR:
				m_title.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_ERROR_TITLE);
				m_description.text = GameSingleton.GetText(i18nTextKey.ONE_CLICK_TRANSACTION_ERROR);
				m_error.text = error;
				m_errorContainer.SetActive(true);
				break;
			}
		}

		private void Continue()
		{
			this.onContinue.SafeInvoke(m_status);
		}
	}
}
