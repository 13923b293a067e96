// One builder per scene: creates the objects and components that the scene's code finds or is given.
using System;
using System.Collections.Generic;
using System.Linq;
using Google2u;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        { "CG_Cena", CG_Cena },
        { "LevelSelect", LevelSelect },
    };

    /// <summary>Hooks the builders into the engine and loads the first scene.</summary>
    public static void Start(string first = "CG_Cena")
    {
        Engine.sceneBuilder = name => builders.TryGetValue(name, out Action build) ? build : null;
        Engine.sceneBuilt = Placeholders.Fill;
        Engine.LoadScene(first);
    }

    /// <summary>A new object with the given components, under an optional parent.</summary>
    public static GameObject Make(string name, Transform parent, params Type[] components)
    {
        var go = new GameObject(name, components);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>A new object that starts inactive: a window or a popup that a button or the code opens.</summary>
    static GameObject Hidden(string name, Transform parent, params Type[] components)
    {
        GameObject go = Make(name, parent, components);
        go.SetActive(false);
        return go;
    }

    /// <summary>A window: inactive until opened, closed by the back key while it is open.</summary>
    static GameObject Window(string name, Transform parent, params Type[] components)
    {
        GameObject go = Hidden(name, parent, components);
        go.AddComponent<WindowBehavior>();
        return go;
    }

    static Text Label(string name, Transform parent) { return Make(name, parent, typeof(Text)).GetComponent<Text>(); }

    // The intro cutscene: it plays for 12 seconds and then goes on to the level select; a button skips it.
    // The services that last the whole run start here too.
    static void CG_Cena()
    {
        GameObject intro = Make("Cutscene", null, typeof(Animator), typeof(SkipCutscene), typeof(LevelLoader));
        intro.GetComponent<LevelLoader>().scene = Levelsname.LevelSelect;
        Animator clip = intro.GetComponent<Animator>();
        clip.AddEvent("intro", 12f, "NoSkipCutsceneName", "intro");
        clip.AddEvent("intro", 12f, "LoadScene");
        clip.Play("intro");
        Make("BtnPersistent", null, typeof(BtnPersistent));
        Make("LordariaPushs", null, typeof(LordariaPushs));
        Make("AppsFlyersStart", null, typeof(AppsFlyersStart));
        Make("Store", null, typeof(Store));
    }

    // The level map: the main levels of the three worlds and the side paths, the HUD, the free ad, the energy, the daily
    // reward, the options (sound, language, pushes), Facebook, the store's time energy, and the map's popups.
    static void LevelSelect()
    {
        GameObject manager = Make("LevelManager", null, typeof(LevelManager), typeof(CurrentWindowManager), typeof(ChartboostManager));
        LevelManager levels = manager.GetComponent<LevelManager>();
        Make("Fade", null, typeof(Fade), typeof(Animator)).GetComponent<Fade>().waitoverlay = Hidden("Loading", null);
        levels.overlaymaster = Hidden("Overlay", null);

        Transform map = Make("Map", null, typeof(SimpleScrollCulling)).transform;
        var main = new List<Button>();
        int[] sizes = { 21, 17, 15 };
        for (int w = 0; w < 3; w++)
            for (int n = 1; n <= sizes[w]; n++)
                main.Add(Level(map, "Level" + (main.Count + 1), (WorldLevels)w, n, "", n == sizes[w], null));
        levels.levelbuttons = main.ToArray();
        Func<string, LordariaLevels_mundo1_adjacencysRow>[] paths =
            { LordariaLevels_mundo1_adjacencys.Instance.GetRow, LordariaLevels_mundo2_adjacencys.Instance.GetRow, LordariaLevels_mundo3_adjacencys.Instance.GetRow };
        foreach (char letter in "ABCDEFGHIJKLMNOP")
        {
            int w = letter < 'H' ? 0 : letter < 'N' ? 1 : 2;
            var buttons = new Button[3];
            for (int n = 1; n <= 3; n++)
                buttons[n - 1] = Level(map, "Level" + letter + n, WorldLevels.worldAdjacency1 + w, n, letter.ToString(), false, paths[w]("nivel_" + letter + n + "_define"));
            typeof(LevelManager).GetField("levelbuttonsAdj" + letter).SetValue(levels, buttons);
        }
        levels.socialmapprefabs1 = new GameObject[main.Count];
        for (int i = 0; i < main.Count; i++)
        {
            SocialMapComponent friend = Hidden("Friend" + (i + 1), map, typeof(SocialMapComponent)).GetComponent<SocialMapComponent>();
            friend.defaultgameobject = Hidden("Default", friend.transform, typeof(Image));
            friend.deafulImage = friend.defaultgameobject.GetComponent<Image>();
            levels.socialmapprefabs1[i] = friend.gameObject;
        }
        levels.spritesDefault = new[] { new Sprite { name = "default photo" } };

        Transform hud = Make("HUD", null).transform;
        levels.energy = Label("Energy", hud);
        levels.gold = Label("Gold", hud);
        levels.pearls = Label("Pearls", hud);
        Energy energy = Make("EnergyBar", hud, typeof(Energy), typeof(Animator)).GetComponent<Energy>();
        energy.energylabel = levels.energy;
        energy.energyTimerlabel = Label("EnergyTimer", hud);
        energy.energyanim = energy.GetComponent<Animator>();
        LevelSelectRewaeded ad = Make("FreeAd", hud, typeof(Button), typeof(Animator), typeof(LevelSelectRewaeded)).GetComponent<LevelSelectRewaeded>();
        ad.advlevelselectanim = ad.GetComponent<Animator>();
        ad.timeradvlevelselect = Label("Timer", ad.transform);
        GameObject diorama = Make("DioramaButton", hud, typeof(Button), typeof(LevelLoader));
        diorama.GetComponent<LevelLoader>().scene = Levelsname.Diorama;
        levels.dioramaButton = diorama.GetComponent<Button>();
        levels.goToDiorama = Window("GoToDiorama", hud);
        levels.dioramaTextlabel = Label("Text", levels.goToDiorama.transform);
        Facebookingame facebook = Make("Facebook", hud, typeof(Facebookingame)).GetComponent<Facebookingame>();
        facebook.isLevelselect = true;
        facebook.facebookON = Make("FacebookON", facebook.transform);
        facebook.facebookOFF = Make("FacebookOFF", facebook.transform);
        facebook.popupwait = Hidden("FacebookWait", facebook.transform);

        SoundManager sound = Make("SoundManager", null, typeof(SoundManager)).GetComponent<SoundManager>();
        GameObject options = Window("Options", null);
        sound.musiccomponent = Toggle("Music", options.transform);
        sound.sfxcomponent = Toggle("SFX", options.transform);
        sound.voicecomponent = Toggle("Voices", options.transform);
        LanguageManagerUI language = Make("Language", options.transform, typeof(Button), typeof(LanguageManagerUI)).GetComponent<LanguageManagerUI>();
        language.languagelabel = Label("Label", language.transform);
        levels.pushON = Make("PushON", options.transform);
        levels.pushOFF = Make("PushOFF", options.transform);
        levels.googleplay = Hidden("GooglePlay", options.transform);
        levels.gamecenter = Hidden("GameCenter", options.transform);

        GameObject daily = Make("DailyReward", null, typeof(DailyReward), typeof(DailyRewardUI), typeof(LevelSelectPrize), typeof(PrizeManager));
        DailyRewardUI dailyUI = daily.GetComponent<DailyRewardUI>();
        dailyUI.dailyPopup = Window("DailyPopup", daily.transform, typeof(Animator));
        dailyUI.prizeAnim = dailyUI.dailyPopup.GetComponent<Animator>();
        dailyUI.daysLabel = new Text[15];
        for (int i = 0; i < 15; i++) dailyUI.daysLabel[i] = Label("Day" + (i + 1), dailyUI.dailyPopup.transform);
        LevelSelectPrize prize = daily.GetComponent<LevelSelectPrize>();
        prize.prizewindow = daily.GetComponent<PrizeManager>().prizewindow = Window("PrizeWindow", daily.transform);
        prize.prizes = new GameObject[10];
        prize.prizelabels = new Text[10];
        for (int i = 0; i < 10; i++)
        {
            prize.prizes[i] = Hidden("Prize" + (i + 1), prize.prizewindow.transform);
            prize.prizelabels[i] = Label("Label", prize.prizes[i].transform);
        }

        levels.messagePopup = Window("Message", null);
        levels.messageText = Label("Text", levels.messagePopup.transform);
        levels.quantText = Label("Quantity", levels.messagePopup.transform);
        levels.iconPrize = Make("Icon", levels.messagePopup.transform, typeof(GradientImage)).GetComponent<GradientImage>();
        levels.popuprewarded = Window("Rewarded", null);
        levels.pearlsvaluelabel = Label("Pearls", levels.popuprewarded.transform);
        levels.exitPanel_GO = Window("ExitPanel", null);
        levels.betaprize = Window("BetaPrize", null);
        levels.timeprize = Window("TimePrize", null);

        // The store, as far as the map's jobs open it: the endless energy bought with pearls.
        GameObject store = Window("StorePanel", null, typeof(StoreManager), typeof(StoreContextManager));
        StoreManager shop = store.GetComponent<StoreManager>();
        shop.isLevelSelectStore = true;
        shop.popupIconSprites = new[] { new Sprite { name = "pearl" }, new Sprite { name = "gold" } };
        shop.colordefault = Color.white;
        shop.colornomoney = Color.red;
        shop.popup = Window("BuyPopup", store.transform, typeof(Animator));
        shop.popup.GetComponent<Animator>().AddEvent("close", 0.5f, "Close");
        shop.priceLabel = Label("Price", shop.popup.transform);
        shop.amountLabel = Label("Amount", shop.popup.transform);
        shop.titleLabel = Label("Title", shop.popup.transform);
        shop.descriptionLabel = Label("Description", shop.popup.transform);
        shop.popupIconImage = Make("Icon", shop.popup.transform, typeof(Image)).GetComponent<Image>();
        shop.noMoneyPopup = Window("NoMoney", store.transform);
        shop.confirmpopup = Window("Bought", store.transform);
        shop.waitpopup = Hidden("StoreWait", store.transform);
        shop.errorpopup = Hidden("Error", store.transform);
        StoreContextManager context = store.GetComponent<StoreContextManager>();
        context.store = store;
        context.contexts = new[] { "PearlStore", "GoldStore", "EnergyStore", "KeyStore" }.Select(name => Hidden(name, store.transform)).ToArray();
        StoreUIComponent item = Make("TimeEnergy", store.transform, typeof(StoreUIComponent), typeof(Animator), typeof(Button)).GetComponent<StoreUIComponent>();
        item.prefabID = "timeenergy";
        item.animator = item.GetComponent<Animator>();
    }

    /// <summary>A level button of the map: the level's world, number and path letter, its table values, its label and stars.</summary>
    static Button Level(Transform map, string name, WorldLevels world, int number, string letter, bool boss, LordariaLevels_mundo1_adjacencysRow path)
    {
        GameObject go = Make(name, map, typeof(Button), typeof(Animator), typeof(LevelComponent));
        Animator animator = go.GetComponent<Animator>();
        animator.AddEvent("openanim", 1f, "ResetOpenState");
        animator.AddEvent("cooldown", 1f, "CheckCooldown");
        LevelComponent level = go.GetComponent<LevelComponent>();
        level.world = world;
        level.levelnum = number;
        level.letterPath = level.neighbors = letter;
        level.isBoss = boss;
        level.bossnum = boss ? 1 : 0;
        level.isCooldown = path != null && path._cooldown != "";
        level.isChestPrize = path != null && path._prize != "";
        level.levellabel = Label("Label", go.transform);
        level.adjcObject = Hidden("Path", go.transform);
        level.adjlevellabel = Label("Number", level.adjcObject.transform);
        level.block = Make("Block", go.transform, typeof(Image));
        level.block.GetComponent<Image>().enabled = false;
        level.Stars = new GameObject[5];
        for (int i = 0; i < 5; i++) level.Stars[i] = Make("Star" + (i + 1), go.transform);
        return go.GetComponent<Button>();
    }

    static SoundComponent Toggle(string category, Transform options)
    {
        SoundComponent toggle = Make(category, options, typeof(Button), typeof(Animator), typeof(SoundComponent)).GetComponent<SoundComponent>();
        toggle.soundcategory = category;
        toggle.soundanim = toggle.GetComponent<Animator>();
        return toggle;
    }
}
