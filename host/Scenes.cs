// One builder per scene: creates the objects and components that the scene's code finds or is given.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        { "CG_Cena", CG_Cena },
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
}
