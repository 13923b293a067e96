using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : Game
{
    [Fact]
    public void APaidPurchaseGivesItsContentsAndShowsTheBoughtPopup()
    {
        MapStore("ContextPearl");
        // The product comes from the store controller's catalogue by ID, so MapStore must have
        // started the store first.
        Product pack = Store.m_StoreController.products.WithID("buymagicwand300off");
        // Calling ProcessPurchase directly skips payment and tests only the granting step. The
        // expected contents are 4 magic wands and 20000 coins.
        Assert.Equal(PurchaseProcessingResult.Complete, Store.instance.ProcessPurchase(new PurchaseEventArgs(pack)));
        Assert.Equal((4, 20000), (SaveLoadLordaria.GetMagicWand(), SaveLoadLordaria.GetCoins()));
        Wait(1.1f);
        Assert.True(Find<StoreManager>().confirmpopup.activeSelf);
    }

    /// <summary>The map's store, reached from the program's start, opened on one of its sections.</summary>
    static void MapStore(string context)
    {
        FromTheIntro();
        // The 1.5 s wait lets the map load before the store command is typed.
        Wait(1.5f);
        Type("call StoreContextManager." + context);
    }

    // Stores, job 1: an item for pearls is shown, debited and given, the price turning red when the money is short.
    [Fact]
    public void GoldBoughtWithPearlsTakesThePriceAndGivesTheGold()
    {
        // With 40 pearls, Gold1 (10 pearls) shows a white price and Gold2 shows red, meaning it
        // costs more than the balance.
        SaveLoadLordaria.SetPearl(40);
        MapStore("ContextGold");
        Assert.Equal((Color.white, Color.red), (Named("Gold1/Price").GetComponent<UnityEngine.UI.Text>().color, Named("Gold2/Price").GetComponent<UnityEngine.UI.Text>().color));
        // Type runs its commands in order: pick the item, then open the buy popup for it.
        Type("call Gold1 StoreUIComponent.Purchase", "call StoreManager.BuyGold");
        Assert.Equal(("10", "500"), (Text("BuyPopup/Price"), Text("BuyPopup/Amount")));
        Type("call StoreManager.ConfirmPurchase");
        Wait(1f);
        // 40 − 10 = 30 pearls left, and 0 + 500 coins, which the HUD also shows.
        Assert.Equal((30, 500), (SaveLoadLordaria.GetPearl(), SaveLoadLordaria.GetCoins()));
        Assert.Equal("500", Text("HUD/Gold"));
    }

    [Fact]
    public void TooFewPearlsOpenTheNoMoneyPopupAndFromItThePearlStore()
    {
        // No pearls are set here, so the gold pick opens NoMoney rather than BuyPopup.
        MapStore("ContextGold");
        Type("call Gold1 StoreUIComponent.Purchase", "call StoreManager.BuyGold");
        Assert.True(Named("NoMoney").activeSelf);
        Assert.False(Named("BuyPopup").activeSelf);
        // NoMoney swaps the gold section for the pearl store.
        Type("call StoreManager.NoMoney");
        Assert.True(Named("PearlStore").activeSelf);
        Assert.False(Named("GoldStore").activeSelf);
    }

    // The rule: a pick closed, or short of the money, buys nothing; a confirmation gives the item picked, once.
    [Fact]
    public void OnlyTheConfirmedPickIsGivenOnce()
    {
        StartServer();
        SaveLoadLordaria.SetPearl(100);
        MapStore("ContextGold");
        // The gold pick is closed and the buddy pick is never confirmed, so neither may give
        // anything.
        Type("call Gold1 StoreUIComponent.Purchase", "call StoreManager.BuyGold", "call StoreManager.ClosePopUp", "call Buddy1 StoreUIComponent.Purchase", "call StoreManager.BuyBuddy");
        Type("call StoreContextManager.NoEnergy", "call TimeEnergy StoreUIComponent.Purchase", "call StoreManager.BuyTimeEnergy", "call StoreManager.ConfirmPurchase");
        Wait(2f);
        // Captured after the TimeEnergy confirmation, so the later Energy confirmation can be
        // checked not to change it.
        string until = SaveLoadLordaria.GetTimeEnergy();
        Type("call Energy1 StoreUIComponent.Purchase", "call StoreManager.BuyEnergy", "call StoreManager.ConfirmPurchase");
        Wait(2f);
        // Coins stay 0, char_1_1 stays unowned and the time-energy value is unchanged.
        Assert.Equal((0, false, until), (SaveLoadLordaria.GetCoins(), SaveLoadLordaria.GetMyBuddies("char_1_1"), SaveLoadLordaria.GetTimeEnergy()));
    }

    // Stores, job 3: a real-money item shows the product's price and, unpaid, gives nothing.
    [Fact]
    public void ARealMoneyItemShowsItsProductsPriceAndGivesNothingUnpaid()
    {
        MapStore("ContextPearl");
        // Before StartServer the real-money button is disabled. After the server starts, reopening
        // the store loads the product's price.
        Assert.False(Named("Pearl2").GetComponent<UnityEngine.UI.Button>().interactable);
        StartServer();
        MapStore("ContextPearl");
        Assert.Equal(("$4.99", "500", "50"), (Text("Pearl2/Price"), Text("Pearl2/Free"), Text("Pearl2/Paid")));
        Type("call Pearl2 StoreUIComponent.Purchase", "call StoreManager.BuyINAPP");
        Wait(1f);
        // Nothing is paid in this setup: the purchase is only logged as not paid and pearls stay
        // at 0.
        Assert.Contains("Purchase buypearlpack550 $4.99: not paid", output.ToString());
        Assert.Equal(0, SaveLoadLordaria.GetPearl());
    }

    // Stores, job 5: online, one of four offers with a countdown to midnight, another the next day, bought unpaid.
    [Fact]
    public void TheDailyPromotionCountsDownToMidnightAndChangesTheNextDay()
    {
        MapStore("ContextPearl");
        Assert.False(Named("Promotion").GetComponent<UnityEngine.UI.Button>().interactable);
        StartServer();
        MapStore("ContextPearl");
        // The 2 s wait lets the promotion load before the offer ID is read.
        Wait(2f);
        int offer = SaveLoadLordaria.GetLastPromoID();
        Assert.InRange(offer, 0, 3);
        // The countdown's hours are 23 minus the current hour in two digits, so at 14:xx the timer
        // starts "09:".
        Assert.StartsWith((23 - System.DateTime.Now.Hour).ToString("00") + ":", Text("Promotion/Timer"));
        Type("call StorePromotion.BuyOffer");
        Assert.Contains(": not paid", output.ToString());
        // Dating the promotion a day back makes the next store opening expected to pick a
        // different offer.
        SaveLoadLordaria.SetPromoEnergy(System.DateTime.Now.AddDays(-1).ToString());
        MapStore("ContextPearl");
        Assert.NotEqual(offer, SaveLoadLordaria.GetLastPromoID());
    }

    // Stores, job 6: the Seeds box of pearls is asked for, shown, and a click starts its real-money purchase, unpaid.
    [Fact]
    public void TheSeedsBoxOfPearlsIsShownAndAClickBuysItUnpaid()
    {
        StartServer();
        MapStore("ContextPearl");
        Type("call Seeds StoreUIComponent.Purchase", "call SeedsLordaria.ShowOrLoadSeedsPromo");
        Wait(0.5f);
        Assert.Contains("Seeds show box-of-pearls", output.ToString());
        // StoreWait stays up while the Seeds box is shown and must hide after the click.
        Assert.True(Named("StoreWait").activeSelf);
        Type("call Seeds.Click");
        Assert.Contains("Purchase box-of-pearls $2.99: not paid", output.ToString());
        Assert.False(Named("StoreWait").activeSelf);
        Assert.Equal(0, SaveLoadLordaria.GetPearl());
        MapStore("ContextPearl");
        Type("call Seeds StoreUIComponent.Purchase", "call SeedsLordaria.ShowOrLoadSeedsPromo");
        Wait(0.5f);
        // Counting only output written after this mark checks that the second click logs exactly
        // one purchase.
        int from = output.ToString().Length;
        Type("call Seeds.Click");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString().Substring(from), "Purchase box-of-pearls"));
    }
}
