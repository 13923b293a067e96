// Stand-in for the AppsFlyer attribution SDK: prints each call on one line.
using System;

public static class AppsFlyer
{
    public static void setAppsFlyerKey(string key) { Console.WriteLine("AppsFlyer key " + key); }
    public static void setIsDebug(bool debug) { Console.WriteLine("AppsFlyer debug " + debug); }
}
