// Plain stand-in for the game engine's in-app purchasing API (UnityEngine.Purchasing), written for this project (not the
// real engine): there is no store behind it. Initialization succeeds with the configured products, which the store knows
// nothing about (no price, no currency, no receipt); every purchase answers unpaid (OnPurchaseFailed, PaymentDeclined).
// The answers come on the next frame of the engine loop, as a store's do.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined,
        DuplicateTransaction, Unknown
    }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class ProductDefinition
    {
        internal ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }

        public string id { get; private set; }
        public ProductType type { get; private set; }
    }

    public class ProductMetadata
    {
        internal ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice)
        {
            localizedPriceString = priceString;
            localizedTitle = title;
            localizedDescription = description;
            isoCurrencyCode = currencyCode;
            this.localizedPrice = localizedPrice;
        }

        public string localizedPriceString { get; internal set; }
        public string localizedTitle { get; internal set; }
        public string localizedDescription { get; internal set; }
        public string isoCurrencyCode { get; internal set; }
        public decimal localizedPrice { get; internal set; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition, ProductMetadata metadata)
        {
            this.definition = definition;
            this.metadata = metadata;
        }

        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; internal set; }
        public bool availableToPurchase { get; internal set; }
        public string transactionID { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
        public string receipt { get; internal set; }
    }

    public class ProductCollection
    {
        private readonly Product[] m_Products;

        internal ProductCollection(Product[] products) { m_Products = products; }

        public Product[] all { get { return m_Products; } }
        public Product WithID(string id) { return m_Products.FirstOrDefault(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
        public Product purchasedProduct { get; private set; }
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
        void ConfirmPendingPurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public interface IPurchasingModule { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        private static readonly StandardPurchasingModule s_Instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() { return s_Instance; }
    }

    public class ConfigurationBuilder
    {
        private readonly List<ProductDefinition> m_Products = new List<ProductDefinition>();

        private ConfigurationBuilder() { }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            // The modules passed in are ignored and a fresh empty builder is returned, unlike
            // Unity, where the module decides which store the purchases go to.
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            m_Products.RemoveAll(p => p.id == id);
            m_Products.Add(new ProductDefinition(id, type));
            return this;
        }

        internal List<ProductDefinition> Definitions { get { return m_Products; } }
    }

    public static class UnityPurchasing
    {
        /// <summary>The store answers on the next frame: initialized with the configured products, none of them payable.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (listener == null) throw new ArgumentNullException("listener");
            if (builder == null || builder.Definitions.Count == 0)
            {
                EngineLoop.Post(() => listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable));
                return;
            }
            var products = builder.Definitions
                .Select(d => new Product(d, new ProductMetadata("", "", "", "", 0m)) { availableToPurchase = true })
                .ToArray();
            var controller = new UnpaidStoreController(listener, new ProductCollection(products));
            EngineLoop.Post(() => listener.OnInitialized(controller, new NoExtensions()));
        }

        private sealed class UnpaidStoreController : IStoreController
        {
            private readonly IStoreListener m_Listener;

            public UnpaidStoreController(IStoreListener listener, ProductCollection products)
            {
                m_Listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; private set; }

            // Nothing is paid: every purchase fails, on the next frame.
            public void InitiatePurchase(Product product)
            {
                if (product == null)
                {
                    Debug.LogWarning("Trying to purchase a null product");
                    return;
                }
                EngineLoop.Post(() => m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
            }

            public void InitiatePurchase(string productId)
            {
                var product = products.WithID(productId);
                if (product == null)
                {
                    var unknown = new Product(new ProductDefinition(productId, ProductType.Consumable), new ProductMetadata("", "", "", "", 0m));
                    EngineLoop.Post(() => m_Listener.OnPurchaseFailed(unknown, PurchaseFailureReason.ProductUnavailable));
                    return;
                }
                InitiatePurchase(product);
            }

            /// <summary>
            /// An empty body: nothing is finished or recorded here, unlike Unity, where this tells
            /// the store that the pending transaction has been processed so that the store can
            /// finish it.
            /// </summary>
            public void ConfirmPendingPurchase(Product product) { }
        }

        private sealed class NoExtensions : IExtensionProvider, IAppleExtensions
        {
            public T GetExtension<T>() where T : IStoreExtension
            {
                return this is T t ? t : default(T);
            }

            /// <summary>
            /// The callback runs at once, inside the call, rather than later as with Unity's Apple
            /// store, which answers only after asking the store.
            /// </summary>
            public void RestoreTransactions(Action<bool> callback)
            {
                // Nothing was ever bought, so there is nothing to restore.
                if (callback != null) callback(true);
            }
        }
    }
}
