/*
 * Checks that the Google2u spreadsheet rows the game reads hold values the game can parse.
 * Levels() yields each plain world and each adjacency letter, together with a row lookup, and the
 * first test walks every level's define row, missions, chest cooldown and tower lines. The second
 * test covers buddies, evolution levels, daily rewards and store items. Most checks just parse a
 * cell, so a malformed value fails the test by throwing rather than by an Assert.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Google2u;
using Xunit;

/// <summary>Every level the level map can open has the rows that the tower, the pieces, the loot, the stars and the missions read.</summary>
public class DataTests : Game
{
    /// <summary>
    /// Face names used in the cell keys "col_&lt;face&gt;_&lt;c&gt;", with c from 0 to 3, which
    /// gives 16 codes per line.
    /// </summary>
    static readonly string[] Faces = { "east", "south", "north", "west" };
    /// <summary>
    /// The allowed cell codes. Any other code must be "4_" followed by a positive integer, such as
    /// "4_3".
    /// </summary>
    static readonly string[] Cells = { "0", "1", "2", "11", "12", "13", "14", "31", "32" };

    /// <summary>
    /// Yields 19 entries: the three plain worlds with an empty letter, then each letter A–G, H–M
    /// and N–P, where every letter shares its world's adjacency table.
    /// </summary>
    static IEnumerable<(string world, string letter, Func<string, IGoogle2uRow> row)> Levels()
    {
        var worlds = new (string, Func<string, IGoogle2uRow>)[]
        {
            ("world1", k => LordariaLevels_mundo1.Instance.GetRow(k)), ("world2", k => LordariaLevels_mundo2.Instance.GetRow(k)),
            ("world3", k => LordariaLevels_mundo3.Instance.GetRow(k)),
        };
        foreach (var (world, row) in worlds) yield return (world, "", row);
        foreach (char c in "ABCDEFG") yield return ("worldAdjacency1", c.ToString(), k => LordariaLevels_mundo1_adjacencys.Instance.GetRow(k));
        foreach (char c in "HIJKLM") yield return ("worldAdjacency2", c.ToString(), k => LordariaLevels_mundo2_adjacencys.Instance.GetRow(k));
        foreach (char c in "NOP") yield return ("worldAdjacency3", c.ToString(), k => LordariaLevels_mundo3_adjacencys.Instance.GetRow(k));
    }

    /// <summary>
    /// Parses with the invariant culture. Empty or non-numeric text throws, which fails the test.
    /// </summary>
    static int Int(string text) { return int.Parse(text, CultureInfo.InvariantCulture); }

    [Fact]
    public void EveryLevelOfTheMapCanBeBuiltAndScored()
    {
        var text = new LanguageManager();
        foreach (var (world, letter, row) in Levels())
        {
            // The level count comes from the limiter row keyed by the letter for adjacency worlds,
            // and by the world name otherwise; for example, letter "B" reads row "B".
            int last = Int(LordariaLevels_limiter.Instance.GetRow(letter == "" ? world : letter)._LIMIT);
            // The value is not used; the line only checks that the cell parses.
            Int(row("quantidade_de_niveis").GetStringData("Niveis_quant"));
            for (int level = 1; level <= last; level++)
            {
                // For letter "A" and level 3 this gives "nivel_A3", whose define row is
                // "nivel_A3_define".
                string key = "nivel_" + letter + level;
                IGoogle2uRow define = row(key + "_define");
                Assert.True(define != null, key);
                int lines = Int(define.GetStringData("linha_quant"));
                foreach (string number in new[] { "level_health", "points_nivel", "porcentagem_peca1", "porcentagem_peca2", "porcentagem_peca3" }) Int(define.GetStringData(number));
                float.Parse(define.GetStringData("valor_gold"));
                Int(define.GetStringData("valor_pearl"));
                foreach (string mission in new[] { "level_mission1", "level_mission2" })
                {
                    // A mission string such as "x_y_3_2" names the text row "x_y". If it has extra
                    // parts, there must be exactly two of them: the species number 3 and the
                    // evolution form number 2.
                    string[] parts = define.GetStringData(mission).Split('_');
                    Assert.True(text.GetRow(parts[0] + "_" + parts[1]) != null, key + " " + mission);
                    if (parts.Length > 2)
                    {
                        Assert.Equal(4, parts.Length);
                        Assert.NotNull(text.GetRow("buddie_specie_" + Int(parts[2])));
                        Assert.NotNull(text.GetRow("buddie_evolution_form_" + Int(parts[3])));
                    }
                }
                // Only adjacency levels with a non-empty cooldown read their chest row, keyed by
                // letter and level such as "A3". Each colon-separated part of that cooldown must
                // parse.
                if (letter != "" && define.GetStringData("cooldown") != "")
                    foreach (string part in Lordaria_chests.Instance.GetRow(letter + level)._cooldown.Split(':')) Int(part);
                // Line rows run from "nivel_A3_linha_0" up to the line count minus one.
                for (int line = 0; line < lines; line++)
                {
                    IGoogle2uRow cells = row(key + "_linha_" + line);
                    Assert.True(cells != null, key + " line " + line);
                    // Gathers 16 codes in face order east, south, north, west, with columns 0 to 3
                    // within each face.
                    var codes = Faces.SelectMany(face => Enumerable.Range(0, 4).Select(c => cells.GetStringData("col_" + face + "_" + c))).ToList();
                    // A code of "4_0" fails the assert, while "4_x" throws inside Int.
                    Assert.All(codes, code => Assert.True(Cells.Contains(code) || (code.StartsWith("4_") && Int(code.Substring(2)) > 0), key + " " + code));
                }
            }
        }
    }

    [Fact]
    public void EveryBuddyDayAndStoreItemHasItsValues()
    {
        for (int n = 1; n <= 25; n++)
        {
            // The buddy id read from row "buddy_n" is the key for its attributes, its powers and
            // its description text.
            string id = BuddySortedSpreadsheet.Instance.GetRow("buddy_" + n)._BUDDYID;
            LordariaAtributosRow looks = LordariaAtributos.Instance.GetRow(id);
            foreach (string value in new[] { looks._Clamp, looks._GrayIntensity, looks._MaskRange }) float.Parse(value);
            // Each color must start with four hex byte pairs; for example, "FF8000FF" gives 255,
            // 128, 0, 255. A color shorter than eight characters throws.
            foreach (string color in new[] { looks._ColorBuddy, looks._Color2Buddy })
                for (int i = 0; i < 4; i++) byte.Parse(color.Substring(2 * i, 2), NumberStyles.HexNumber);
            BuddyPowersspreadsheetDesignRow power = BuddyPowersspreadsheetDesign.Instance.GetRow(id);
            // A trailing '%' is removed before parsing, so "15%" is read as 15.
            for (int level = 1; level <= 10; level++) Int(power.GetStringData("LEVEL_" + level).TrimEnd('%'));
            Assert.NotNull(new LanguageManager().GetRow(id + "_desc"));
        }
        for (int level = 1; level <= 10; level++)
        {
            BuddieEvolutionSheetRow evolution = BuddieEvolutionSheet.Instance.GetRow("evolutionLv_" + level);
            Int(evolution._cost);
            float.Parse(evolution._points);
            // The evolution time must be exactly hh:mm:ss, such as "01:30:00".
            TimeSpan.ParseExact(evolution._evolutiontime, "hh\\:mm\\:ss", CultureInfo.InvariantCulture);
        }
        for (int day = 1; day <= 15; day++)
        {
            DailyRewardSheetRow prize = DailyRewardSheet.Instance.GetRow("Day" + day);
            // Select(Int) makes every amount parse, and both lists must have the same count; for
            // example, two prizes need two amounts.
            Assert.Equal(prize._PRIZE.Split(',').Length, prize._AMOUNT.Split(',').Select(Int).Count());
        }
        // Every store row needs both a title text row and a description text row.
        foreach (string item in LordariaStore.Instance.rowNames)
        {
            Assert.NotNull(new LanguageManager().GetRow(item + "_title"));
            Assert.NotNull(new LanguageManager().GetRow(item + "_description"));
        }
    }
}
