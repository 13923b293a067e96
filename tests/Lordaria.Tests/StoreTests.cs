using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : Game
{
    static StoreManager Shop()
    {
        Load("CG_Cena");
        Build(() =>
        {
            StoreManager shop = Scenes.Make("Shop", null, typeof(StoreManager)).GetComponent<StoreManager>();
            shop.waitpopup = Scenes.Make("Wait", shop.transform);
            shop.confirmpopup = Scenes.Make("Bought", shop.transform);
            shop.confirmpopup.SetActive(false);
        });
        return Find<StoreManager>();
    }

    [Fact]
    public void AnInAppPurchaseIsNotPaidAndClosesTheWait()
    {
        StoreManager shop = Shop();
        Store.instance.BuyConsumable("buypearlpack100");
        Assert.Contains("Purchase buypearlpack100 $0.99: not paid", output.ToString());
        Assert.False(shop.waitpopup.activeSelf);
        Assert.Equal(0, SaveLoadLordaria.GetPearl());
    }

    [Fact]
    public void APaidPurchaseGivesItsContentsAndShowsTheBoughtPopup()
    {
        StoreManager shop = Shop();
        Product pack = Store.m_StoreController.products.WithID("buymagicwand300off");
        Assert.Equal(PurchaseProcessingResult.Complete, Store.instance.ProcessPurchase(new PurchaseEventArgs(pack)));
        Assert.Equal((4, 20000), (SaveLoadLordaria.GetMagicWand(), SaveLoadLordaria.GetCoins()));
        Wait(1.1f);
        Assert.True(shop.confirmpopup.activeSelf);
    }
}
