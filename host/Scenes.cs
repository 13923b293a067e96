// One builder per scene: creates the objects and components that the scene's code finds or is given.
using System;
using System.Collections.Generic;
using System.Linq;
using Google2u;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder makes a scene's objects by hand and wires them into the fields its components read;
/// Start hands the builders and Placeholders.Fill to the engine as sceneBuilder and sceneBuilt.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Keys are the scene names the engine is asked to load; a name absent here makes sceneBuilder
    /// return null.
    /// </summary>
    public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        { "CG_Cena", CG_Cena },
        { "LevelSelect", LevelSelect },
        { "GamePlay", GamePlay },
        { "Diorama", Diorama },
    };

    /// <summary>Hooks the builders into the engine and loads the first scene.</summary>
    public static void Start(string first = "CG_Cena")
    {
        Engine.sceneBuilder = name => builders.TryGetValue(name, out Action build) ? build : null;
        Engine.sceneBuilt = Placeholders.Fill;
        // The first scene defaults to CG_Cena, the intro.
        Engine.LoadScene(first);
    }

    /// <summary>A new object with the given components, under an optional parent.</summary>
    public static GameObject Make(string name, Transform parent, params Type[] components)
    {
        // Components are added by the GameObject constructor; SetParent with false keeps the local
        // position rather than the world one.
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

    /// <summary>
    /// The Text sits on its own child object named after the label.
    /// </summary>
    static Text Label(string name, Transform parent) { return Make(name, parent, typeof(Text)).GetComponent<Text>(); }

    // The intro cutscene: it plays for 12 seconds and then goes on to the level select; a button skips it.
    // The services that last the whole run start here too.
    static void CG_Cena()
    {
        GameObject intro = Make("Cutscene", null, typeof(Animator), typeof(SkipCutscene), typeof(LevelLoader));
        // When the loader runs, it goes to the level select.
        intro.GetComponent<LevelLoader>().scene = Levelsname.LevelSelect;
        Animator clip = intro.GetComponent<Animator>();
        // Two events at 12 seconds of the intro clip: NoSkipCutsceneName receiving "intro", then
        // LoadScene, added in that order.
        clip.AddEvent("intro", 12f, "NoSkipCutsceneName", "intro");
        clip.AddEvent("intro", 12f, "LoadScene");
        clip.Play("intro");
        // Only the component is set on these four root objects; their serialized fields are left
        // to the placeholder pass.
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
        // The fade's wait overlay is an inactive root object named Loading.
        Make("Fade", null, typeof(Fade), typeof(Animator)).GetComponent<Fade>().waitoverlay = Hidden("Loading", null);
        levels.overlaymaster = Hidden("Overlay", null);

        Transform map = Make("Map", null, typeof(SimpleScrollCulling)).transform;
        var main = new List<Button>();
        // 21, 17 and 15 main levels make 53 buttons, Level1 to Level53, numbered from 1 within
        // each world; the last of each world is a boss: Level21, Level38 and Level53.
        int[] sizes = { 21, 17, 15 };
        for (int w = 0; w < 3; w++)
            for (int n = 1; n <= sizes[w]; n++)
                main.Add(Level(map, "Level" + (main.Count + 1), (WorldLevels)w, n, "", n == sizes[w], null));
        // levelbuttons holds only the main levels, in map order; the endless and side-path buttons
        // are kept out of it.
        levels.levelbuttons = main.ToArray();
        // The endless stage: the tower of world 1's level 10, with new lanes coming on top.
        Level(map, "Endless", WorldLevels.world1, 10, "", false, null).GetComponent<LevelComponent>().endlessMode = true;
        // One row lookup per world, picked by index w below; each is typed to return the row type
        // of the first world's table.
        Func<string, LordariaLevels_mundo1_adjacencysRow>[] paths =
            { LordariaLevels_mundo1_adjacencys.Instance.GetRow, LordariaLevels_mundo2_adjacencys.Instance.GetRow, LordariaLevels_mundo3_adjacencys.Instance.GetRow };
        foreach (char letter in "ABCDEFGHIJKLMNOP")
        {
            // Letters A to G belong to world index 0, H to M to 1, N to P to 2.
            int w = letter < 'H' ? 0 : letter < 'N' ? 1 : 2;
            var buttons = new Button[3];
            for (int n = 1; n <= 3; n++)
                buttons[n - 1] = Level(map, "Level" + letter + n, WorldLevels.worldAdjacency1 + w, n, letter.ToString(), false, paths[w]("nivel_" + letter + n + "_define"));
            // The button array goes into the field named levelbuttonsAdj plus the letter; GetField
            // with no flags finds public fields only.
            typeof(LevelManager).GetField("levelbuttonsAdj" + letter).SetValue(levels, buttons);
        }
        // One hidden friend marker per main level, 53 in all, each with a hidden Default image.
        levels.socialmapprefabs1 = new GameObject[main.Count];
        for (int i = 0; i < main.Count; i++)
        {
            SocialMapComponent friend = Hidden("Friend" + (i + 1), map, typeof(SocialMapComponent)).GetComponent<SocialMapComponent>();
            // deafulImage is the Image on that same Default object.
            friend.defaultgameobject = Hidden("Default", friend.transform, typeof(Image));
            friend.deafulImage = friend.defaultgameobject.GetComponent<Image>();
            levels.socialmapprefabs1[i] = friend.gameObject;
        }
        levels.spritesDefault = new[] { new Sprite { name = "default photo" } };

        Transform hud = Make("HUD", null).transform;
        // The Energy label is shared: LevelManager and the energy bar both hold it.
        levels.energy = Label("Energy", hud);
        levels.gold = Label("Gold", hud);
        levels.pearls = Label("Pearls", hud);
        Energy energy = Make("EnergyBar", hud, typeof(Energy), typeof(Animator)).GetComponent<Energy>();
        energy.energylabel = levels.energy;
        energy.energyTimerlabel = Label("EnergyTimer", hud);
        energy.energyanim = energy.GetComponent<Animator>();
        // The free-ad entry is a button with its own Animator and a Timer label.
        LevelSelectRewaeded ad = Make("FreeAd", hud, typeof(Button), typeof(Animator), typeof(LevelSelectRewaeded)).GetComponent<LevelSelectRewaeded>();
        ad.advlevelselectanim = ad.GetComponent<Animator>();
        ad.timeradvlevelselect = Label("Timer", ad.transform);
        GameObject diorama = Make("DioramaButton", hud, typeof(Button), typeof(LevelLoader), typeof(AnalizeBtnClick));
        diorama.GetComponent<AnalizeBtnClick>().buttonname = BtnClickName.btndiorama;
        diorama.GetComponent<LevelLoader>().scene = Levelsname.Diorama;
        levels.dioramaButton = diorama.GetComponent<Button>();
        levels.goToDiorama = Window("GoToDiorama", hud);
        levels.dioramaTextlabel = Label("Text", levels.goToDiorama.transform);
        Facebookingame facebook = Make("Facebook", hud, typeof(Facebookingame)).GetComponent<Facebookingame>();
        // Set to true here; the copy built in GamePlay leaves it as is.
        facebook.isLevelselect = true;
        facebook.facebookON = Make("FacebookON", facebook.transform);
        facebook.facebookOFF = Make("FacebookOFF", facebook.transform);
        // The wait popup starts hidden while the ON and OFF objects start active.
        facebook.popupwait = Hidden("FacebookWait", facebook.transform);

        // Toggle here is this class's helper at its end, which returns a SoundComponent, not the
        // UI Toggle type.
        SoundManager sound = Make("SoundManager", null, typeof(SoundManager)).GetComponent<SoundManager>();
        GameObject options = Window("Options", null);
        sound.musiccomponent = Toggle("Music", options.transform);
        sound.sfxcomponent = Toggle("SFX", options.transform);
        sound.voicecomponent = Toggle("Voices", options.transform);
        LanguageManagerUI language = Make("Language", options.transform, typeof(Button), typeof(LanguageManagerUI)).GetComponent<LanguageManagerUI>();
        language.languagelabel = Label("Label", language.transform);
        // The push ON and OFF objects start active; the two platform service objects start hidden.
        levels.pushON = Make("PushON", options.transform);
        levels.pushOFF = Make("PushOFF", options.transform);
        levels.googleplay = Hidden("GooglePlay", options.transform);
        levels.gamecenter = Hidden("GameCenter", options.transform);

        // Four reward components share one root object; the popup and prize window below hang
        // under it.
        GameObject daily = Make("DailyReward", null, typeof(DailyReward), typeof(DailyRewardUI), typeof(LevelSelectPrize), typeof(PrizeManager));
        DailyRewardUI dailyUI = daily.GetComponent<DailyRewardUI>();
        dailyUI.dailyPopup = Window("DailyPopup", daily.transform, typeof(Animator));
        dailyUI.prizeAnim = dailyUI.dailyPopup.GetComponent<Animator>();
        // Fifteen day labels, Day1 to Day15, at indexes 0 to 14.
        dailyUI.daysLabel = new Text[15];
        for (int i = 0; i < 15; i++) dailyUI.daysLabel[i] = Label("Day" + (i + 1), dailyUI.dailyPopup.transform);
        LevelSelectPrize prize = daily.GetComponent<LevelSelectPrize>();
        // One prize window is shared by LevelSelectPrize and PrizeManager.
        prize.prizewindow = daily.GetComponent<PrizeManager>().prizewindow = Window("PrizeWindow", daily.transform);
        prize.prizes = new GameObject[10];
        prize.prizelabels = new Text[10];
        // Ten hidden prize slots, each with its own Label, at matching indexes in prizes and
        // prizelabels.
        for (int i = 0; i < 10; i++)
        {
            prize.prizes[i] = Hidden("Prize" + (i + 1), prize.prizewindow.transform);
            prize.prizelabels[i] = Label("Label", prize.prizes[i].transform);
        }

        // Map popups, all windows at the root that start closed.
        levels.messagePopup = Window("Message", null);
        levels.messageText = Label("Text", levels.messagePopup.transform);
        levels.quantText = Label("Quantity", levels.messagePopup.transform);
        // The message popup's icon is a GradientImage, unlike the store popup's plain Image icon.
        levels.iconPrize = Make("Icon", levels.messagePopup.transform, typeof(GradientImage)).GetComponent<GradientImage>();
        levels.popuprewarded = Window("Rewarded", null);
        levels.pearlsvaluelabel = Label("Pearls", levels.popuprewarded.transform);
        levels.exitPanel_GO = Window("ExitPanel", null);
        levels.betaprize = Window("BetaPrize", null);
        levels.timeprize = Window("TimePrize", null);

        // The store, with its items, promotion and Seeds entry.
        GameObject store = Store(typeof(StoreManager)).store;
        // Only the map's store sets isLevelSelectStore; the GamePlay and Diorama panels leave it
        // unset.
        Shop(store).isLevelSelectStore = true;
    }

    // The shapes of the pieces, in cells from the piece's pivot block; a picked piece is scaled by 1.42, so its blocks
    // lie 1/1.42 apart to stand one cell apart on the tower.
    static readonly Dictionary<PrefabsEnum, float[]> shapes = new Dictionary<PrefabsEnum, float[]>
    {
        { PrefabsEnum.CrossPiece, new float[] { 0, 0, -1, 0, 1, 0, 0, 1, 0, -1 } },
        { PrefabsEnum.ISmallPiece, new float[] { 0, 0, 0, 1, 0, 2 } },
        { PrefabsEnum.LinePiece, new float[] { 0, 0, 0, 1, 0, 2, 0, 3 } },
        { PrefabsEnum.LPiece, new float[] { 0, 0, 0, 1, 0, 2, 1, 0 } },
        { PrefabsEnum.LSmallPiece, new float[] { 0, 0, 0, 1, 1, 0 } },
        { PrefabsEnum.QuadFourPiece, new float[] { 0, 0, 1, 0, 0, 1, 1, 1 } },
        { PrefabsEnum.SingleQuadPiece, new float[] { 0, 0 } },
        { PrefabsEnum.TPiece, new float[] { 0, 0, -1, 0, 1, 0, 0, -1 } },
        { PrefabsEnum.ZPiece, new float[] { 0, 0, -1, 0, 0, -1, 1, -1 } },
    };

    /// <summary>
    /// Used both when laying out piece blocks in Piece and when reading them back as cells in
    /// Commands.Where. Each shape above is a list of x,y pairs whose first pair is 0 0, so
    /// CrossPiece has five blocks and SingleQuadPiece one.
    /// </summary>
    public const float PieceScale = 1.42f;

    // A level in play: the party, the tower built from the level's table, the pieces offered in three bubbles below it,
    // the HUD (life, score, missions, rotate buttons and bubbles, pause), combos, the result window with the loot, the
    // dialogues and tips, the store panel. The camera looks along +z at the tower's front face; a dragged piece is
    // 1 unit in front of the cells.
    static void GamePlay()
    {
        // The player's stats object carries Buddies too, with a picture child.
        GameObject stats = Make("PlayerStatsLordaria", null, typeof(PlayerStatsLordaria), typeof(Buddies));
        stats.GetComponent<Buddies>().charimage = Make("Image", stats.transform, typeof(GradientImage)).GetComponent<GradientImage>();

        // This one object carries GameManager and the managers it works with; PowerUps, Inventory,
        // Loot and Feedbackfx are fetched from it below.
        GameObject manager = Make("GameManager", null, typeof(GameManager), typeof(Animator), typeof(CurrentWindowManager), typeof(ChartboostManager),
            typeof(GPAchievmentsManager), typeof(Missions), typeof(Loot), typeof(PowerUps), typeof(Inventory), typeof(Feedbackfx));
        GameManager game = manager.GetComponent<GameManager>();
        // The party's close clip ends by starting the level.
        Animator partyClose = manager.GetComponent<Animator>();
        partyClose.AddEvent("Close", 1f, "StartGame");
        Make("Fade", null, typeof(Fade), typeof(Animator)).GetComponent<Fade>().waitoverlay = Hidden("Loading", null);

        Party party = Hidden("Party", null, typeof(Party)).GetComponent<Party>();
        game.PartyUI = party.gameObject;
        // The party's play animator is the manager's own Animator, the one holding the Close clip
        // events.
        party.playbtn = partyClose;
        // The same second of Close that calls StartGame also deactivates the party object.
        partyClose.AddActive("Close", 1f, party.gameObject, false);
        party.partybtn = Make("Play", party.transform, typeof(Button)).GetComponent<Button>();
        // The party slot carries PartySlot and an Animator, and the one buddy photo hangs under
        // it.
        party.slotstatus = Make("Slot", party.transform, typeof(PartySlot), typeof(Animator)).GetComponent<PartySlot>();
        party.buddyfoto = new[] { Make("Photo", party.slotstatus.transform, typeof(GradientImage)).GetComponent<GradientImage>() };
        party.spritedefault = new Sprite { name = "empty slot" };
        BuddiesManager list = Make("Buddies", party.transform, typeof(BuddiesManager)).GetComponent<BuddiesManager>();
        party.buddiemanager = list;
        list.listcontent = Make("List", list.transform).transform;
        // The entry is built at the root and then made a prefab; BuddyEntry adds its picture,
        // timer and Animator reference.
        list.buddyPrefab = Engine.MakePrefab(BuddyEntry(Make("Buddy", null, typeof(Buddies), typeof(Button), typeof(Animator))).gameObject);
        // The Entry object is kept only as a child of the party; no field refers to it.
        Make("Entry", party.transform, typeof(EntryParty), typeof(Animator));

        // The party's ranking of the level (the global top three, or the friends' top ten) and its Facebook button.
        RankingManager ranking = Make("Ranking", party.transform, typeof(RankingManager)).GetComponent<RankingManager>();
        ranking.isPartyRanking = true;
        ranking.rankingTransform = Make("List", ranking.transform).transform;
        ranking.facebookGroup = Make("FacebookGroup", ranking.transform, typeof(Animator));
        ranking.spritesDefault = new[] { new Sprite { name = "default photo" } };
        // Each ranking row is built at the root, given its photo, score, position and default
        // image, and then made the list's prefab.
        RankingComponent row = Make("Row", null, typeof(RankingComponent), typeof(Animator)).GetComponent<RankingComponent>();
        row.foto = Make("Photo", row.transform, typeof(RawImage)).GetComponent<RawImage>();
        row.score = Label("Score", row.transform);
        row.position = Label("Position", row.transform);
        // The Default child is hidden and deafulImage points at its Image.
        row.defaultgameobject = Hidden("Default", row.transform, typeof(Image));
        row.deafulImage = row.defaultgameobject.GetComponent<Image>();
        row.rankinganim = row.GetComponent<Animator>();
        ranking.prefabRanking = Engine.MakePrefab(row.gameObject);
        // This instance sits under the ranking's group and reports its clicks as btnranking.
        Facebookingame facebook = Make("Facebook", ranking.facebookGroup.transform, typeof(Facebookingame), typeof(AnalizeBtnClick)).GetComponent<Facebookingame>();
        facebook.GetComponent<AnalizeBtnClick>().buttonname = BtnClickName.btnranking;
        facebook.facebookON = Make("FacebookON", facebook.transform);
        facebook.facebookOFF = Make("FacebookOFF", facebook.transform);
        facebook.popupwait = Hidden("FacebookWait", facebook.transform);

        // The tower: four faces turned a quarter apart, so that face f is in front when the tower is turned 90·f.
        TowerConstruct tower = Make("Tower", null, typeof(TowerConstruct)).GetComponent<TowerConstruct>();
        // Child order is face order: Commands.Where uses currentFace as a child index, so East,
        // South, North and West must be made in this order.
        string[] faces = { "East", "South", "North", "West" };
        // Face f turns -90·f degrees about y: 0, -90, -180 and -270 for East, South, North and
        // West.
        for (int f = 0; f < 4; f++) Make(faces[f], tower.transform).transform.localRotation = Quaternion.Euler(new Vector3(0f, -90f * f, 0f));
        tower.curve = iTween.EaseType.linear;
        GameObject lane = Make("Lane", null, typeof(PillarLane), typeof(Animator));
        // Half a second into the destroy clip, DestroyLane is called on the lane.
        lane.GetComponent<Animator>().AddEvent("destroy", 0.5f, "DestroyLane");
        for (int k = 0; k < 4; k++)
        {
            // Each cell is tagged Slot and carries the Renderer whose enabled flag Commands.Where
            // reads as held.
            GameObject cell = Make("Cell" + k, lane.transform, typeof(Slot), typeof(Renderer), typeof(BoxCollider), typeof(Animator));
            cell.tag = "Slot";
            // x = k - 1.5 gives -1.5, -0.5, 0.5 and 1.5, four cells centred on the lane, at z -2
            // in the lane's own frame.
            cell.transform.localPosition = new Vector3(k - 1.5f, 0f, -2f);
            Slot slot = cell.GetComponent<Slot>();
            slot.highlight = Hidden("Highlight", cell.transform);
            slot.scoreline = Hidden("ScoreLine", cell.transform);
            slot.scorelabel = Label("Score", slot.scoreline.transform);
            slot.bombline = Hidden("BombLine", cell.transform);
            slot.bomblabel = Label("Bomb", slot.bombline.transform);
            // The loot line starts hidden and gets two named materials for its particles.
            slot.lootline = Hidden("LootLine", cell.transform, typeof(Animator), typeof(ParticleController));
            slot.lootline.GetComponent<ParticleController>().lootmaterials = new[] { new Material { name = "gold" }, new Material { name = "pearl" } };
            // Five empty sprite slots for the cell's loot.
            slot.lootsprites = new Sprite[5];
            slot.bombanim = cell.GetComponent<Animator>();
        }
        tower.lanePrefab = Engine.MakePrefab(lane);

        // The pieces: one pooled prefab per shape, offered under three spawn places below the tower.
        Make("ExplodePiece", null, typeof(ExplodePiece)).GetComponent<ExplodePiece>().pieces =
            Enumerable.Range(0, 5).Select(i => Hidden("Debris" + i, null, typeof(Rigidbody))).ToArray();
        PieceManager pieces = Make("PieceManager", null, typeof(PieceManager)).GetComponent<PieceManager>();
        pieces.spawnpieces = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            pieces.spawnpieces[i] = Make("Spawn" + (i + 1), pieces.transform).transform;
            // World positions x -3, 0 and 3 for i = 0, 1, 2, all at y -4.5 and z 1.5;
            // Commands.Where takes the drag depth from the first.
            pieces.spawnpieces[i].position = new Vector3(3f * i - 3f, -4.5f, 1.5f);
        }
        pieces.piecematerial = new[] { new Material { name = "piece" }, new Material { name = "piece transparent" } };
        ObjectPoolManager pool = Make("ObjectPoolManager", null, typeof(ObjectPoolManager)).GetComponent<ObjectPoolManager>();
        pieces.poolManager = pool;
        // One pool entry per shape of the table, each starting with 3 pieces and growing by 1.
        pool.objectList = shapes.Select(shape => new PoolObject { prefab = Piece(shape.Key, shape.Value), poolStartSize = 3, poolStep = 1 }).ToArray();

        // The HUD.
        Transform hud = Make("HUD", null, typeof(UI_manager), typeof(Animator)).transform;
        UI_manager ui = hud.GetComponent<UI_manager>();
        ui.canvasanim = hud.GetComponent<Animator>();
        GameObject life = Make("Life", hud, typeof(Animator), typeof(CanvasGroup));
        ui.lifeanim = life.GetComponent<Animator>();
        ui.blocksbar = new GameObject[10];
        ui.blocksbaranim = new Animator[10];
        // Ten life blocks, Block1 to Block10, whose Animators start disabled.
        for (int i = 0; i < 10; i++)
        {
            ui.blocksbar[i] = Make("Block" + (i + 1), life.transform, typeof(Animator));
            ui.blocksbaranim[i] = ui.blocksbar[i].GetComponent<Animator>();
            ui.blocksbaranim[i].enabled = false;
        }
        // The rotate buttons flank the tower at y 4 and the rotate and flip bubbles sit at y -6;
        // their collider tags are what Commands.Where lists as buttons.
        ui.leftbtn = RotateButton("LeftButton", hud, "BTN_rotateL", new Vector3(-4.5f, 4f, 2f), typeof(Button));
        ui.rightbtn = RotateButton("RightButton", hud, "BTN_rotateR", new Vector3(4.5f, 4f, 2f), typeof(Button));
        ui.rotateSprite = RotateButton("RotateBubble", hud, "BTN_rotate", new Vector3(-4.2f, -6f, 2f), typeof(ButtonsTouch));
        ui.flipSprite = RotateButton("FlipBubble", hud, "BTN_flip", new Vector3(4.2f, -6f, 2f), typeof(ButtonsTouch));
        // Only the flip bubble sets flip; the rotate bubble keeps the default.
        ui.flipSprite.GetComponent<ButtonsTouch>().flip = true;
        ui.stagepopup = Hidden("Stage", hud);
        ui.stagelabel = Label("Label", ui.stagepopup.transform);
        ui.scorelabel = Label("Score", hud);
        ui.pausePopup_GO = Window("Pause", hud, typeof(Animator));
        ui.poppauseanim = ui.pausePopup_GO.GetComponent<Animator>();
        ui.stagelabelpause = Label("Stage", ui.pausePopup_GO.transform);
        ui.firstmissionlabel = Label("Mission1", ui.pausePopup_GO.transform);
        ui.secondmissionlabel = Label("Mission2", ui.pausePopup_GO.transform);
        ui.imagebuddy = Make("Buddy", ui.pausePopup_GO.transform, typeof(GradientImage)).GetComponent<GradientImage>();
        // The dolphin picture and the shield sit in the life bar.
        ui.dolphinSprite = Make("Dolphin", life.transform, typeof(GradientImage)).GetComponent<GradientImage>();
        ui.eccopowersupport = Make("Shield", life.transform, typeof(DolphinPowerSupport)).GetComponent<DolphinPowerSupport>();
        ui.bombUI = Hidden("BombInfo", hud);
        ui.bombLabel = Label("Label", ui.bombUI.transform);
        ui.bombTowerFX = Hidden("BombFX", hud, typeof(Animator));
        ui.bombTowerFXAnim = ui.bombTowerFX.GetComponent<Animator>();
        ui.damagefx = Hidden("Damage", hud);

        // PowerUps lives on the manager, but its HUD is a hidden child of the HUD.
        PowerUps power = manager.GetComponent<PowerUps>();
        power.poweruphud = Hidden("PowerUps", hud);
        power.heallabel = Label("Heal", power.poweruphud.transform);
        power.switchlabel = Label("Switch", power.poweruphud.transform);
        power.buddypowerlabel = Label("BuddyPower", power.poweruphud.transform);
        // The heal and switch buttons are added onto their label objects, so each label and its
        // button share one object.
        power.healbtn = power.heallabel.gameObject.AddComponent<Button>();
        power.switchbtn = power.switchlabel.gameObject.AddComponent<Button>();
        manager.GetComponent<Inventory>().magicwandlabel = Label("MagicWands", hud);

        Combo combo = Make("Combo", hud, typeof(Combo), typeof(Animator)).GetComponent<Combo>();
        combo.comboanim = combo.GetComponent<Animator>();
        combo.comboLordaria = Label("Label", combo.transform);
        // The combo clock is a hidden object whose Image serves as slidervalue; the crab clock is
        // a second one of the same kind.
        combo.clock = Hidden("Clock", combo.transform, typeof(Animator), typeof(Image));
        combo.clockanim = combo.clock.GetComponent<Animator>();
        combo.slidervalue = combo.clock.GetComponent<Image>();
        combo.crabClock = Hidden("CrabClock", combo.transform, typeof(Image));
        combo.crabSlidervalue = combo.crabClock.GetComponent<Image>();
        combo.octopusGroup = Enumerable.Range(1, 3).Select(i => Hidden("Octopus" + i, combo.transform)).ToArray();
        combo.buddySprite = Make("Buddy", combo.transform, typeof(GradientImage)).GetComponent<GradientImage>();

        // Loot also lives on the manager; its animator is on the hidden Loot object that
        // UI_manager holds as loot.
        Loot loot = manager.GetComponent<Loot>();
        ui.loot = Hidden("Loot", hud, typeof(Animator));
        loot.lootanim = ui.loot.GetComponent<Animator>();
        loot.energylabel = Label("Energy", ui.loot.transform);
        loot.pearllabel = Label("Pearls", ui.loot.transform);
        loot.goldlabel = Label("Gold", ui.loot.transform);
        loot.magicwandlabel = Label("MagicWands", ui.loot.transform);

        // The result window, shown after a win or a loss, with the second chance and the loot chest.
        ResultWindows result = Hidden("Result", null, typeof(ResultWindows)).GetComponent<ResultWindows>();
        game.resultwindowcontainer = result.gameObject;
        // Win and lose panels start hidden inside the hidden result window, each with its own loot
        // labels.
        result.win = Hidden("Win", result.transform, typeof(Animator));
        result.victoryanim = result.win.GetComponent<Animator>();
        result.scoreLabel = Label("Score", result.win.transform);
        result.coinsLabel = Label("Coins", result.win.transform);
        result.energylabel = Label("Energy", result.win.transform);
        result.firstmissionlabel = Label("Mission1", result.win.transform);
        result.secondmissionlabel = Label("Mission2", result.win.transform);
        result.starAnim = Make("Stars", result.win.transform, typeof(Animator)).GetComponent<Animator>();
        result.slidepoints = Make("Points", result.win.transform, typeof(Slider)).GetComponent<Slider>();
        result.lootCoinWin = Label("LootGold", result.win.transform);
        result.lootPearlWin = Label("LootPearls", result.win.transform);
        result.lootEnergyWin = Label("LootEnergy", result.win.transform);
        result.lootMagicWandWin = Label("LootMagicWands", result.win.transform);
        result.lose = Hidden("Lose", result.transform);
        result.lootCoinLose = Label("LootGold", result.lose.transform);
        result.lootPearlLose = Label("LootPearls", result.lose.transform);
        result.lootEnergyLose = Label("LootEnergy", result.lose.transform);
        result.lootMagicWandLose = Label("LootMagicWands", result.lose.transform);
        result.keylabel = Label("Keys", result.lose.transform);
        // The loot's key animator is the Chest in the lose panel.
        loot.keyanimator = Make("Chest", result.lose.transform, typeof(Animator)).GetComponent<Animator>();
        result.homelose = Make("Map", result.lose.transform);
        result.playagainlose = Make("PlayAgain", result.lose.transform);
        result.secondChancePanel = Hidden("SecondChance", result.transform);
        result.overlaymaster = Hidden("Overlay", result.transform);

        // The dialogues of the tutorials and the tips over play.
        Dialogues dialogue = Make("Dialogues", null, typeof(Dialogues)).GetComponent<Dialogues>();
        dialogue.dialoguewindow = Hidden("Window", dialogue.transform, typeof(Animator), typeof(CanvasGroup));
        dialogue.dialogueanim = dialogue.dialoguewindow.GetComponent<Animator>();
        // Half a second into close, the dialogue window deactivates itself; the tips container and
        // the Tips popup below do the same at 0.5 and 0.3 seconds.
        dialogue.dialogueanim.AddActive("close", 0.5f, dialogue.dialoguewindow, false);
        dialogue.dialoguelabel = Label("Text", dialogue.dialoguewindow.transform);
        dialogue.dialoguename = Label("Name", dialogue.dialoguewindow.transform);
        dialogue.dialogueotherlabel = Label("OtherText", dialogue.dialoguewindow.transform);
        dialogue.dialogueothername = Label("OtherName", dialogue.dialoguewindow.transform);
        // Two character entries, each with three empty emotion sprites.
        dialogue.charactersemotional = Enumerable.Range(0, 2).Select(c => new SpritesDialogue { spriteemotions = new Sprite[3] }).ToArray();
        dialogue.giftSprites = new Sprite[3];
        dialogue.giftGameObject = Hidden("Gift", dialogue.dialoguewindow.transform);
        dialogue.tipsContainer = Hidden("Tips", dialogue.transform, typeof(Animator));
        dialogue.animtips = dialogue.tipsContainer.GetComponent<Animator>();
        dialogue.animtips.AddActive("close", 0.5f, dialogue.tipsContainer, false);
        dialogue.tipsLabel = Label("Text", dialogue.tipsContainer.transform);
        Tips tips = Window("TipsPopup", hud, typeof(Tips), typeof(Animator)).GetComponent<Tips>();
        tips.tipsAnim = tips.GetComponent<Animator>();
        tips.tipsAnim.AddActive("close", 0.3f, tips.gameObject, false);
        // Feedbackfx's maozinha is the Animator of a hidden Hand object under the HUD.
        manager.GetComponent<Feedbackfx>().maozinha = Hidden("Hand", hud, typeof(Animator)).GetComponent<Animator>();

        GameObject camera = Make("Main Camera", null, typeof(Camera), typeof(CameraLordaria));
        // Tagged MainCamera so that Camera.main, which Commands.Where uses, finds it.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0f, 2f, -16f);

        Energy energy = Make("Energy", hud, typeof(Energy), typeof(Animator)).GetComponent<Energy>();
        // This energy component is marked as the gameplay one and is its own energyobject.
        energy.Gameplay = true;
        energy.energylabel = Label("Label", energy.transform);
        // The party has its own energy label, separate from the HUD's.
        party.energylabel = Label("Energy", party.transform);
        energy.energyanim = energy.GetComponent<Animator>();
        energy.energyobject = energy.gameObject;

        // The store panel of play, as far as play opens it: the energy store when the party lacks energy, the key
        // store for the loot chest, with its weekly key ad.
        game.storePanel = Store(typeof(StoreManager)).store;
        Shop(game.storePanel);

        // The boss exists only as a prefab; bosstransform is a separate root object.
        game.prefabboss = Engine.MakePrefab(Make("Boss", null, typeof(Boss), typeof(Animator)));
        Boss boss = game.prefabboss.GetComponent<Boss>();
        boss.arraiaanim = game.prefabboss.GetComponent<Animator>();
        boss.breakeableinitialpieces = 3;
        // Either attack clip strikes the tower at its end.
        boss.arraiaanim.AddEvent("attack1", 1.5f, "BossAttackAnim");
        boss.arraiaanim.AddEvent("attack2", 1.5f, "BossAttackAnim");
        game.bosstransform = Make("BossPlace", null).transform;
    }

    /// <summary>A piece prefab: its blocks and their highlights, and the touch collider round them.</summary>
    static GameObject Piece(PrefabsEnum shape, float[] cells)
    {
        // Named after the shape, so the pool's prefabs are CrossPiece, LinePiece and so on.
        GameObject root = Make(shape.ToString(), null, typeof(Piece), typeof(Animator));
        Piece piece = root.GetComponent<Piece>();
        piece.mypieceEnum = shape;
        piece.anim = root.GetComponent<Animator>();
        // 0.3 seconds into the back clip, PieceOutsideBound is called.
        piece.anim.AddEvent("back", 0.3f, "PieceOutsideBound");
        piece.rightplace = new Color(0f, 1f, 0f, 1f);
        piece.wrongplace = Color.red;
        piece.curve = iTween.EaseType.linear;
        var centre = Vector3.zero;
        // cells holds x,y pairs, so there are Length / 2 blocks; each sits at its cell over
        // PieceScale, so LinePiece's 0,3 lands at y 3/1.42, about 2.11.
        for (int i = 0; i < cells.Length / 2; i++)
        {
            var at = new Vector3(cells[2 * i], cells[2 * i + 1], 0f) / PieceScale;
            GameObject block = Make("Block" + i, root.transform, typeof(Renderer));
            block.transform.localPosition = at;
            piece.pieces.Add(block);
            // Each block gets a hidden highlight, left at the root's origin, at the same index in
            // highlights as the block in pieces.
            GameObject highlight = Hidden("Highlight" + i, root.transform, typeof(Highlight), typeof(Renderer));
            piece.highlights.Add(highlight.GetComponent<Highlight>());
            // centre ends as the mean block position: for TPiece, (0,0), (-1,0), (1,0) and (0,-1)
            // average to (0, -0.25), then divided by 1.42.
            centre += at / (cells.Length / 2);
        }
        GameObject group = Make("PieceGroup", root.transform, typeof(PieceGroup), typeof(BoxCollider));
        group.transform.localPosition = centre;
        group.GetComponent<PieceGroup>().piece = piece;
        // A 3 by 3 collider around the centre is what a press hits; Commands.Where reports its
        // position as the press point.
        group.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 0.2f);
        // MakePrefab's result is returned, and the pool keeps it as the prefab.
        return Engine.MakePrefab(root);
    }

    /// <summary>A button of the HUD beside the tower that a dragged piece can pass over: its Animator, and its collider so tagged.</summary>
    static GameObject RotateButton(string name, Transform hud, string tag, Vector3 at, Type kind)
    {
        // The Animator and the given component go on the button; the tag and collider go on a Hit
        // child.
        GameObject button = Make(name, hud, typeof(Animator), kind);
        GameObject hit = Make("Hit", button.transform, typeof(BoxCollider));
        hit.tag = tag;
        // The Hit child is placed by world position, with a 2 by 2 collider.
        hit.transform.position = at;
        hit.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 0.2f);
        // The button object is returned, so UI_manager's fields hold the button, not its Hit
        // child.
        return button;
    }

    // The diorama, the cave of the buddies: the three tanks, the buddies with their evolution, the prison of the
    // companions still to unlock, the fossil, the bag, and the store panel as far as these open it.
    static void Diorama()
    {
        GameObject manager = Make("DioramaManager", null, typeof(DioramaManager), typeof(CurrentWindowManager), typeof(LevelLoader), typeof(StoreDiorama),
            typeof(GPAchievmentsManager), typeof(ChartboostManager));
        // Leaving the diorama loads the level select.
        manager.GetComponent<LevelLoader>().scene = Levelsname.LevelSelect;

        TanksManager tanks = Make("Tanks", null, typeof(TanksManager)).GetComponent<TanksManager>();
        // The tanks differ only in the flag each action sets: energy, pearl or coins.
        tanks.energyTank = Tank("EnergyTank", tanks.transform, t => t.energy = true);
        tanks.pealrTank = Tank("PearlTank", tanks.transform, t => t.pearl = true);
        tanks.goldTank = Tank("GoldTank", tanks.transform, t => t.coins = true);
        tanks.popupCommand = Hidden("Collect", tanks.transform, typeof(Animator));
        tanks.popupAnim = tanks.popupCommand.GetComponent<Animator>();
        // Half a second into close, the collect popup deactivates; the buddy talk popup does the
        // same.
        tanks.popupAnim.AddActive("close", 0.5f, tanks.popupCommand, false);
        tanks.popupTextlabel = Label("Text", tanks.popupCommand.transform);
        tanks.hands = Hidden("Hands", tanks.transform, typeof(Animator));
        tanks.handsAnim = tanks.hands.GetComponent<Animator>();
        tanks.buddyCommand = Hidden("BuddyTalk", tanks.transform, typeof(Animator));
        tanks.buddyAnim = tanks.buddyCommand.GetComponent<Animator>();
        tanks.buddyAnim.AddActive("close", 0.5f, tanks.buddyCommand, false);
        tanks.buddyTextlabel = Label("Text", tanks.buddyCommand.transform);
        tanks.overlay = Hidden("Overlay", tanks.transform);
        tanks.eccoTutorial = BuddyEntry(Make("Ecco", tanks.transform, typeof(Buddies), typeof(Animator)));
        // The tutorial buddy entry gets a fixed buddieID.
        tanks.eccoTutorial.buddieID = "char_1_2";

        // The owned buddies, each entry opening its evolution.
        BuddiesManager list = Make("Buddies", null, typeof(BuddiesManager)).GetComponent<BuddiesManager>();
        list.listcontent = Make("List", list.transform).transform;
        // As in GamePlay, the entry is built at the root with BuddyEntry and then made a prefab.
        list.buddyPrefab = Engine.MakePrefab(BuddyEntry(Make("Buddy", null, typeof(Buddies), typeof(Button), typeof(Animator))).gameObject);
        BuddieEvolution evolution = Make("Evolution", null, typeof(BuddieEvolution)).GetComponent<BuddieEvolution>();
        evolution.evolutionPopup = Window("BuyEvolution", evolution.transform, typeof(Animator));
        // The evolution windows each carry pictures of the buddy's forms as GradientImages.
        evolution.actualBuddy = Picture("Actual", evolution.evolutionPopup.transform);
        evolution.nextBuddy = Picture("Next", evolution.evolutionPopup.transform);
        evolution.defaultColor = Color.white;
        evolution.noAmmountColor = Color.red;
        evolution.waitEvolution = Window("WaitEvolution", evolution.transform, typeof(Animator));
        evolution.waitBuddyEvo1 = Picture("Form1", evolution.waitEvolution.transform);
        evolution.waitBuddyEvo2 = Picture("Form2", evolution.waitEvolution.transform);
        evolution.waitBuddyEvo3 = Picture("Form3", evolution.waitEvolution.transform);
        evolution.waitNextBuddy = Picture("Next", evolution.waitEvolution.transform);
        evolution.evolutionformfx = Hidden("EvolutionFX", evolution.transform, typeof(Animator));
        evolution.buddievoimage = Picture("Image", evolution.evolutionformfx.transform);
        evolution.maxEvolution = Window("MaxEvolution", evolution.transform, typeof(Animator));
        evolution.maxBuddieimage = Picture("Image", evolution.maxEvolution.transform);

        // The prison: its window shows the panel of the companion to unlock, or the unavailable panel.
        PrisonController prison = Make("Prison", null, typeof(PrisonController)).GetComponent<PrisonController>();
        // prisionWindow holds the WindowBehavior that Window added, not the object itself.
        prison.prisionWindow = Window("PrisonWindow", prison.transform).GetComponent<WindowBehavior>();
        prison.unavailablePanel = Hidden("Unavailable", prison.prisionWindow.transform, typeof(Animator));
        // The prison panel starts hidden in the prison window, beside the unavailable panel.
        PrisonManager cell = Hidden("PrisonPanel", prison.prisionWindow.transform, typeof(Animator), typeof(PrisonManager)).GetComponent<PrisonManager>();
        prison.prisonPanel = cell.gameObject;
        cell.instantiatePosition = Make("List", cell.transform).transform;
        GameObject prisoner = Make("Prisoner", null, typeof(Buddies), typeof(PrisonerBuddy), typeof(Button), typeof(Animator));
        // The prisoner's buddyInfo is the Buddies on the same object, filled by BuddyEntry.
        prisoner.GetComponent<PrisonerBuddy>().buddyInfo = BuddyEntry(prisoner);
        cell.buddyPrefab = Engine.MakePrefab(prisoner);
        // The unlocked popup hangs under the prison object, while the confirm popup hangs under
        // the panel.
        cell.unlockPopup = Window("Unlocked", prison.transform, typeof(Animator));
        cell.unlockPopupSprite1 = Picture("Form1", cell.unlockPopup.transform);
        cell.unlockPopupSprite2 = Picture("Form2", cell.unlockPopup.transform);
        cell.unlockPopupSprite3 = Picture("Form3", cell.unlockPopup.transform);
        cell.confirmPopup = Window("Confirm", cell.transform, typeof(Animator));
        cell.confirmBuddyLvl01Image = Picture("Form1", cell.confirmPopup.transform);
        cell.confirmBuddyLvl02Image = Picture("Form2", cell.confirmPopup.transform);
        cell.confirmBuddyLvl03Image = Picture("Form3", cell.confirmPopup.transform);
        cell.buddyLvl01Image = Picture("Form1", cell.transform);
        cell.buddyLvl02Image = Picture("Form2", cell.transform);
        cell.buddyLvl03Image = Picture("Form3", cell.transform);
        cell.buddySprite = Picture("Buddy", cell.transform);
        // Five hidden seal groups; eight hidden padlocks whose Animator, Image and Body and Inox
        // child Images fill four arrays at the same indexes.
        cell.groupSeals = Enumerable.Range(1, 5).Select(i => Hidden("Seals" + i, cell.transform)).ToArray();
        cell.padlocksGameObjects = Enumerable.Range(1, 8).Select(i => Hidden("Padlock" + i, cell.transform, typeof(Animator), typeof(Image))).ToArray();
        cell.padlocksAnim = cell.padlocksGameObjects.Select(p => p.GetComponent<Animator>()).ToArray();
        cell.padlocksIconSprites = cell.padlocksGameObjects.Select(p => p.GetComponent<Image>()).ToArray();
        cell.padlocksBodySprites = cell.padlocksGameObjects.Select(p => Make("Body", p.transform, typeof(Image)).GetComponent<Image>()).ToArray();
        cell.padlocksInoxSprites = cell.padlocksGameObjects.Select(p => Make("Inox", p.transform, typeof(Image)).GetComponent<Image>()).ToArray();

        // The store panel, as far as the diorama opens it: gold for an evolution, pearls to force one, runes and wands.
        StoreContextManager context = Store(typeof(StoreManager));
        // The diorama keeps the store context, since the fossil below needs its panel.
        Shop(context.store);

        // The bag, opened by its toggle, and the fossil in it.
        BagController bag = Make("Bag", null, typeof(BagController)).GetComponent<BagController>();
        // The bag toggle carries a UI Toggle, its Animator and ToggleAnimatorSupport, which is
        // pointed at that Animator.
        bag.bagToggle = Make("BagToggle", bag.transform, typeof(Toggle), typeof(Animator), typeof(ToggleAnimatorSupport)).GetComponent<Toggle>();
        bag.bagToggle.GetComponent<ToggleAnimatorSupport>().animator = bag.bagToggle.GetComponent<Animator>();
        // Every change of the toggle, on or off, calls ToggleBag; the new value is ignored.
        bag.bagToggle.onValueChanged.AddListener(on => bag.ToggleBag());
        bag.bagWindow = Window("BagWindow", bag.transform, typeof(Animator)).GetComponent<WindowBehavior>();
        bag.bagWindow.animator = bag.bagWindow.GetComponent<Animator>();
        // At the start of the toggle's on clip, the bag window is activated.
        bag.bagToggle.GetComponent<Animator>().AddActive("on", 0f, bag.bagWindow.gameObject, true);
        StoreFossil fossil = Make("Fossil", bag.bagWindow.transform, typeof(StoreFossil), typeof(Animator)).GetComponent<StoreFossil>();
        fossil.normalparts = Enumerable.Range(1, 5).Select(i => Hidden("Rune" + i, fossil.transform)).ToArray();
        fossil.rareparts = Enumerable.Range(1, 5).Select(i => Hidden("RareRune" + i, fossil.transform)).ToArray();
        fossil.spriteprize = Picture("Prize", fossil.transform);
        fossil.backgroundimage = Picture("Background", fossil.transform);
        fossil.evolvefx = Hidden("UnlockFX", fossil.transform);
        // The fossil is linked to the store panel and to the bag toggle.
        fossil.store = context.store;
        fossil.toggleBag = bag.bagToggle;
    }

    /// <summary>The store: the manager of its sections on an object that stays active, and its panel, a window with the sections.</summary>
    static StoreContextManager Store(params Type[] panel)
    {
        // The context object is created active, while its panel is a Window and starts inactive.
        StoreContextManager context = Make("StoreContext", null, typeof(StoreContextManager)).GetComponent<StoreContextManager>();
        context.store = Window("StorePanel", context.transform, panel);
        // The four sections are hidden children of the panel, at indexes 0 to 3 in the order
        // pearl, gold, energy, key.
        context.contexts = new[] { "PearlStore", "GoldStore", "EnergyStore", "KeyStore" }.Select(name => Hidden(name, context.store.transform)).ToArray();
        return context;
    }

    /// <summary>The store panel's buy popup (price, amount, title, description, icon) and its no-money, bought, wait and error popups.</summary>
    static StoreManager Shop(GameObject store)
    {
        // The panel must carry StoreManager; every caller here passes typeof(StoreManager) to
        // Store.
        StoreManager shop = store.GetComponent<StoreManager>();
        shop.popupIconSprites = new[] { new Sprite { name = "pearl" }, new Sprite { name = "gold" } };
        shop.colordefault = Color.white;
        shop.colornomoney = Color.red;
        shop.popup = Window("BuyPopup", store.transform, typeof(Animator));
        // Half a second into the popup's close clip, Close is called.
        shop.popup.GetComponent<Animator>().AddEvent("close", 0.5f, "Close");
        shop.priceLabel = Label("Price", shop.popup.transform);
        shop.amountLabel = Label("Amount", shop.popup.transform);
        shop.titleLabel = Label("Title", shop.popup.transform);
        shop.descriptionLabel = Label("Description", shop.popup.transform);
        shop.popupIconImage = Make("Icon", shop.popup.transform, typeof(Image)).GetComponent<Image>();
        // NoMoney and Bought are windows; the wait and error popups are only hidden objects.
        shop.noMoneyPopup = Window("NoMoney", store.transform);
        shop.confirmpopup = Window("Bought", store.transform);
        shop.waitpopup = Hidden("StoreWait", store.transform);
        shop.errorpopup = Hidden("Error", store.transform);

        // One entry per item of the store's table, in the section that sells it; a real-money item by its product.
        Transform In(string section) { return Enumerable.Range(0, store.transform.childCount).Select(store.transform.GetChild).FirstOrDefault(t => t.name == section) ?? store.transform; }
        // Each tuple is section, prefab id, object name and product id; an empty section puts the
        // item on the panel itself, since In returns the panel when no child has that name.
        foreach (var (section, id, name, product) in new[] {
            ("GoldStore", "gold1", "Gold1", ""), ("GoldStore", "gold2", "Gold2", ""), ("EnergyStore", "energy1", "Energy1", ""),
            ("EnergyStore", "timeenergy", "TimeEnergy", ""), ("KeyStore", "loot1", "Key1", ""), ("", "magicwand1", "MagicWand1", ""),
            ("", "normalrune", "NormalRune", ""), ("", "rarerune", "RareRune", ""), ("", "buddy1", "Buddy1", ""),
            ("PearlStore", "pearl1", "Pearl1", "buypearlpack100"), ("PearlStore", "pearl2", "Pearl2", "buypearlpack550"),
            ("PearlStore", "pearl3", "Pearl3", "buypearlpack1200") })
        {
            // Each item is a button with an Animator and Price and Amount labels.
            StoreUIComponent item = Make(name, In(section), typeof(StoreUIComponent), typeof(Animator), typeof(Button)).GetComponent<StoreUIComponent>();
            item.prefabID = id;
            item.inAPPID = product;
            item.animator = item.GetComponent<Animator>();
            item.priceLabel = Label("Price", item.transform);
            item.amountLabel = Label("Amount", item.transform);
            // buddytype and buddycolor are both 1 on every item.
            item.buddytype = item.buddycolor = 1;
            // Only items with a product id, the three pearl packs, get Free and Paid labels.
            if (product != "")
            {
                item.freeamountLabel = Label("Free", item.transform);
                item.paidamountLabel = Label("Paid", item.transform);
            }
        }

        // The daily promotion and the Seeds box of pearls, in the pearl store.
        StorePromotion promotion = Make("Promotion", In("PearlStore"), typeof(StorePromotion), typeof(Animator), typeof(Button)).GetComponent<StorePromotion>();
        // Four hidden promotion variants: energy, pearls, magic wand and gold.
        promotion.promoEnergy = Hidden("PromoEnergy", promotion.transform);
        promotion.promoPearls = Hidden("PromoPearls", promotion.transform);
        promotion.promoMagicWand = Hidden("PromoMagicWand", promotion.transform);
        promotion.promoGold = Hidden("PromoGold", promotion.transform);
        promotion.offerPriceLabel = Label("Price", promotion.transform);
        promotion.offerDescription = Label("Description", promotion.transform);
        promotion.offerTimer = Label("Timer", promotion.transform);
        promotion.freeAmount = Label("Free", promotion.transform);
        promotion.promoanim = promotion.GetComponent<Animator>();
        promotion.promobtn = promotion.GetComponent<Button>();
        // Four named sprites, promotion 1 to promotion 4.
        promotion.spritesfree = Enumerable.Range(1, 4).Select(i => new Sprite { name = "promotion " + i }).ToArray();
        // The Seeds entry carries SeedsLordaria beside its store component, with its own prefab
        // and product ids.
        StoreUIComponent seeds = Make("Seeds", In("PearlStore"), typeof(SeedsLordaria), typeof(StoreUIComponent), typeof(Animator), typeof(Button)).GetComponent<StoreUIComponent>();
        seeds.prefabID = "promopearl";
        seeds.inAPPID = "box-of-pearls";
        seeds.animator = seeds.GetComponent<Animator>();
        seeds.priceLabel = Label("Price", seeds.transform);
        // A separate Seeds object sits at the root.
        Make("SeedsMessage", null, typeof(Seeds));
        return shop;
    }

    /// <summary>A tank of the cave: its labels, its fill and its Animator; a tap takes its prize.</summary>
    static Tanks Tank(string name, Transform parent, Action<Tanks> kind)
    {
        Tanks tank = Make(name, parent, typeof(Tanks), typeof(Animator), typeof(Button)).GetComponent<Tanks>();
        kind(tank);
        tank.tankAnim = tank.GetComponent<Animator>();
        tank.tankTotalLabel = Label("Total", tank.transform);
        tank.tankValueLabel = Label("Value", tank.transform);
        tank.tankSlider = Make("Fill", tank.transform, typeof(Slider)).GetComponent<Slider>();
        return tank;
    }

    /// <summary>The parts of a buddy's entry: its picture, its evolution timer and its Animator.</summary>
    static Buddies BuddyEntry(GameObject entry)
    {
        // The entry must already carry Buddies and an Animator; only the picture and a hidden
        // Timer slider are created here.
        Buddies buddy = entry.GetComponent<Buddies>();
        buddy.charimage = Picture("Image", entry.transform);
        buddy.buddytimerslider = Hidden("Timer", entry.transform, typeof(Slider)).GetComponent<Slider>();
        buddy.buddyanim = entry.GetComponent<Animator>();
        return buddy;
    }

    static GradientImage Picture(string name, Transform parent) { return Make(name, parent, typeof(GradientImage)).GetComponent<GradientImage>(); }

    /// <summary>A level button of the map: the level's world, number and path letter, its table values, its label and stars.</summary>
    static Button Level(Transform map, string name, WorldLevels world, int number, string letter, bool boss, LordariaLevels_mundo1_adjacencysRow path)
    {
        GameObject go = Make(name, map, typeof(Button), typeof(Animator), typeof(LevelComponent));
        Animator animator = go.GetComponent<Animator>();
        // One second into openanim, ResetOpenState is called; one second into cooldown,
        // CheckCooldown.
        animator.AddEvent("openanim", 1f, "ResetOpenState");
        animator.AddEvent("cooldown", 1f, "CheckCooldown");
        LevelComponent level = go.GetComponent<LevelComponent>();
        level.world = world;
        level.levelnum = number;
        // Main levels pass an empty letter, so letterPath and neighbors stay empty for them.
        level.letterPath = level.neighbors = letter;
        level.isBoss = boss;
        level.bossnum = boss ? 1 : 0;
        // A main level has no row, so it is never a cooldown or chest level; a side level is
        // either one when its row's field is not empty.
        level.isCooldown = path != null && path._cooldown != "";
        level.isChestPrize = path != null && path._prize != "";
        // Each button gets a Label and a hidden Path object with its own Number label.
        level.levellabel = Label("Label", go.transform);
        level.adjcObject = Hidden("Path", go.transform);
        level.adjlevellabel = Label("Number", level.adjcObject.transform);
        level.block = Make("Block", go.transform, typeof(Image));
        level.block.GetComponent<Image>().enabled = false;
        level.Stars = new GameObject[5];
        // Five star objects, Star1 to Star5, created active.
        for (int i = 0; i < 5; i++) level.Stars[i] = Make("Star" + (i + 1), go.transform);
        return go.GetComponent<Button>();
    }

    static SoundComponent Toggle(string category, Transform options)
    {
        SoundComponent toggle = Make(category, options, typeof(Button), typeof(Animator), typeof(SoundComponent)).GetComponent<SoundComponent>();
        // The category is the object's name: Music, SFX or Voices from the options.
        toggle.soundcategory = category;
        toggle.soundanim = toggle.GetComponent<Animator>();
        return toggle;
    }
}
