// Stand-in for the Seeds in-app message SDK: prints what was asked; a requested message loads, a shown one is seen and dismissed.
using System;
using System.Collections.Generic;

public class Seeds
{
    public static readonly Seeds Instance = new Seeds();
    readonly HashSet<string> loaded = new HashSet<string>();

    public event Action<string> OnInAppMessageClicked;
    public event Action<string> OnInAppMessageDismissed;
    public event Action<string> OnInAppMessageLoadSucceeded;
    public event Action<string> OnInAppMessageShownSuccessfully;
    public event Action<string> OnInAppMessageShownInsuccessfully;
    public event Action<string> OnNoInAppMessageFound;

    public bool IsInAppMessageLoaded(string messageId) { return loaded.Contains(messageId); }

    public void RequestInAppMessage(string messageId, string manualPrice)
    {
        Console.WriteLine("Seeds request " + messageId + " " + manualPrice);
        loaded.Add(messageId);
        OnInAppMessageLoadSucceeded?.Invoke(messageId);
    }

    public void ShowInAppMessage(string messageId)
    {
        Console.WriteLine("Seeds show " + messageId);
        loaded.Remove(messageId);
        OnInAppMessageShownSuccessfully?.Invoke(messageId);
        OnInAppMessageDismissed?.Invoke(messageId);
    }
}
