// Stand-in for the Vungle ads SDK, with no ad network: playAd plays one ad for the seconds its caller gives.
using System;

public class AdFinishedEventArgs
{
    public bool IsCompletedView;
    public double TimeWatched, TotalDuration;
}

public static class Vungle
{
    public static event Action onAdStartedEvent;
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<bool> adPlayableEvent;

    public static void init(string appId, string iosAppId, string windowsAppId) => adPlayableEvent?.Invoke(true);

    public static void playAd(double watched, double length)
    {
        onAdStartedEvent?.Invoke();
        onAdFinishedEvent?.Invoke(new AdFinishedEventArgs { IsCompletedView = watched >= length, TimeWatched = watched, TotalDuration = length });
    }
}
