// Stand-in for Unity IAP and its app store, not the real ones: no store is reached and nothing is
// ever charged. It holds only the members that IAPManager calls (see README.md).
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(string productId);
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; } = new ProductDefinition();

        public ProductMetadata metadata { get; } = new ProductMetadata();
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id)
        {
            return all.Find(product => product.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> productIds = new List<string>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            productIds.Add(id);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Initializes at once with the builder's products, each priced from the store's catalog.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new StandInStore(listener);
            foreach (string id in builder.productIds)
            {
                store.products.all.Add(new Product
                {
                    definition = { id = id },
                    metadata = { localizedPriceString = StandInStore.PriceOf(id) }
                });
            }
            listener.OnInitialized(store, store);
        }
    }

    /// <summary>
    /// The stand-in store. The host fills its catalog as a store's console would. It answers every
    /// purchase unpaid, as a declined payment, unless a test's own call makes it pay.
    /// </summary>
    public class StandInStore : IStoreController, IExtensionProvider
    {
        private static readonly Dictionary<string, string> catalog = new Dictionary<string, string>();
        private static bool paysNextPurchase;
        private readonly IStoreListener listener;

        internal StandInStore(IStoreListener listener)
        {
            this.listener = listener;
        }

        public ProductCollection products { get; } = new ProductCollection();

        public static void SetPrice(string productId, string localizedPrice)
        {
            catalog[productId] = localizedPrice;
        }

        internal static string PriceOf(string productId)
        {
            return catalog.TryGetValue(productId, out string price) ? price : "";
        }

        /// <summary>
        /// For the tests alone (internal, seen only by the test assembly): the next purchase pays.
        /// </summary>
        internal static void PayNextPurchase()
        {
            paysNextPurchase = true;
        }

        public void InitiatePurchase(string productId)
        {
            Product product = products.WithID(productId);
            if (paysNextPurchase)
            {
                paysNextPurchase = false;
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
