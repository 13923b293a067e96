// Stand-in for the local notification plugin: prints each scheduled push on one line.
using System;
using UnityEngine;

public static class LocalNotification
{
    public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor)
    {
        Console.WriteLine("Push " + id + " in " + delay + " s: " + title + ": " + message);
    }
}
