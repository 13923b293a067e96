using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A level reached from the map as a player reaches it, with the pieces dragged by the pointer.</summary>
public abstract class Playing : Game
{
    /// <summary>The map, every level opened by its cheat button unless it is the first, then the level chosen there; the player is past the tutorial unless said.</summary>
    protected static void Play(string level, bool tutorialDone = true, params string[] onTheMap)
    {
        if (tutorialDone) SaveLoadLordaria.SetTutorial("true");
        Load("LevelSelect");
        Wait(1.5f);
        if (level != "Level1") Type("call LevelManager.OpenLevelsBTN");
        Type(onTheMap);
        Type("call " + level + " LevelComponent.ONSelectLevel");
        Wait(6f);
    }

    /// <summary>What the where command prints now.</summary>
    protected string Where()
    {
        int from = output.ToString().Length;
        Type("where");
        return output.ToString().Substring(from);
    }

    /// <summary>The two numbers after the key on the line of where's output that starts so.</summary>
    protected static string Point(string where, string line, string key)
    {
        string found = where.Split('\n').First(l => l.StartsWith(line) && l.Contains(key));
        string[] words = found.Substring(found.IndexOf(key) + key.Length).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
        return words[0] + " " + words[1];
    }

    protected static string Blocks(string where, string shape) { string line = where.Split('\n').First(l => l.Contains("/" + shape + "(Clone)")); return line.Substring(line.IndexOf("blocks ")).Trim(); }

    /// <summary>Presses the offered piece of that shape, drags it until its leading block is over the cell, and lets it go.</summary>
    protected void Drop(string shape, string cell)
    {
        Type("press " + Point(Where(), "piece PieceManager/Spawn", shape + "(Clone): press "));
        Wait(0.5f);
        Type("move " + Point(Where(), "cell Tower/" + cell + ":", "drop "));
        Wait(0.5f);
        Type("release");
        Wait(3f);
    }
}

/// <summary>A level in play.</summary>
public class GamePlayTests : Playing
{
    static int Life() { return Find<UI_manager>().lifepoints; }
    static TowerConstruct Tower() { return Find<TowerConstruct>(); }

    // Job 1: the party opens with the level's stage, missions, life and energy; a buddy goes in and out; Play spends 3 energy.
    [Fact]
    public void ThePartyTakesABuddyAndPlaySpendsThreeEnergy()
    {
        SaveLoadLordaria.SetMyBuddies(1, 1);
        SaveLoadLordaria.SetEnergy(10);
        Play("Level7");
        Assert.True(Named("Party").activeSelf);
        Assert.Equal(("Stage 7", "7", "10"), (Text("Party/stagelabel"), Text("Party/totalHP"), Text("Party/Energy")));
        Assert.Equal("Clear the stage", Text("Party/startmission1"));
        Type("call Buddy(Clone) Buddies.ActiveBuddie");
        Assert.Equal("char_1_1", PlayerStatsLordaria.instance.GetBuddie().buddieID);
        Type("call Party.LeaveParty 0");
        Assert.Null(PlayerStatsLordaria.instance.GetBuddie());
        Type("call Party.PlayLordaria");
        Assert.Equal(7, SaveLoadLordaria.GetEnergy());
        Wait(6f);
        Assert.False(Named("Party").activeSelf);
        Assert.Contains("piece PieceManager/Spawn", Where());
    }

    [Fact]
    public void WithoutABuddyTheLevelStartsByItself()
    {
        Play("Level2", false);
        Assert.Equal(GameController.choicepiece, Find<GameManager>().gamecontrol);
        Assert.Contains("piece PieceManager/Spawn", Where());
    }

    [Fact]
    public void TooLittleEnergyGivesTheGiftOnceThenTheEnergyStore()
    {
        SaveLoadLordaria.SetMyBuddies(1, 1);
        SaveLoadLordaria.SetEnergy(1);
        Play("Level7");
        Type("call Party.PlayLordaria");
        Assert.True(Named("Dialogues/Window").activeSelf);
        Type("call Dialogues.NextPage");
        Wait(3f);
        Assert.Equal(12, SaveLoadLordaria.GetEnergy());
        SaveLoadLordaria.SetEnergy(1);
        Type("call Party.PlayLordaria");
        Assert.True(Named("EnergyStore").activeInHierarchy);
        Assert.True(Named("Party").activeSelf);
    }

    // Job 2: the tower of the chosen level, its four faces and lanes; turned by its buttons and by a swipe.
    [Theory]
    [InlineData("Level8", 3), InlineData("Level23", 3), InlineData("Level40", 4), InlineData("LevelA1", 3)]
    public void TheTowerIsBuiltFromTheLevelsRow(string level, int lanes)
    {
        Play(level);
        Assert.All(Enumerable.Range(0, 4), f => Assert.Equal(lanes, Tower().transform.GetChild(f).childCount));
        Assert.Equal(lanes * 16, Tower().GetComponentsInChildren<Slot>(false).Length);
    }

    [Fact]
    public void TheTowerTurnsByItsButtonsAndBySwipes()
    {
        Play("Level8");
        Type("call TowerConstruct.RotateTowerRight");
        Wait(1f);
        int face = Tower().currentFace;
        Assert.NotEqual(0, face);
        Assert.StartsWith("cell Tower/" + Tower().transform.GetChild(face).name, Where().Split('\n').First(l => l.StartsWith("cell")));
        Type("press 200 1000", "move 900 1000", "release");
        Wait(1f);
        Assert.Equal(0, Tower().currentFace);
        Assert.Equal(1, SaveLoadLordaria.GetTowerRotateSlice());
    }

    // Job 3: a piece dragged over the cells shows where it fits, snaps and is placed; off the tower it goes back and is picked again.
    [Fact]
    public void APieceDraggedOntoTheTowerFillsTheCellsItCovers()
    {
        Play("Level8");
        Type("press " + Point(Where(), "piece PieceManager/Spawn2/SingleQuadPiece", "press "));
        Wait(0.5f);
        Type("move " + Point(Where(), "cell Tower/East/Lane 0/Cell0:", "drop "));
        Wait(0.5f);
        Piece piece = Named("Spawn2/SingleQuadPiece(Clone)").GetComponent<Piece>();
        Assert.True(piece.highlights[0].ableToSet);
        Assert.Equal(GameController.snaped, Find<GameManager>().gamecontrol);
        Type("release");
        Wait(3f);
        Assert.Contains("cell Tower/East/Lane 0/Cell0: lane 0 column 0 block", Where());
        Assert.Equal(1, SaveLoadLordaria.GetPerfectMatches());
    }

    [Fact]
    public void APieceLetGoOffTheTowerGoesBackAndIsPickedAgain()
    {
        Play("Level8");
        string before = Where();
        Type("press " + Point(before, "piece PieceManager/Spawn1/LinePiece", "press "));
        Wait(0.5f);
        Type("move 540 1500");
        Wait(0.5f);
        Type("release");
        Wait(1f);
        Assert.Equal(GameController.choicepiece, Find<GameManager>().gamecontrol);
        Assert.Equal(Point(before, "piece PieceManager/Spawn1/LinePiece", "press "), Point(Where(), "piece PieceManager/Spawn1/LinePiece", "press "));
    }

    [Fact]
    public void TheBubblesRotateAndFlipTheOfferedPieces()
    {
        Play("Level8");
        Type("call RotateBubble ButtonsTouch.ActionTouch");
        Wait(0.5f);
        Assert.Equal("blocks 0 0, 1 0, 2 0, 0 -1", Blocks(Where(), "LPiece"));
        Type("call FlipBubble ButtonsTouch.ActionTouch");
        Wait(0.5f);
        Assert.Equal("blocks 0 0, -1 0, -2 0, 0 -1", Blocks(Where(), "LPiece"));
    }

    // The rule: each block that lands where it can't costs a life block.
    [Fact]
    public void EachWrongBlockCostsALifeBlock()
    {
        Play("Level8");
        Drop("LinePiece", "East/Lane 0/Cell1");
        Assert.Equal(7 - 4, Life());
        Assert.Equal(4, SaveLoadLordaria.GetBlocksWasteds());
        Assert.Equal(1, Named("Life/Block4").GetComponent<Animator>().Parameters().Count(p => p.Key == "fall"));
    }

    // Jobs 4 to 6 on the first level, and in play, job 2: the tip and the hand teach the match; the tutorial's line piece
    // closes them and fills the lane, the line breaks, the level is won.
    [Fact]
    public void TheFirstLevelTeachesTheMatchAndIsWonByFillingItsLane()
    {
        Play("Level1", false);
        Assert.Equal("Drag the piece onto the tower so that it fits the empty blocks.", Text("Dialogues/Tips/Text"));
        Assert.True(Named("HUD/Hand").GetComponent<Animator>().GetBool("pressblock"));
        Drop("LinePiece", "East/Lane 0/Cell3");
        Assert.False(Named("Dialogues/Tips").activeSelf);
        Wait(5f);
        Assert.Equal(460f, Find<GameManager>().score);
        Assert.Equal(1, SaveLoadLordaria.GetLinesBroken());
        Assert.Equal(0, Tower().transform.GetChild(0).childCount);
        Assert.True(Named("Result/Win").activeInHierarchy);
        Assert.Equal("460 / 750", Text("Result/Win/Score"));
        Assert.Equal(2, SaveLoadLordaria.GetStarsLevel(1, WorldLevels.world1, ""));
        Assert.Equal((2, 4), (SaveLoadLordaria.GetMaxLevel(WorldLevels.world1), SaveLoadLordaria.GetCoins()));
        Type("call ResultWindows.ONNextLevel");
        Wait(2f);
        Assert.Equal((2, "GamePlay"), (SaveLoadLordaria.GetActualWorldLevel(), Engine.activeScene));
    }

    // Job 4: a perfect piece starts the combo and scores with its bonus; a wrong one breaks it.
    [Fact]
    public void APerfectPieceScoresWithTheComboAndAWrongOneBreaksIt()
    {
        Play("Level8");
        Drop("SingleQuadPiece", "East/Lane 0/Cell0");
        Assert.Equal(240f, Find<GameManager>().score);
        Assert.Equal("240", Text("HUD/Score"));
        Assert.True(Named("Combo/Clock").activeSelf);
        Drop("LinePiece", "East/Lane 1/Cell1");
        Assert.Equal(240f, Find<GameManager>().score);
        Assert.False(Named("Combo/Clock").activeSelf);
    }

    // Job 5 and its rule: a bomb whose count reaches zero explodes and empties its cell; in the turn of a wasted piece, only the piece costs life.
    [Fact]
    public void ABombReachingZeroExplodesAndOnlyTheWastedPieceCostsLife()
    {
        SaveLoadLordaria.SetTutoriaTriggered(40);
        Play("Level22");
        Slot bomb = Tower().GetComponentsInChildren<Slot>(false).Single(s => s.type == 4);
        bomb.SetCooldownBomb(1);
        Drop("QuadFourPiece", "East/Lane 1/Cell2");
        Wait(2f);
        Assert.False(bomb.CheckBlock());
        Assert.Equal((1, 8 - 2), (bomb.type, Life()));
        Assert.Equal(2, Enumerable.Range(1, 8).Count(i => Named("Life/Block" + i).GetComponent<Animator>().Parameters().Any(p => p.Key == "fall")));
    }

    // A bomb whose line is cleared in the turn its count ends goes with the line, and goes off no more.
    [Fact]
    public void ABombClearedWithItsLineGoesOffNoMore()
    {
        SaveLoadLordaria.SetTutoriaTriggered(40);
        Play("Level27");
        Named("Tower/North/Lane 1/Cell3").GetComponent<Slot>().SetCooldownBomb(1);
        Named("Tower/West/Lane 1/Cell3").GetComponent<Slot>().EngagePiece();
        Type("call TowerConstruct.RotateTowerRight");
        Wait(1f);
        Drop("SingleQuadPiece", "South/Lane 1/Cell3");
        Wait(2f);
        Assert.Equal(1, SaveLoadLordaria.GetLinesBroken());
        Assert.False(SaveLoadLordaria.GetSharkPiece());
        Assert.DoesNotContain("Exception", output.ToString());
    }

    // Job 7: life runs out; the second chance by a rewarded ad gives 3 life back; cancelled, the defeat window and its chest.
    [Fact]
    public void LosingOffersASecondChanceThenTheChest()
    {
        StartServer();
        Play("Level8");
        Drop("LinePiece", "East/Lane 0/Cell1");
        Drop("LinePiece", "East/Lane 0/Cell1");
        Wait(3f);
        Assert.True(Named("Result/SecondChance").activeInHierarchy);
        Type("call ChartboostManager.ShowRewardedVideo SecondChance");
        Assert.False(Named("Result").activeSelf);
        Assert.Equal(3, Life());
        Type("press 200 1000", "move 900 1000", "release");
        Wait(1f);
        Assert.NotEqual(0, Tower().currentFace);
        Type("press 900 1000", "move 200 1000", "release");
        Wait(1f);
        Assert.DoesNotContain("Exception", output.ToString());
        Drop("SingleQuadPiece", "East/Lane 1/Cell1");
        Assert.Equal((2, false), (Life(), Named("Result").activeSelf));
        for (int i = 0; i < 5 && !Named("Result/Lose").activeInHierarchy; i++)
        {
            string where = Where();
            string first = where.Split('\n').First(l => l.StartsWith("piece "));
            Drop(first.Substring(first.LastIndexOf('/') + 1, first.IndexOf("(Clone)") - first.LastIndexOf('/') - 1), "East/Lane 1/Cell1");
        }
        Assert.True(Named("Result/Lose").activeInHierarchy);
        Type("call Loot.UnlockLoot");
        Assert.True(Named("KeyStore").activeInHierarchy);
        Type("call ChartboostManager.ShowRewardedVideo WeeklyKey");
        Wait(1f);
        Assert.NotNull(SaveLoadLordaria.GetAdvWeeklyKey());
        Assert.True(Named("Chest").GetComponent<Animator>().GetBool("unlock"));
    }

    [Fact]
    public void AKeyOpensTheChestOfALostLevel()
    {
        SaveLoadLordaria.SetKey(1);
        Play("Level8");
        Drop("LinePiece", "East/Lane 0/Cell1");
        Drop("LinePiece", "East/Lane 0/Cell1");
        Wait(3f);
        Type("call ResultWindows.ONCancelSecondChance");
        Wait(2f);
        Assert.Equal("x1", Text("Result/Lose/Keys"));
        Type("call Loot.UnlockLoot");
        Assert.Equal(0, SaveLoadLordaria.GetKey());
        Assert.Equal("x0", Text("Result/Lose/Keys"));
        Type("call ResultWindows.ONPlayAgain");
        Wait(2f);
        Assert.Equal("GamePlay", Engine.activeScene);
    }

    // Job 8: pause and resume, the store panel, and the back key.
    [Fact]
    public void PauseTheStoreAndTheBackKey()
    {
        Play("Level8");
        Type("call GameManager.Pause", "call UI_manager.ONCheckMissionProgress");
        Assert.Equal(("Stage 8", GameController.pause), (Text("Pause/Stage"), Find<GameManager>().gamecontrol));
        Type("key Escape");
        Assert.Equal((false, GameController.choicepiece), (Named("Pause").activeSelf, Find<GameManager>().gamecontrol));
        Type("call GameManager.ShowStore");
        Assert.True(Named("StorePanel").activeSelf);
        Type("call GameManager.CloseStore", "key Escape");
        Assert.False(Named("StorePanel").activeSelf);
        Type("key Escape");
        Assert.True(Named("Pause").activeSelf);
        Type("call GameManager.LevelSelectPause");
        Wait(1f);
        Assert.Equal("LevelSelect", Engine.activeScene);
    }

    static int FrontBlocks() { return Tower().GetBlockList().Count(block => block.GetComponent<Slot>().face == Tower().currentFace); }

    /// <summary>The party of a level past the tutorial with every buddy owned, the party's entry N put in the slot, and Play.</summary>
    static void PlayWith(int entry, string level = "Level8")
    {
        SaveLoadLordaria.SetEnergy(10);
        SaveLoadLordaria.SetTutoriaTriggered(5);
        SaveLoadLordaria.SetTutoriaTriggered(40);
        Play(level, true, "call LevelManager.OpenBuddies");
        Type("call Buddy(Clone)#" + entry + " Buddies.ActiveBuddie", "call Party.PlayLordaria");
        Wait(6f);
    }

    // In play, job 1: the boss of world 1's last level wakes on its turn, breaks blocks of the front face and gives the turn back.
    [Fact]
    public void TheBossBreaksBlocksOfTheFrontFaceOnItsTurn()
    {
        Play("Level21");
        Wait(2f);
        Boss boss = Find<Boss>();
        Assert.Equal("BossPlace", boss.transform.parent.name);
        Assert.True(boss.arraiaanim.GetBool("wakeup"));
        Assert.True(Named("HUD/Damage").activeSelf);
        Assert.Contains("piece PieceManager/Spawn", Where());
        int before = FrontBlocks();
        Type("call Boss.BossTurn");
        Wait(2f);
        Assert.Equal(before, FrontBlocks());
        boss.cooldown = 1;
        Type("call Boss.BossTurn");
        Wait(2f);
        Assert.Equal(before - boss.breakeableinitialpieces, FrontBlocks());
        Assert.Equal(GameController.choicepiece, Find<GameManager>().gamecontrol);
    }

    [Fact]
    public void TheFirstPartyDialoguePagesOnceAndTheTipsPageTheirGroup()
    {
        SaveLoadLordaria.SetMyBuddies(1, 1);
        Play("Level7");
        Assert.Equal("A buddy can join you before each stage.", Text("Dialogues/Window/Text"));
        Type("call Dialogues.NextPage");
        Wait(1f);
        Assert.Equal(("Each buddy has a power that helps you on the tower.", "Ecco"), (Text("Dialogues/Window/OtherText"), Text("Dialogues/Window/OtherName")));
        Type("call Dialogues.NextPage", "call Dialogues.NextPage");
        Wait(1f);
        Assert.False(Named("Dialogues/Window").activeSelf);
        Type("call TipsPopup GameObject.SetActive true", "call Tips.GetTips");
        Wait(1f);
        Assert.Equal(("Fill all four faces of a line to break it.", "1/5"), (Text("TipsPopup/tipslabel"), Text("TipsPopup/pages")));
        Type("call Tips.GetTips");
        Wait(1f);
        Assert.Equal("2/5", Text("TipsPopup/pages"));
        Type("key Escape");
        Wait(0.5f);
        Assert.False(Named("TipsPopup").activeSelf);
        Play("Level7");
        Assert.False(Named("Dialogues/Window").activeSelf);
    }

    // In play, job 3: the first small loss past level 5 gives two heals and waits for one; the first switch offers one block.
    [Fact]
    public void HealGivesLifeBackAndTheFirstSwitchOffersOneBlock()
    {
        Play("Level8");
        Drop("SingleQuadPiece", "East/Lane 1/Cell1");
        Assert.Equal((6, "2"), (Life(), Text("PowerUps/Heal")));
        Type("call PowerUps.UseHeal");
        Wait(2f);
        Assert.Equal((7, GameController.choicepiece, "1"), (Life(), Find<GameManager>().gamecontrol, Text("PowerUps/Heal")));
        SaveLoadLordaria.SetPowerUpSwitch(2);
        Type("call PowerUps.UseSwitch");
        Wait(0.3f);
        Assert.Equal(0f, Tower().transform.eulerAngles.y, 1);
        Assert.Contains("Spawn1/SingleQuadPiece(Clone)", Where());
        Assert.True(SaveLoadLordaria.GetTutorialTriggered(40));
        Wait(1f);
        Assert.Equal((25f, "1"), ((float)Math.Round(Tower().transform.eulerAngles.y), Text("PowerUps/Switch")));
    }

    // In play, job 4: each buddy's power, as the power table gives it for the buddy's level.
    [Fact]
    public void TheDolphinsShieldTakesTheFirstLoss()
    {
        PlayWith(1);
        Assert.Equal("1/7", Text("Shield/shieldlabel"));
        Drop("SingleQuadPiece", "East/Lane 1/Cell1");
        Assert.Equal(7, Life());
        Assert.True(Named("Life/Block7").GetComponent<Animator>().GetBool("isdolphin"));
    }

    [Fact]
    public void TheJellyfishSavesALifeBlockAsOftenAsItsTableSays()
    {
        PlayWith(21);
        Assert.Equal("1", Text("PowerUps/BuddyPower"));
        Drop("SingleQuadPiece", "East/Lane 1/Cell1");
        Assert.Equal((7, "0"), (Life(), Text("PowerUps/BuddyPower")));
    }

    [Fact]
    public void TheCrabAddsItsShareOfTheComboTime()
    {
        PlayWith(6);
        Drop("SingleQuadPiece", "East/Lane 0/Cell0");
        Assert.Equal("+ 1", Text("Combo/buddyText"));
        for (int i = 0; i < 150 && Text("PowerUps/BuddyPower") == "0"; i++) Wait(0.1f);
        Assert.Equal("1", Text("PowerUps/BuddyPower"));
        Wait(0.8f);
        Assert.True(Named("CrabClock").activeSelf);
        Assert.False(Named("Combo/Clock").GetComponent<Animator>().GetBool("close"));
        Wait(0.4f);
        Assert.False(Named("CrabClock").activeSelf);
    }

    // The octopus gives gold on a top combo with its clip; with any other buddy the top combo plays the ultra combo.
    [Theory]
    [InlineData(11, "ultrapolvo", 3), InlineData(1, "ultratrenga", 0)]
    public void ATopComboGivesTheOctopussGoldOrPlaysTheUltraCombo(int entry, string clip, int gold)
    {
        PlayWith(entry);
        Combo combo = Find<Combo>();
        for (int i = 0; i < 4; i++) combo.ComboLordaria();
        Find<GameManager>().Score(120, false);
        Wait(2f);
        Assert.Equal((gold, true), (Find<GameManager>().extraGoldBuddy, combo.comboanim.GetBool(clip)));
        Assert.StartsWith(gold > 0 ? gold.ToString() : "", Text("Combo/octopusGoldLabel"));
    }

    [Fact]
    public void TheSharkSwapsAPieceForOneBlockAfterABomb()
    {
        PlayWith(16);
        Assert.Equal("1", Text("PowerUps/BuddyPower"));
        SaveLoadLordaria.SetSharkPiece();
        Drop("SingleQuadPiece", "East/Lane 0/Cell0");
        Wait(2f);
        Assert.Contains("Spawn1/SingleQuadPiece(Clone)", Where());
        Assert.False(SaveLoadLordaria.GetSharkPiece());
    }

    // In play, job 5: the map's endless stage puts a new lane on each face after each turn.
    [Fact]
    public void TheEndlessStageGrowsAfterEachTurn()
    {
        Play("Endless");
        int lanes = Tower().actualmaxlines;
        string first = Where().Split('\n').First(l => l.StartsWith("piece "));
        Drop(first.Substring(first.LastIndexOf('/') + 1, first.IndexOf("(Clone)") - first.LastIndexOf('/') - 1), "East/Lane 3/Cell0");
        Assert.Equal(lanes + 1, Tower().actualmaxlines);
        Assert.Equal(lanes + 1, Named("North").transform.childCount);
    }

    // Stores, job 4: endless energy bought in the party's store freezes the energy; Play spends nothing until it expires.
    [Fact]
    public void EndlessEnergyBoughtInPlayLetsThePartyPlayForNothingUntilItExpires()
    {
        StartServer();
        SaveLoadLordaria.SetPearl(60);
        SaveLoadLordaria.SetEnergy(10);
        SaveLoadLordaria.SetMyBuddies(1, 1);
        SaveLoadLordaria.SetTutoriaTriggered(5);
        Play("Level7");
        Type("call StoreContextManager.NoEnergy", "call TimeEnergy StoreUIComponent.Purchase", "call StoreManager.BuyTimeEnergy", "call StoreManager.ConfirmPurchase");
        Wait(6f);
        Assert.Equal(0, SaveLoadLordaria.GetPearl());
        Assert.True(Named("HUD/Energy").GetComponent<Animator>().GetBool("freeze"));
        Assert.Equal(DateTime.Now.AddDays(5).Date, DateTime.Parse(SaveLoadLordaria.GetTimeEnergy()).Date);
        Type("call Party.PlayLordaria");
        Assert.Equal(20, SaveLoadLordaria.GetEnergy());
        SaveLoadLordaria.SetTimeEnergy(DateTime.Now.AddMinutes(-1).ToString());
        Play("Level7");
        Type("call Party.PlayLordaria");
        Assert.Equal((17, false), (SaveLoadLordaria.GetEnergy(), SaveLoadLordaria.GetHasTimeEnergy()));
    }
}
