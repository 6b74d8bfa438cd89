/*
 * Registers twelve consumable product ids with Unity IAP in Start and keeps the controller that
 * OnInitialized hands back. Until that controller is set, IsInitialized is false and purchase
 * requests are only logged. Each public Buy and DONATE method starts the purchase of one id. The
 * store answers through ProcessPurchase, which matches the id and adds the pack's amount through
 * the scene's LevelManager, or through OnPurchaseFailed, which logs. Prices are read per id from
 * the controller's product metadata.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Sells the star, gem and diamond packs and the donations through Unity IAP. A confirmed pack is
/// granted through the LevelManager, which shows and saves it; a donation grants nothing.
/// </summary>
public class IAPManager : Singleton<IAPManager>, IStoreListener
{
    /// <summary>
    /// These ids are registered in Start, priced in GetProductPriceFromStore and compared in
    /// ProcessPurchase. Because all three read the same field, a changed value stays consistent
    /// across them.
    /// </summary>
    public string STARS_50 = "stars_50";
    public string STARS_100 = "stars_100";
    public string STARS_150 = "stars_150";
    public string GEMS_50 = "gems_50";
    public string GEMS_100 = "gems_100";
    public string GEMS_150 = "gems_150";
    public string DIAMONDS_50 = "diamonds_50";
    public string DIAMONDS_100 = "diamonds_100";
    public string DIAMONDS_150 = "diamonds_150";
    public string DONATE_1 = "donate_1";
    public string DONATE_3 = "donate_3";
    public string DONATE_10 = "donate_10";

    private IStoreController storeController;

    void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string id in new[] { STARS_50, STARS_100, STARS_150, GEMS_50, GEMS_100, GEMS_150,
                     DIAMONDS_50, DIAMONDS_100, DIAMONDS_150, DONATE_1, DONATE_3, DONATE_10 })
        {
            // Consumable products can be bought again and again, so every purchase of a pack
            // grants it anew.
            builder.AddProduct(id, ProductType.Consumable);
        }
        // The store answers on this object, through OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    public bool IsInitialized()
    {
        // Becomes true only once OnInitialized has stored a controller. After a failed
        // initialization it stays false.
        return storeController != null;
    }

    public string GetProductPriceFromStore(string id)
    {
        // Reads storeController directly, so it depends on OnInitialized having run. The result is
        // the store's localized price text for that id.
        return storeController.products.WithID(id).metadata.localizedPriceString;
    }

    public void Buy50Stars() { BuyProductID(STARS_50); }
    public void Buy100Stars() { BuyProductID(STARS_100); }
    public void Buy150Stars() { BuyProductID(STARS_150); }
    public void Buy50Gems() { BuyProductID(GEMS_50); }
    public void Buy100Gems() { BuyProductID(GEMS_100); }
    public void Buy150Gems() { BuyProductID(GEMS_150); }
    public void Buy50Diamonds() { BuyProductID(DIAMONDS_50); }
    public void Buy100Diamonds() { BuyProductID(DIAMONDS_100); }
    public void Buy150Diamonds() { BuyProductID(DIAMONDS_150); }
    public void DONATE_1eur() { BuyProductID(DONATE_1); }
    public void DONATE_3eur() { BuyProductID(DONATE_3); }
    public void DONATE_10eur() { BuyProductID(DONATE_10); }

    /// <summary>
    /// A request made before initialization is dropped with a log line; it is not queued for later.
    /// </summary>
    private void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            storeController.InitiatePurchase(productId);
        }
        else
        {
            Debug.Log("Purchase of " + productId + " failed: the store is not initialized");
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        storeController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Store initialization failed: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        LevelManager levelManager = FindObjectOfType<LevelManager>();
        string id = args.purchasedProduct.definition.id;
        // For example, a confirmed GEMS_100 purchase calls AddGems(100). Any id matching none of
        // these branches grants nothing.
        if (id == STARS_50) levelManager.AddStars(50);
        else if (id == STARS_100) levelManager.AddStars(100);
        else if (id == STARS_150) levelManager.AddStars(150);
        else if (id == GEMS_50) levelManager.AddGems(50);
        else if (id == GEMS_100) levelManager.AddGems(100);
        else if (id == GEMS_150) levelManager.AddGems(150);
        else if (id == DIAMONDS_50) levelManager.AddDiamonds(50);
        else if (id == DIAMONDS_100) levelManager.AddDiamonds(100);
        else if (id == DIAMONDS_150) levelManager.AddDiamonds(150);
        // Returned for every id, telling the store that the purchase is finished.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Nothing is granted and nothing is retried; the failure is only logged.
        Debug.Log("Purchase of " + product.definition.id + " failed: " + failureReason);
    }
}
