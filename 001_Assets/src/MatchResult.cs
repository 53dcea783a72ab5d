/// <summary>
/// Immutable record of one finished match: whether the local player won, both player names, the
/// number of turns and the duration in seconds.
/// </summary>
public class MatchResult
{
    public readonly bool Win;
    public readonly string MyName;
    public readonly string OpponentName;
    public readonly int TurnCount;
    public readonly int TimeSeconds;

    public MatchResult(bool win, string myName, string opponentName, int turnCount, int timeSeconds)
    {
        Win = win;
        MyName = myName;
        OpponentName = opponentName;
        TurnCount = turnCount;
        TimeSeconds = timeSeconds;
    }
}
