/*
 * Spends collected stars, gems and diamonds on solutions and on the levels 11 to 20 pack, and
 * checks the pop-ups and saves each outcome leaves. The shop is tested through its labels and
 * buttons with an unpaid or a paid store purchase, and through the IAPManager singleton when
 * another script reads it during Awake. Ad triggers are checked by counting the lines they write
 * to the captured console.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class PurchaseTests : GameTest
{
    [Fact]
    public void BuyingASolutionTakesItsCostAndSavesIt()
    {
        Collect(50, 30, 10);
        Manager.RemoveGoods3();
        // 50/30/10 down to 5/9/1 means solution 3 costs 45 stars, 21 gems and 9 diamonds.
        Assert.Equal(new[] { " 5", " 9", " 1" }, Totals());
        Assert.True(Shown("Ack") && Shown("Ok"));
        Assert.False(Shown("ConfPopUp") || Shown("AckError"));
        Assert.Equal(1, SaveSystem.LoadPlayer().sol3);
    }

    [Theory]
    [InlineData(44, 21, 9)]
    [InlineData(45, 20, 9)]
    [InlineData(45, 21, 8)]
    public void ShortOfAnyCostTakesNothingUntilReset(int stars, int gems, int diamonds)
    {
        Collect(stars, gems, diamonds);
        Manager.RemoveGoods20();
        Assert.Equal(new[] { " " + stars, " " + gems, " " + diamonds }, Totals());
        Assert.True(Shown("AckError") && Shown("Ok"));
        Assert.Equal(0, SaveSystem.LoadPlayer().sol20);

        // ResetCanvas brings back the confirmation pop-up and hides every result.
        Manager.ResetCanvas();
        Assert.True(Shown("ConfPopUp") && Shown("No"));
        Assert.False(Shown("AckError") || Shown("Ack") || Shown("Ok"));
    }

    [Fact]
    public void ABoughtSolutionShowsInItsLevelOnly()
    {
        Load(5);
        // Nothing is bought yet, so level 5's solution stays hidden.
        Enter("UnlockLevel5_s");
        Assert.DoesNotContain(Scenes.SolutionObjects, part => part.activeSelf);

        Load(0);
        // The exact cost of solution 3 empties all three totals.
        Collect(45, 21, 9);
        Manager.RemoveGoods3();
        Load(3);
        Enter("UnlockLevel3_s");
        Assert.All(Scenes.SolutionObjects, part => Assert.True(part.activeSelf));
        Load(4);
        // Only sol3 was bought, so level 4 shows no solution.
        Enter("UnlockLevel4_s");
        Assert.DoesNotContain(Scenes.SolutionObjects, part => part.activeSelf);
    }

    [Fact]
    public void BuyingLevels11To20NeedsTheWholeCost()
    {
        // One diamond short of 150; after AddDiamonds(1), all three totals fall to 0, so the pack
        // costs exactly 45, 100 and 150.
        Collect(45, 100, 149);
        Manager.Buy11_21Levels();
        Assert.True(Shown("Buy_AckError"));
        Assert.Equal(0, SaveSystem.LoadPlayer().lvl11_20);

        Manager.ResetBuyCanvas();
        Manager.AddDiamonds(1);
        Manager.Buy11_21Levels();
        Assert.True(Shown("Buy_Ack") && !Shown("Buy_AckError"));
        Assert.Equal(new[] { " 0", " 0", " 0" }, Totals());
        // Buying the pack alone does not show level 11; reaching it in level 10 does.
        Assert.False(Shown("button11"));

        Load(10);
        Enter("UnlockLevel11");
        Assert.True(Shown("button11") && Shown("button11_s"));
    }

    [Fact]
    public void ShopLabelsShowTheStorePrices()
    {
        // One more frame runs before the labels are read, and the expected text depends on it.
        Engine.RunFrame();
        Assert.Equal("Stars50 0.99 EUR", Find<Text>("ShopStars50").text);
        Assert.Equal("Donation10 10.00 EUR", Find<Text>("ShopDonation10").text);
    }

    // A script that wakes before the shop and reads it.
    class ShopReader : MonoBehaviour
    {
        /// <summary>
        /// Its Awake reads the singleton before IAPManager's own Awake runs, because scripts wake
        /// in the order they were added.
        /// </summary>
        void Awake() { Singleton<IAPManager>.Instance.IsInitialized(); }
    }

    [Fact]
    public void TheShopKeepsItselfWhenReadBeforeItsAwake()
    {
        // Clears the scene built by the constructor, so no other IAPManager exists.
        Engine.Reset();
        GameObject shop = new GameObject("Shop");
        // While the object is inactive, AddComponent wakes nothing; SetActive(true) then wakes
        // ShopReader first, then IAPManager.
        shop.SetActive(false);
        shop.AddComponent<ShopReader>();
        IAPManager manager = shop.AddComponent<IAPManager>();
        shop.SetActive(true);
        Assert.Same(manager, Singleton<IAPManager>.Instance);
    }

    [Fact]
    public void TheUnpaidStoreGrantsNothing()
    {
        Find<Button>("ShopStars150").onClick.Invoke();
        Assert.Equal(" 0", Manager.starText.text);
        // The console is redirected to log, so the failure message can be read back.
        Assert.Contains("Purchase of stars_150 failed", log.ToString());
    }

    [Fact]
    public void APaidPackIsGrantedAndSaved()
    {
        // Makes the store pay for the purchase that the click starts.
        StandInStore.PayNextPurchase();
        Find<Button>("ShopStars100").onClick.Invoke();
        Assert.Equal(" 100", Manager.starText.text);
        Assert.Equal(100, SaveSystem.LoadPlayer().stars);
    }

    [Fact]
    public void APaidDonationGrantsNothing()
    {
        StandInStore.PayNextPurchase();
        Find<Button>("ShopDonation3").onClick.Invoke();
        // A paid donation still leaves all three totals at 0.
        Assert.Equal(new[] { " 0", " 0", " 0" }, Totals());
    }

    [Fact]
    public void EachAdTriggerShowsANewAdEachTime()
    {
        Load(1);
        // Two rounds, so each trigger must show its ad again rather than only once.
        for (int i = 0; i < 2; i++)
        {
            Enter("InterstitialAdTrigger");
            Enter("RewardedAdTrigger");
        }
        // Trim drops a trailing carriage return, so the exact match holds on either line ending.
        string[] lines = log.ToString().Split('\n');
        Assert.Equal(2, lines.Count(line => line.Trim() == "InterstitialAd shown: interstitial-unit"));
        Assert.Equal(2, lines.Count(line => line.Trim() == "RewardedAd shown: rewarded-video-unit"));
    }
}
