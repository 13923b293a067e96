// Stand-in for the iTween tweening library: RotateTo and ScaleTo move the named axes to their target over "time" seconds.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    bool rotate;
    Vector3 from, to;
    float duration, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, false); }

    static void Launch(GameObject target, Hashtable args, bool rotate)
    {
        foreach (iTween running in target.GetComponents<iTween>())
            if (running.rotate == rotate) Destroy(running);
        iTween tween = target.AddComponent<iTween>();
        tween.rotate = rotate;
        tween.duration = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.from = rotate ? target.transform.eulerAngles : target.transform.localScale;
        tween.to = tween.from;
        if (args.ContainsKey("x")) tween.to.x = System.Convert.ToSingle(args["x"]);
        if (args.ContainsKey("y")) tween.to.y = System.Convert.ToSingle(args["y"]);
        if (args.ContainsKey("z")) tween.to.z = System.Convert.ToSingle(args["z"]);
        if (rotate)
        {
            tween.to.x = tween.from.x + Mathf.DeltaAngle(tween.from.x, tween.to.x);
            tween.to.y = tween.from.y + Mathf.DeltaAngle(tween.from.y, tween.to.y);
            tween.to.z = tween.from.z + Mathf.DeltaAngle(tween.from.z, tween.to.z);
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        // Moves linearly whatever easetype is given, whereas iTween's default ease is easeOutExpo,
        // and keys such as delay are ignored.
        Vector3 value = Vector3.Lerp(from, to, duration <= 0f ? 1f : elapsed / duration);
        if (rotate) transform.eulerAngles = value; else transform.localScale = value;
        if (elapsed >= duration) Destroy(this);
    }
}
