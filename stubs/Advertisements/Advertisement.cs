// Stand-in for the Unity Ads service: it records the game, is ready once initialized, and logs each ad it shows.
namespace UnityEngine.Advertisements;

public static class Advertisement
{
    static string jogo;

    public static void Initialize(string gameId, bool testMode) => jogo = gameId;

    public static bool IsReady() => jogo != null;

    public static void Show() => Debug.Log("Ad shown for game " + jogo);
}
