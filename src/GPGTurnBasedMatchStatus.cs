/// <summary>
/// Turn-based match lifecycle states, numbered AutoMatching 0 through Deleted 5.
/// </summary>
public enum GPGTurnBasedMatchStatus
{
	AutoMatching,
	Active,
	Complete,
	Canceled,
	Expired,
	Deleted
}
