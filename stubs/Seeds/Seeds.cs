// Stand-in for the Seeds in-app message SDK, the object a scene holds, kept across scenes as the SDK's one instance: prints what
// was asked; a requested message loads a frame later, and a shown one stays until the player clicks it (Click).
using System;
using System.Collections.Generic;
using UnityEngine;

public class Seeds : MonoBehaviour
{
    public static Seeds Instance;
    readonly HashSet<string> loaded = new HashSet<string>();
    string shown;

    public event Action<string> OnInAppMessageClicked;
    public event Action<string> OnInAppMessageDismissed;
    public event Action<string> OnInAppMessageLoadSucceeded;
    public event Action<string> OnInAppMessageShownSuccessfully;
    public event Action<string> OnInAppMessageShownInsuccessfully;
    public event Action<string> OnNoInAppMessageFound;

    void Awake()
    {
        if (Instance != null && Instance != this) { Destroy(gameObject); return; }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public bool IsInAppMessageLoaded(string messageId) { return loaded.Contains(messageId); }

    public void RequestInAppMessage(string messageId, string manualPrice)
    {
        Console.WriteLine("Seeds request " + messageId + " " + manualPrice);
        StartCoroutine(Load(messageId));
    }

    // The message arrives from the network a frame later.
    System.Collections.IEnumerator Load(string messageId)
    {
        yield return null;
        loaded.Add(messageId);
        OnInAppMessageLoadSucceeded?.Invoke(messageId);
    }

    public void ShowInAppMessage(string messageId)
    {
        Console.WriteLine("Seeds show " + messageId);
        loaded.Remove(messageId);
        shown = messageId;
        OnInAppMessageShownSuccessfully?.Invoke(messageId);
    }

    /// <summary>The player clicks the shown message.</summary>
    public void Click()
    {
        if (shown == null) return;
        string messageId = shown;
        shown = null;
        OnInAppMessageClicked?.Invoke(messageId);
    }
}
