using System;
using System.Globalization;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// In-app purchases through the platform store. The store is asked for the shop's article keys;
/// a paid purchase's receipt is validated by the shop service before the store is told it is
/// done. A purchase the store does not pay ends in the error callback.
/// </summary>
public class IAPManager : IStoreListener
{
	/// <summary>
	/// BuyError reason of a purchase the store did not complete.
	/// </summary>
	private const string PaidFailedReason = "PAIDFAILED";

	private static IAPManager s_instance;

	public static IAPManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new IAPManager();
			}
			return s_instance;
		}
	}

	private IStoreController m_storeController;
	private bool m_initializing;

	private Article m_pendingArticle;
	private Action<BuyResult> m_onBuySuccess;
	private Action<BuyError> m_onBuyError;
	private Action<long> m_onBuyDone;

	private IAPManager()
	{
	}

	public bool IsInitialized()
	{
		return m_storeController != null;
	}

	public void InitializePurchasing()
	{
		if (IsInitialized() || m_initializing)
		{
			return;
		}

		ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		foreach (string key in HaapiShopManager.ARTICLE_KEYS)
		{
			builder.AddProduct(key, ProductType.Consumable);
		}

		m_initializing = true;
		UnityPurchasing.Initialize(this, builder);
	}

	/// <summary>
	/// The store's product for an article key, or null, also when the store gives it no currency
	/// (no price of its own, so the shop's price stays).
	/// </summary>
	public Product GetProduct(string key)
	{
		if (!IsInitialized())
		{
			return null;
		}
		Product product = m_storeController.products.WithID(key);
		return product != null && !string.IsNullOrEmpty(product.metadata.isoCurrencyCode) ? product : null;
	}

	/// <summary>
	/// Only one purchase runs at a time; a second one while the first waits is refused.
	/// onDone gets the shop's order id once a paid purchase is validated.
	/// </summary>
	public void Buy(Article article, Action<BuyResult> onSuccess, Action<BuyError> onError, Action<long> onDone)
	{
		if (!IsInitialized() || m_pendingArticle != null)
		{
			Debug.LogWarning("[IAPManager] cannot buy " + article.key + (IsInitialized() ? ": a purchase is running" : ": the store is not initialized"));
			onError.SafeInvoke(new BuyError { reason = PaidFailedReason });
			return;
		}

		m_pendingArticle = article;
		m_onBuySuccess = onSuccess;
		m_onBuyError = onError;
		m_onBuyDone = onDone;

		m_storeController.InitiatePurchase(article.key);
	}

	public static string GetCountry()
	{
		return RegionInfo.CurrentRegion.TwoLetterISORegionName;
	}

	public static string GetCurrency()
	{
		return RegionInfo.CurrentRegion.ISOCurrencySymbol;
	}

	#region IStoreListener

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		m_initializing = false;
		m_storeController = controller;
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		m_initializing = false;
		Debug.LogWarning("[IAPManager] store initialization failed: " + error);
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
	{
		Product product = e.purchasedProduct;
		Article article = m_pendingArticle;

		if (article == null || article.key != product.definition.id)
		{
			// Kept pending in the store until a purchase of this article validates it.
			Debug.LogWarning("[IAPManager] purchase of " + product.definition.id + " without a request");
			return PurchaseProcessingResult.Pending;
		}

		OmgMain.PlayerProfile.HaapiShopManager.MobileValidateOrder(article, null, product.receipt,
			statusError =>
			{
				Debug.LogError("[IAPManager] receipt validation failed: " + (statusError != null ? statusError.message.ToString() : "no answer"));
				EndPurchase(null, new BuyError { reason = PaidFailedReason });
			},
			result =>
			{
				m_storeController.ConfirmPendingPurchase(product);
				EndPurchase(result, null);
			},
			buyError =>
			{
				EndPurchase(null, buyError ?? new BuyError { reason = PaidFailedReason });
			});

		return PurchaseProcessingResult.Pending;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.LogWarning("[IAPManager] purchase of " + product.definition.id + " failed: " + failureReason);
		EndPurchase(null, new BuyError { reason = PaidFailedReason });
	}

	#endregion

	private void EndPurchase(BuyResult result, BuyError error)
	{
		Action<BuyResult> onSuccess = m_onBuySuccess;
		Action<BuyError> onError = m_onBuyError;
		Action<long> onDone = m_onBuyDone;

		m_pendingArticle = null;
		m_onBuySuccess = null;
		m_onBuyError = null;
		m_onBuyDone = null;

		if (result != null)
		{
			onSuccess.SafeInvoke(result);
			onDone.SafeInvoke(result.order_id);
		}
		else
		{
			onError.SafeInvoke(error);
		}
	}
}
