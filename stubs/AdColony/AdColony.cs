// Stand-in for the AdColony rewarded-video plug-in (no such service here): a configured zone always has a
// video ready; showing one prints that it plays and calls the start and finish callbacks.
using System;
using System.Collections.Generic;

public static class AdColony
{
    private static List<string> zones = new List<string>();

    public static Action OnVideoStarted;
    public static Action<bool> OnVideoFinished;

    public static void Configure(string version, string app_id, string[] zone_ids)
    {
        zones = new List<string>(zone_ids);
    }

    public static bool IsVideoAvailable(string zone_id)
    {
        return zones.Contains(zone_id);
    }

    public static void ShowVideoAd(string zone_id)
    {
        Console.WriteLine("ad: rewarded video plays (zone " + zone_id + ")");
        if (OnVideoStarted != null) OnVideoStarted();
        if (OnVideoFinished != null) OnVideoFinished(true);
    }
}
