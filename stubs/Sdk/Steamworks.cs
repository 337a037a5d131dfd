// Stand-in for the Steamworks.NET SDK (Steamworks.CallResult<T>, LeaderboardFindResult_t, LeaderboardScoresDownloaded_t, SteamLeaderboard_t): the types the game's leaderboard script holds; no Steam client is here.
namespace Steamworks
{
    /// <summary>
    /// No Set or callback, unlike Steamworks.NET's CallResult&lt;T&gt;.
    /// </summary>
    public class CallResult<T>
    {
    }

    public struct LeaderboardFindResult_t
    {
    }

    public struct LeaderboardScoresDownloaded_t
    {
    }

    public struct SteamLeaderboard_t
    {
    }
}
