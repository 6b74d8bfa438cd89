/*
 * Binds a shop button to one in-app product chosen by itemType. On Start it keeps the label's
 * current text and starts a coroutine. The coroutine checks once per frame until IAPManager
 * reports it is initialized, then asks the store for that product's price and appends it to the
 * label. ClickBuy maps the same itemType to the matching purchase method on the shared IAPManager
 * singleton, so both switches must be kept in step.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class BuyButton : MonoBehaviour
{
    /// <summary>
    /// Each value selects one product; a new value needs a case in both ClickBuy and
    /// LoadPriceRoutine, or clicking does nothing and no price is shown.
    /// </summary>
    public enum ItemType
    {
        Stars50, Stars100, Stars150,
        Gems50, Gems100, Gems150,
        Diamonds50, Diamonds100, Diamonds150,
        Donation1, Donation3, Donation10
    }

    public ItemType itemType;

    public Text priceText; // Referenca na UI Text komponentu gde če se cena prikazati
    /// <summary>
    /// Label text captured at Start and used as a prefix, so the price is appended rather than
    /// replacing the text.
    /// </summary>
    private string defaultText;

    // Start is called before the first frame update
    void Start()
    {
        defaultText = priceText.text;
        StartCoroutine(LoadPriceRoutine());
    }

    /// <summary>
    /// Dispatches on itemType to the IAPManager purchase method for that product; a value with no
    /// case falls through and nothing is bought.
    /// </summary>
    public void ClickBuy()
    {
        switch (itemType)
        {
            case ItemType.Stars50:
                Singleton<IAPManager>.Instance.Buy50Stars();
                break;
            case ItemType.Stars100:
                Singleton<IAPManager>.Instance.Buy100Stars();
                break;
            case ItemType.Stars150:
                Singleton<IAPManager>.Instance.Buy150Stars();
                break;
            case ItemType.Gems50:
                Singleton<IAPManager>.Instance.Buy50Gems();
                break;
            case ItemType.Gems100:
                Singleton<IAPManager>.Instance.Buy100Gems();
                break;
            case ItemType.Gems150:
                Singleton<IAPManager>.Instance.Buy150Gems();
                break;
            case ItemType.Diamonds50:
                Singleton<IAPManager>.Instance.Buy50Diamonds();
                break;
            case ItemType.Diamonds100:
                Singleton<IAPManager>.Instance.Buy100Diamonds();
                break;
            case ItemType.Diamonds150:
                Singleton<IAPManager>.Instance.Buy150Diamonds();
                break;
            case ItemType.Donation1:
                Singleton<IAPManager>.Instance.DONATE_1eur();
                break;
            case ItemType.Donation3:
                Singleton<IAPManager>.Instance.DONATE_3eur();
                break;
            case ItemType.Donation10:
                Singleton<IAPManager>.Instance.DONATE_10eur();
                break;
        }
    }

    private IEnumerator LoadPriceRoutine()
    {
        // Yields one frame per check, so the label keeps its default text until the store is
        // ready; if initialization never completes, the loop keeps waiting until this object is
        // deactivated or destroyed.
        while (!Singleton<IAPManager>.Instance.IsInitialized())
        {
            yield return null; // Sačekajte dok se ne inicijalizuje IAP sistem
        }

        // Stays empty if itemType has no case, leaving the default text followed by a trailing
        // space.
        string loadedPrice = string.Empty;
        switch (itemType)
        {
            case ItemType.Stars50:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.STARS_50);
                break;
            case ItemType.Stars100:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.STARS_100);
                break;
            case ItemType.Stars150:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.STARS_150);
                break;
            case ItemType.Gems50:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.GEMS_50);
                break;
            case ItemType.Gems100:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.GEMS_100);
                break;
            case ItemType.Gems150:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.GEMS_150);
                break;
            case ItemType.Diamonds50:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.DIAMONDS_50);
                break;
            case ItemType.Diamonds100:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.DIAMONDS_100);
                break;
            case ItemType.Diamonds150:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.DIAMONDS_150);
                break;
            case ItemType.Donation1:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.DONATE_1);
                break;
            case ItemType.Donation3:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.DONATE_3);
                break;
            case ItemType.Donation10:
                loadedPrice = Singleton<IAPManager>.Instance.GetProductPriceFromStore(Singleton<IAPManager>.Instance.DONATE_10);
                break;
        }
        // For example, default text "Buy" and a price of "1.99" give "Buy 1.99"; this runs once,
        // so later price changes are not shown.
        priceText.text = defaultText + " " + loadedPrice; // Postavljanje cene u Text komponentu
    }
}
