/*
 * Drives a special-offer shop menu. SetInfo loads an article into the launch button, its timer and
 * the detail window, then opens the menu. The launch button raises the window through the
 * animator's WindowIsOpen flag. A purchase request from the window goes to IAPManager with
 * success, error and completion callbacks. The window disables its own buttons when buying, so
 * both the error and completion paths call Unlock; completion also hides the window and shows the
 * post-purchase panel for the returned order id. m_purchaseSuccess, reset by each SetInfo, decides
 * whether closing the one-click panel also closes this menu.
 */
using static Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Game.UI.Shop.OneClick;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.UI.Shop
{
	public class ShopSpecial : AnimatedMenu
	{
		[SerializeField]
		private Button m_openButton;
		[SerializeField]
		private Text m_buttonText;
		[SerializeField]
		private ShopTimer m_buttonTimer;
		[SerializeField]
		private ShopSpecialItem m_shopWindow;
		[SerializeField]
		private OneClickUI m_oneClickUI;
		[SerializeField]
		private IAPUI m_IAP_UI;
		[SerializeField]
		private Sprite m_packSprite;
		private Article m_article;
		/// <summary>
		/// Either the store success callback or the one-click panel sets this; it is read only when
		/// the one-click panel closes.
		/// </summary>
		private bool m_purchaseSuccess;

        [HideInInspector]
        public UnityEngine.Events.UnityEvent OnSpecialPackOpenSound;

		protected override void Awake()
		{
			base.Awake();
			m_openButton.onClick.AddListener(OpenWindow);

			m_oneClickUI.gameObject.SetActive(false);

			m_oneClickUI.OnPurchaseSuccess += OnPurchaseSuccess;
			m_oneClickUI.OnClose += OnOneClickClose;

			m_shopWindow.onPurchase += Purchase;
			m_shopWindow.onClose += CloseWindow;
		}

		private void OnOneClickClose()
		{
			if (m_purchaseSuccess)
			{
				Close();
			}
		}

		private void OpenWindow()
		{
			Animator.SetBool("WindowIsOpen", true);
            OnSpecialPackOpenSound.SafeInvoke();
        }

		private void CloseWindow()
		{			
			Animator.SetBool("WindowIsOpen", false);
		}

		public void SetInfo([NotNull] Article article)
		{
			m_article = article;
			m_purchaseSuccess = false;
			
			m_buttonText.text = article.name;
			m_buttonTimer.SetInfo(article);
			m_shopWindow.SetInfo(article);

			Open();
		}

		private void Purchase()
		{
			IAPManager.Instance.Buy(m_article, IAPBuySuccess, IAPBuyError, IAPDone);
		}

		private void IAPDone(long orderId)
		{			
			m_shopWindow.Unlock();
			CloseWindow();
			
			m_IAP_UI.Initialize(m_packSprite, orderId);
			m_IAP_UI.Open();
		}

		private void IAPBuyError(BuyError obj)
		{
			m_shopWindow.Unlock();
			UnityEngine.Debug.Log("[IAP]Buy error " + (obj != null ? obj.reason + " " + obj.order_id : string.Empty));
		}

		private void IAPBuySuccess(BuyResult obj)
		{
			UnityEngine.Debug.Log("[IAP]Buy success ");
			m_purchaseSuccess = true;
		}

		private void OnPurchaseSuccess()
		{
			m_purchaseSuccess = true;
		}
	}
}
