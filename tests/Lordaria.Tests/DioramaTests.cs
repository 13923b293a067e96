using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The diorama, reached by the map's diorama button as a player reaches it.</summary>
public class DioramaTests : Game
{

    /// <summary>A player past world 1 level 8 who owns the first buddy of each kind, with wands, runes, gold and pearls.</summary>
    static void Player()
    {
        SaveLoadLordaria.SetMaxLevel(8, WorldLevels.world1);
        for (int i = 1; i <= 5; i++) SaveLoadLordaria.SetMyBuddies(i, 1);
        SaveLoadLordaria.SetMagicWand(3);
        SaveLoadLordaria.SetCharacterPieces(6);
        SaveLoadLordaria.SetCharacterPiecesRare(6);
        SaveLoadLordaria.SetCoins(5000);
        SaveLoadLordaria.SetPearl(50);
    }

    /// <summary>The map, then its diorama button.</summary>
    static void Diorama()
    {
        Load("LevelSelect");
        Wait(1f);
        Type("call DioramaButton LevelLoader.LoadScene");
        Wait(2f);
        Assert.Equal("Diorama", Engine.activeScene);
    }

    // Job 1: the cave's sound; the back key closes the open window, then, once the tutorial is done, goes back to the map.
    [Fact]
    public void TheBackKeyClosesTheWindowThenLeaves()
    {
        Player();
        SaveLoadLordaria.SetTutoriaTriggered(20);
        Diorama();
        Assert.Contains("Audio play lordaria_cave", output.ToString());
        Type("call BagToggle Toggle.set_isOn true", "key Escape");
        Assert.Equal(("Diorama", false), (Engine.activeScene, Named("BagWindow").activeSelf));
        Type("key Escape", "wait 1");
        Assert.Equal("LevelSelect", Engine.activeScene);
    }

    [Fact]
    public void BeforeItsTutorialTheBackKeyStays()
    {
        Player();
        Diorama();
        Type("key Escape");
        Wait(1f);
        Assert.Equal("Diorama", Engine.activeScene);
    }

    // Job 2: a new diorama's collect tutorial fills the tanks; a tap gives the tank's prize and starts it again.
    [Fact]
    public void ATappedTankGivesItsPrize()
    {
        Player();
        Diorama();
        Assert.Equal("The barrels fill over time. Tap one to collect it!", Text("Collect/Text"));
        Wait(3f);
        Assert.Equal("200", Text("GoldTank/Total"));
        Type("call GoldTank Tanks.GetReward");
        Assert.Equal(5200, SaveLoadLordaria.GetCoins());
        Assert.True(SaveLoadLordaria.GetTutorialTriggered(18));
        Assert.Equal(0f, Named("GoldTank/Fill").GetComponent<Slider>().value);
    }

    // The rule: the tank points of the buddies owned shorten a tank's fill time.
    [Fact]
    public void TankPointsShortenTheFillTime()
    {
        Player();
        SaveLoadLordaria.SetTutoriaTriggered(18);
        float points = SaveLoadLordaria.GetBuddiesTankPoints();
        Diorama();
        Assert.InRange(Named("EnergyTank/Fill").GetComponent<Slider>().maxValue, 60 * (60 - 60 * (1 + points * 0.15f) / 100) - 1, 60 * (60 - 60 * (1 + points * 0.15f) / 100));
    }

    // Job 3 and its rule: the prison shows the next companion and its costs; with enough runes it is unlocked and the next is set.
    [Fact]
    public void ThePrisonUnlocksTheNextCompanion()
    {
        Player();
        Diorama();
        Type("call PrisonWindow GameObject.SetActive true", "call Prison PrisonController.OpenPrison");
        Assert.True(SaveLoadLordaria.GetMyBuddies("char_1_2"));
        Assert.Equal((5, 6), (SaveLoadLordaria.GetCharacterPieces(), SaveLoadLordaria.GetCharacterPiecesRare()));
        Assert.Equal("char_2_2", SaveLoadLordaria.GetNextBuddyToUnlock());
        Wait(1.5f);
        Assert.True(Named("Unlocked").activeInHierarchy);
        Assert.Equal(Google2u.LordariaAtributos.Instance.GetRow("char_1_2")._Name, Text("unlockPopupNameLabel"));
    }

    [Fact]
    public void ACompanionOfTheFifthGroupIsRevealedWithItsGroupsSeal()
    {
        Player();
        SaveLoadLordaria.SetCurrentBuddyToUnlock("char_5_2");
        Diorama();
        Type("call PrisonWindow GameObject.SetActive true", "call Prison PrisonController.OpenPrison");
        Assert.True(SaveLoadLordaria.GetMyBuddies("char_5_2"));
        Wait(1.5f);
        Assert.Equal((true, false), (Named("Seals5").activeSelf, Named("Seals1").activeSelf));
    }

    // With every companion owned none is left to target: the prison opens with the runes and wands held, and no prisoner.
    [Fact]
    public void WithEveryCompanionOwnedThePrisonOpensEmpty()
    {
        Player();
        for (int i = 1; i <= 5; i++) for (int j = 1; j <= 5; j++) SaveLoadLordaria.SetMyBuddies(i, j);
        Diorama();
        Type("call PrisonWindow GameObject.SetActive true", "call Prison PrisonController.OpenPrison");
        Assert.DoesNotContain("Exception", output.ToString());
        Assert.Equal(("3", "6"), (Text("PrisonPanel/wandLabel"), Text("PrisonPanel/runeNLabel")));
        Assert.DoesNotContain(Engine.SceneObjects(true), go => go.name == "Prisoner(Clone)");
    }

    [Fact]
    public void AnotherCompanionIsChosenAfterConfirmation()
    {
        Player();
        SaveLoadLordaria.SetCharacterPieces(0);
        Diorama();
        Type("call PrisonWindow GameObject.SetActive true", "call Prison PrisonController.OpenPrison", "call Prisoner(Clone)#3 PrisonerBuddy.SelectBuddy");
        Assert.Equal("Brisa", Text("confirmBuddyNameLabel"));
        Assert.Equal("char_1_2", SaveLoadLordaria.GetCurrentBuddyToUnlock());
        Type("call PrisonManager.SetCurrentBuddyToUnlock");
        Assert.Equal(("char_1_4", "Brisa", "1", "3"), (SaveLoadLordaria.GetCurrentBuddyToUnlock(), Text("buddyNameLabel"), Text("wandLockInfoLabel"), Text("runeNLockInfoLabel")));
    }

    // The rule: any first buddy the panel targets shows its costs, for a player who owns one of them or none.
    [Theory]
    [InlineData(true), InlineData(false)]
    public void ThePrisonShowsTheCostsOfAFirstBuddy(bool ownsTheFirst)
    {
        SaveLoadLordaria.SetMaxLevel(8, WorldLevels.world1);
        if (ownsTheFirst) SaveLoadLordaria.SetMyBuddies(1, 1);
        Diorama();
        Type("call PrisonWindow GameObject.SetActive true", "call Prison PrisonController.OpenPrison");
        string target = SaveLoadLordaria.GetCurrentBuddyToUnlock();
        Assert.EndsWith("_1", target);
        Assert.Equal(Google2u.BuddySortedSpreadsheet.Instance.Rows.Single(r => r._BUDDYID == target)._MAGICWAND, Text("wandLockInfoLabel"));
    }

    // The evolution tutorial's Ecco stays to be evolved whichever of its two taps comes first.
    [Theory]
    [InlineData("DisableBuddyTutorial", "ManualCloseTutorial"), InlineData("ManualCloseTutorial", "DisableBuddyTutorial")]
    public void TheEvolutionTutorialEvolvesEccoInEitherTapOrder(string first, string second)
    {
        SaveLoadLordaria.SetMaxLevel(8, WorldLevels.world1);
        SaveLoadLordaria.SetTutoriaTriggered(18);
        SaveLoadLordaria.SetCoins(150);
        SaveLoadLordaria.SetPearl(1);
        Diorama();
        Type("call TanksManager." + first, "call TanksManager." + second, "call BuddieEvolution.BuyEvolution");
        Wait(1f);
        Assert.True(Named("WaitEvolution").activeSelf);
        Assert.Equal(0, SaveLoadLordaria.GetCoins());
    }

    [Fact]
    public void BeforeLevelSixThePrisonIsUnavailable()
    {
        Player();
        Diorama();
        SaveLoadLordaria.SetMaxLevel(5, WorldLevels.world1);
        Type("call PrisonWindow GameObject.SetActive true", "call Prison PrisonController.OpenPrison");
        Assert.True(Named("Unavailable").activeSelf);
        Assert.False(Named("PrisonPanel").activeSelf);
    }

    // Job 4 and its rule: an evolution is bought with gold, its wait can be forced with the pearls shown, and the level rises.
    [Fact]
    public void AnEvolutionIsBoughtThenForcedWithPearls()
    {
        Player();
        Diorama();
        Type("call Buddy(Clone) Buddies.PopupEvolution");
        Assert.Equal(("Lv 2", "150"), (Text("nextLevelLabel"), Text("priceLabel")));
        Type("call BuddieEvolution.BuyEvolution");
        Wait(1f);
        Assert.Equal(4850, SaveLoadLordaria.GetCoins());
        Assert.NotNull(SaveLoadLordaria.GetBuddyEvolutionTimer("char_1_1"));
        int price = int.Parse(Text("waitPriceLabel"));
        Type("call BuddieEvolution.ForceEvolution");
        Assert.Equal((2, 50 - price), (SaveLoadLordaria.GetBuddyLevel("char_1_1"), SaveLoadLordaria.GetPearl()));
    }

    [Fact]
    public void WithoutTheGoldTheGoldStoreOpens()
    {
        Player();
        SaveLoadLordaria.SetCoins(-4900);
        Diorama();
        Type("call Buddy(Clone) Buddies.PopupEvolution", "call BuddieEvolution.BuyEvolution");
        Assert.True(Named("GoldStore").activeInHierarchy);
        Assert.Null(SaveLoadLordaria.GetBuddyEvolutionTimer("char_1_1"));
    }

    // Job 5: the fossil turns a wand and five runes into a buddy; without them the store opens in the bag.
    [Fact]
    public void TheFossilUnlocksABuddy()
    {
        Player();
        Diorama();
        Type("call BagToggle Toggle.set_isOn true", "call Fossil StoreFossil.UnlockNormalBTN");
        Wait(5f);
        Assert.Equal((1, 2), (SaveLoadLordaria.GetCharacterPieces(), SaveLoadLordaria.GetMagicWand()));
        string name = Text("Fossil/buddyname");
        Assert.Contains(Enumerable.Range(1, 5).SelectMany(i => Enumerable.Range(2, 4).Select(j => "char_" + i + "_" + j)),
            id => SaveLoadLordaria.GetMyBuddies(id) && Google2u.LordariaAtributos.Instance.GetRow(id)._Name == name);
        Type("call Fossil StoreFossil.UnlockNormalBTN");
        Assert.True(Named("StorePanel").activeSelf);
    }

    [Fact]
    public void TheFifthBuddyIsReportedAsAnAchievementWhateverItsGroup()
    {
        SaveLoadLordaria.SetMaxLevel(8, WorldLevels.world1);
        for (int i = 1; i <= 4; i++) SaveLoadLordaria.SetMyBuddies(5, i);
        SaveLoadLordaria.SetMagicWand(1);
        SaveLoadLordaria.SetCharacterPieces(5);
        Diorama();
        Type("call BagToggle Toggle.set_isOn true", "call Fossil StoreFossil.UnlockNormalBTN");
        Wait(5f);
        Assert.Contains("Social achievement achievement_buddies", output.ToString());
    }

    // Job 6: the bag opens from its toggle and closes from its button.
    [Fact]
    public void TheBagOpensAndCloses()
    {
        Player();
        Diorama();
        Type("call BagToggle Toggle.set_isOn true");
        Assert.True(Named("BagWindow").activeSelf);
        Type("call Bag BagController.CloseBag");
        Assert.False(Named("BagWindow").activeSelf);
        Assert.False(Named("BagToggle").GetComponent<Toggle>().isOn);
    }
}
