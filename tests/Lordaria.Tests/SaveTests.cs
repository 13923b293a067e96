/*
 * Checks save-data rules in SaveLoadLordaria: buddy ownership and its tank points, keeping the
 * best star result per level, and starting max levels per world kind. Each test writes through the
 * setters and reads back through the getters.
 */
using UnityEngine;
using Xunit;

public class SaveTests : Game
{
    [Fact]
    public void OwningABuddyAddsItsTankPointsOnce()
    {
        // The same buddy is marked owned twice, once by indices and once by key. The assertion
        // expects only one first-evolution row's points in the total.
        SaveLoadLordaria.SetMyBuddies(2, 3);
        SaveLoadLordaria.SetMyBuddies("char_2_3");
        Assert.True(SaveLoadLordaria.GetMyBuddies("char_2_3"));
        Assert.Equal(float.Parse(Google2u.BuddieEvolutionSheet.Instance.GetRow("evolutionLv_1")._points), SaveLoadLordaria.GetBuddiesTankPoints());
    }

    [Fact]
    public void TheBestStarsAreKept()
    {
        SaveLoadLordaria.SetStarsLevel(5, 3, WorldLevels.world1, "");
        // A later score of 1 must not replace the stored 3.
        SaveLoadLordaria.SetStarsLevel(5, 1, WorldLevels.world1, "");
        Assert.Equal(3, SaveLoadLordaria.GetStarsLevel(5, WorldLevels.world1, ""));
    }

    [Fact]
    public void MaxLevelsStartOpenOnlyOnTheMainWorlds()
    {
        Assert.Equal(1, SaveLoadLordaria.GetMaxLevel(WorldLevels.world2));
        Assert.Equal(0, SaveLoadLordaria.GetMaxLevel("A", WorldLevels.worldAdjacency1));
        // Unlocking before and after SetMaxLevel(3) still reads 3, so a repeated unlock is
        // expected not to reset the level.
        SaveLoadLordaria.UnlockPath("A", WorldLevels.worldAdjacency1);
        SaveLoadLordaria.SetMaxLevel(3, "A", WorldLevels.worldAdjacency1);
        SaveLoadLordaria.UnlockPath("A", WorldLevels.worldAdjacency1);
        Assert.Equal(3, SaveLoadLordaria.GetMaxLevel("A", WorldLevels.worldAdjacency1));
    }
}
