/// <summary>
/// Per-user turn-based match states, numbered Invited 0 through MatchCompleted 3.
/// </summary>
public enum GPGTurnBasedUserMatchStatus
{
	Invited,
	AwaitingTurn,
	YourTurn,
	MatchCompleted
}
