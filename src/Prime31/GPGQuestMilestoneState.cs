/*
 * Milestone progress states, numbered NotCompleted 0, CompletedNotClaimed 1 and Claimed 2.
 */
namespace Prime31
{
	public enum GPGQuestMilestoneState
	{
		NotCompleted,
		CompletedNotClaimed,
		Claimed
	}
}
