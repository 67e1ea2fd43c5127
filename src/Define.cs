/// <summary>
/// Holds two fixed table name strings, Ranking and RankingChallenger.
/// </summary>
public static class Define
{
    public static string RANKING_TABLE = "Ranking";
    public static string RANKING_CHALLENGER_TABLE = "RankingChallenger";
}
