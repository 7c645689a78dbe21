/*
 * Quest lifecycle states, numbered from zero, Upcoming 0 through Failed 5.
 */
namespace Prime31
{
	public enum GPGQuestState
	{
		Upcoming,
		Open,
		Accepted,
		Completed,
		Expired,
		Failed
	}
}
