/// <summary>
/// Participant states; Unknown is pinned at -1, so NotInvited becomes 0 and Unresponsive 6.
/// </summary>
public enum GPGTurnBasedParticipantStatus
{
	Unknown = -1,
	NotInvited,
	Invited,
	Joined,
	Declined,
	Left,
	Finished,
	Unresponsive
}
