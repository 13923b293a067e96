// The game's start: builds the first scene, then runs fixed frames and the typed commands read from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main builds the first scene and prints its name, then runs one command per line until input ends
/// or the game is quitting, and finally sends the quit message and saves preferences.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        Console.WriteLine("scene " + Engine.activeScene);
        string line;
        // The quitting flag is tested before reading, so after a quit command the loop ends
        // without waiting for another line.
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            try { Commands.Run(line); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
        Commands.Quit();
    }
}

public static class Commands
{
    /// <summary>Runs one typed command; returns false for an unknown one.</summary>
    public static bool Run(string line)
    {
        List<string> words = Split(line);
        if (words.Count == 0) return true;
        string arg = words.Count > 1 ? words[1] : null;
        // Commands that act on the game run one Frame afterwards so their effects are there before
        // the next line; show, state, where, prefs and scene only read and advance no time.
        switch (words[0])
        {
            // Invariant culture, so "wait 0.5" means half a second whatever the machine's locale.
            case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "call": Call(words.Skip(1).ToList()); Frame(); break;
            case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true)); Frame(); break;
            case "press": Input.Pointer(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), true); Frame(); break;
            // Passing null instead of true or false moves the pointer without changing whether it
            // is held.
            case "move": Input.Pointer(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), null); Frame(); break;
            case "release": Input.Pointer(Input.mousePosition.x, Input.mousePosition.y, false); Frame(); break;
            case "show": Show(arg); break;
            case "state": State(arg); break;
            case "where": Where(); break;
            case "prefs": Prefs(arg); break;
            case "scene": Console.WriteLine("scene " + Engine.activeScene); break;
            case "pause": Message("OnApplicationPause", true); Frame(); break;
            case "resume": Message("OnApplicationPause", false); Frame(); break;
            // This only asks the application to quit; Main's loop then sees the flag and calls
            // Quit.
            case "quit": Application.Quit(); break;
            default:
                // An unknown word prints the usage line; Main does not look at the false this
                // returns.
                Console.WriteLine("commands: wait S | call [OBJECT[#N]] Type.Method [args] | key NAME | press X Y | move X Y | release | show [WORD] | state OBJECT | where | prefs [WORD] | scene | pause | resume | quit");
                return false;
        }
        return true;
    }

    public static void Wait(float seconds)
    {
        // Runs seconds over the frame time, rounded, and at least one frame, stopping early if the
        // game quits: with a frame time of 0.02, wait 1 runs 50 frames and wait 0.001 still runs
        // one. Math.Round sends midpoints to the even count.
        for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)) && !Application.isQuitting; i++) Frame();
    }

    static void Frame()
    {
        // The scene name is printed only when this frame changed scenes, so the output shows each
        // load once.
        string before = Engine.activeScene;
        Engine.Frame();
        if (Engine.activeScene != before) Console.WriteLine("scene " + Engine.activeScene);
    }

    public static void Quit()
    {
        Message("OnApplicationQuit", null);
        PlayerPrefs.Save();
    }

    static void Message(string method, object value)
    {
        foreach (GameObject go in Engine.SceneObjects())
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                // A null value selects a method with no parameters, any other value a
                // one-parameter method that receives it, so pause calls OnApplicationPause(true).
                MethodInfo m = Method(b.GetType(), method, value == null ? 0 : 1);
                // An exception inside one behaviour is logged by Invoke, so the message still
                // reaches the remaining behaviours.
                if (m != null) Invoke(b, m, value == null ? new object[0] : new[] { value });
            }
    }

    /// <summary>call [OBJECT] Type.Method [args]: what a button or an animation event does.</summary>
    static void Call(List<string> words)
    {
        // The first word names an object only when it has no dot: in "call Pause Type.Method" it
        // is Pause, in "call Type.Method" there is none.
        string objectName = words[0].Contains('.') ? null : words[0];
        if (objectName != null) words.RemoveAt(0);
        string[] target = words[0].Split('.');
        string[] args = words.Skip(1).ToArray();
        // SetActive looks the object up through Named, which includes inactive objects, so a
        // closed window can be opened; exactly one match is required and the first argument is
        // read as a bool.
        if (words[0] == "GameObject.SetActive")
        {
            // A button that Unity wires to GameObject.SetActive: opens or closes that window or popup.
            GameObject[] named = Named(objectName);
            if (named.Length != 1) throw new Exception((named.Length == 0 ? "no object " : "several objects ") + objectName);
            named[0].SetActive(bool.Parse(args[0]));
            return;
        }
        // OBJECT#N names the N-th of several objects of that name, in scene order.
        int hash = objectName?.LastIndexOf('#') ?? -1;
        // A '#' at index 0 is not read as a count. Example: "Level#2" gives the name Level and nth
        // 2; a name without '#' gives nth 1.
        int nth = hash > 0 ? int.Parse(objectName.Substring(hash + 1)) : 1;
        if (hash > 0) objectName = objectName.Substring(0, hash);
        // Components are matched by their type's short name; skipping nth - 1 of them leaves the
        // N-th match first in the list.
        var found = Engine.SceneObjects()
            .Where(go => objectName == null || Is(go, objectName))
            .SelectMany(go => go.GetComponents<Component>()).Where(c => c.GetType().Name == target[0]).Skip(nth - 1).ToList();
        if (found.Count == 0) throw new Exception("no active " + target[0] + (objectName == null ? "" : " on " + objectName));
        // Several matches are an error only when no object was named; with a name, the first
        // remaining match is used.
        if (found.Count > 1 && objectName == null)
            throw new Exception("several " + target[0] + ": " + string.Join(", ", found.Select(c => Path(c.gameObject))) + "; name one");
        Component component = found[0];
        Selectable button = component.GetComponent<Selectable>();
        // A component on an object whose Selectable is not interactable is refused, as a player
        // could not press it.
        if (button != null && !button.interactable) throw new Exception(Path(component.gameObject) + " is not interactable");
        // The method is chosen by name and argument count alone; each argument text is then
        // converted to the matching parameter type.
        MethodInfo m = Method(component.GetType(), target[1], args.Length) ?? throw new Exception("no method " + words[0] + " with " + args.Length + " arguments");
        ParameterInfo[] ps = m.GetParameters();
        object[] values = ps.Select((p, i) => Parse(args[i], p.ParameterType)).ToArray();
        object result = Invoke(component, m, values);
        // An IEnumerator result is started as a coroutine, which needs the component to be a
        // MonoBehaviour; other non-void results are printed, with nothing after "returned" when
        // Invoke caught an exception.
        if (result is IEnumerator routine) ((MonoBehaviour)component).StartCoroutine(routine);
        else if (m.ReturnType != typeof(void)) Console.WriteLine(target[1] + " returned " + result);
    }

    /// <summary>
    /// Searches each class's own methods, public and private, from the given type up through its
    /// bases, so a declaration in a derived class wins; null when none has that name and parameter
    /// count.
    /// </summary>
    static MethodInfo Method(Type type, string name, int args)
    {
        for (Type t = type; t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            if (m != null) return m;
        }
        return null;
    }

    static object Invoke(object target, MethodInfo m, object[] args)
    {
        // Only exceptions thrown inside the called method are unwrapped and logged, giving null;
        // argument mismatches are thrown by Invoke itself and reach Main's catch.
        try { return m.Invoke(target, args); }
        catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
    }

    /// <summary>
    /// Strings pass unchanged, enum names match without regard to case, bools use bool.Parse, and
    /// numbers use invariant culture, so "1.5" parses as a float anywhere.
    /// </summary>
    static object Parse(string text, Type type)
    {
        if (type == typeof(string)) return text;
        if (type.IsEnum) return Enum.Parse(type, text, true);
        if (type == typeof(bool)) return bool.Parse(text);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    public static string Path(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        return path;
    }

    /// <summary>show [WORD]: every active Text that shows something, by object path.</summary>
    static void Show(string word)
    {
        foreach (GameObject go in Engine.SceneObjects())
            foreach (Text text in go.GetComponents<Text>().Where(t => !string.IsNullOrEmpty(t.text)))
            {
                string line = Path(go) + ": " + text.text;
                if (word == null || line.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0) Console.WriteLine(line);
            }
    }

    static GameObject[] Named(string name)
    {
        return Engine.SceneObjects(true).Where(go => Is(go, name)).ToArray();
    }

    /// <summary>Whether the object goes by that name, or by that path or the end of its path.</summary>
    public static bool Is(GameObject go, string name)
    {
        string path = Path(go);
        // A name with a slash matches the end of the path: Pause/Stage matches HUD/Pause/Stage,
        // but use/Stage does not, as the match must begin at a slash.
        return go.name == name || path == name || path.EndsWith("/" + name);
    }

    /// <summary>state OBJECT: whether it is active, its buttons' interactable, and the parameters its Animator was given.</summary>
    static void State(string name)
    {
        GameObject[] named = Named(name);
        if (named.Length == 0) throw new Exception("no object " + name);
        foreach (GameObject go in named)
        {
            var parts = new List<string> { go.activeInHierarchy ? "active" : "inactive" };
            parts.AddRange(go.GetComponents<Selectable>().Select(b => b.GetType().Name + " interactable " + b.interactable));
            Animator animator = go.GetComponent<Animator>();
            if (animator != null) parts.Add("Animator " + string.Join(" ", animator.Parameters().Select(p => p.Key + "=" + p.Value)));
            Console.WriteLine(Path(go) + ": " + string.Join(", ", parts));
        }
    }

    /// <summary>
    /// where: the screen points of play. For each piece: where to press it, and its blocks in cells from the block that
    /// the pointer leads. For each cell of the tower's front face: what it holds, and where the pointer puts that block
    /// over it (the piece follows 120 pixels above the pointer). For the buttons a dragged piece can pass over: where
    /// they are. Cells are seen as they are now: during a drag the tower faces the camera and the camera is closer.
    /// </summary>
    static void Where()
    {
        Camera camera = Camera.main;
        Func<Vector3, string> screen = p => { Vector3 s = camera.WorldToScreenPoint(p); return Math.Round(s.x) + " " + Math.Round(s.y); };
        foreach (Piece piece in Engine.SceneObjects().Select(go => go.GetComponent<Piece>()).Where(p => p != null))
        {
            // Block offsets are divided by the piece's y scale over PieceScale: with a scale of
            // 1.42 and an unscaled parent the unit is 1, and a block laid out 1/1.42 above the
            // first reads as cell 0 1.
            float unit = Math.Abs(piece.transform.localScale.y) / Scenes.PieceScale;
            // Offsets are taken from the first block, which every shape in Scenes places at 0 0.
            Vector3 first = piece.pieces[0].transform.position;
            // Adding 0 turns a rounded -0 into 0, so no "-0" is printed.
            var blocks = piece.pieces.Select(b => (b.transform.position - first) / unit).Select(v => (Math.Round(v.x) + 0) + " " + (Math.Round(v.y) + 0));
            Console.WriteLine("piece " + Path(piece.gameObject) + ": press " + screen(piece.GetComponentInChildren<PieceGroup>().transform.position) + ", blocks " + string.Join(", ", blocks));
        }
        TowerConstruct tower = UnityEngine.Object.FindObjectOfType<TowerConstruct>();
        // The depth of a dragged piece: 5 in front of the first spawn place, which GamePlay sets
        // at z 1.5, giving z -3.5.
        float dragged = UnityEngine.Object.FindObjectOfType<PieceManager>().spawnpieces[0].position.z - 5f;
        // Only the active cells of the face that is in front now are listed.
        foreach (Slot slot in tower.transform.GetChild(tower.currentFace).GetComponentsInChildren<Slot>(false))
        {
            // A cell counts as holding a block while its Renderer is enabled; type numbers not
            // listed here print as block.
            bool held = slot.GetComponent<Renderer>().enabled;
            string what = !held ? "empty" : slot.type == 2 ? "thin" : slot.type == 4 ? "bomb " + slot.bombcooldown : slot.type == 11 ? "gold" : slot.type == 12 ? "pearl" : slot.type == 13 ? "energy" : slot.type == 14 ? "magic wand" : "block";
            // The cell's x and y are projected at the dragged depth, then 120 pixels are taken off
            // y to give the pointer's point.
            Vector3 at = camera.WorldToScreenPoint(new Vector3(slot.transform.position.x, slot.transform.position.y, dragged));
            Console.WriteLine("cell " + Path(slot.gameObject) + ": lane " + slot.lane + " column " + slot.column + " " + what + ", drop " + Math.Round(at.x) + " " + Math.Round(at.y - 120f));
        }
        // Buttons are found by collider tags beginning BTN_ and reported by the collider's parent,
        // the button object itself.
        foreach (BoxCollider box in Engine.SceneObjects().SelectMany(go => go.GetComponents<BoxCollider>()).Where(b => b.tag.StartsWith("BTN_")))
            Console.WriteLine("button " + Path(box.transform.parent.gameObject) + ": " + screen(box.transform.position));
    }

    static void Prefs(string word)
    {
        foreach (var pair in PlayerPrefs.All.OrderBy(p => p.Key))
            if (word == null || pair.Key.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0) Console.WriteLine(pair.Key + " = " + pair.Value);
    }

    static List<string> Split(string line)
    {
        var words = new List<string>();
        // A double-quoted run becomes one word without its quotes, any other run of non-spaces one
        // word: show "Day 1" gives show and Day 1.
        foreach (string part in System.Text.RegularExpressions.Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value))
            words.Add(part);
        return words;
    }
}
