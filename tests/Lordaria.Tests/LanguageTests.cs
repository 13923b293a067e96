/*
 * Checks that the language saved through SaveLoadLanguage decides which table LanguageManager
 * reads row texts from, after a restart too, and that the English and Portuguese tables hold
 * identical row names.
 */
using Xunit;

public class LanguageTests : Game
{
    [Fact]
    public void TextsComeFromTheChosenLanguage()
    {
        Assert.Equal(Languages.English, SaveLoadLanguage.Load());
        Assert.Equal("Stage", new LanguageManager().GetRow("txt_stage")._TEXT);
        SaveLoadLanguage.Save(Languages.Portuguese);
        Restart();
        Assert.Equal("Fase", new LanguageManager().GetRow("txt_stage")._TEXT);
        Assert.Null(new LanguageManager().GetRow("no_such_key"));
    }

    [Fact]
    public void BothTablesHoldTheSameKeys()
    {
        Assert.Equal(Google2u.enUS.Instance.rowNames, Google2u.ptBR.Instance.rowNames);
    }
}
