// Stand-in for Unity IAP (UnityEngine.Purchasing): knows the products the game initialises and their prices (products.json
// beside the program); every purchase answers as not paid, so the game's failure path runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PaymentDeclined }
    public enum InitializationFailureReason { NoProductsAvailable }

    public interface IPurchasingModule { }
    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public sealed class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public sealed class ConfigurationBuilder
    {
        internal readonly List<string> ids = new List<string>();
        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type) { ids.Add(id); return this; }
    }

    public sealed class ProductDefinition { public string id { get; internal set; } }
    public sealed class ProductMetadata { public string localizedPriceString { get; internal set; } }

    public sealed class Product
    {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; internal set; }
        /// <summary>
        /// Always true here; in Unity IAP it depends on the store.
        /// </summary>
        public bool availableToPurchase { get { return true; } }
    }

    public sealed class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
    }

    public sealed class PurchaseEventArgs
    {
        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
        public Product purchasedProduct { get; private set; }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Nothing is fetched from a store: only the builder's ids that products.json prices are
        /// kept, and the listener is called before Initialize returns, where Unity IAP answers
        /// later.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var prices = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "products.json")));
            var controller = new Controller(listener);
            foreach (string id in builder.ids.Where(prices.ContainsKey))
                controller.products.all.Add(new Product { definition = new ProductDefinition { id = id }, metadata = new ProductMetadata { localizedPriceString = prices[id] } });
            if (controller.products.all.Count == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
            else listener.OnInitialized(controller, controller);
        }

        sealed class Controller : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;
            public Controller(IStoreListener listener) { this.listener = listener; products = new ProductCollection(); }
            public ProductCollection products { get; private set; }

            public void InitiatePurchase(Product product)
            {
                Console.WriteLine("Purchase " + product.definition.id + " " + product.metadata.localizedPriceString + ": not paid");
                // The failure comes back before InitiatePurchase returns, with no store dialog,
                // and ProcessPurchase is never called.
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
