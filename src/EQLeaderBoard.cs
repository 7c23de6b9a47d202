/// <summary>
/// Groups three compile-time string constants naming top-speedster leaderboards by difficulty; as
/// consts, their values are copied into referencing code when it is compiled.
/// </summary>
public static class EQLeaderBoard
{
    public const string leaderboard_top_speedsters__hard_level = "YOUR_HARD_LEVEL_LEADERBOARD_ID";
    public const string leaderboard_top_speedsters__easy_level = "YOUR_EASY_LEVEL_LEADERBOARD_ID";
    public const string leaderboard_top_speedsters__medium_level = "YOUR_MEDIUM_LEVEL_LEADERBOARD_ID";
}
