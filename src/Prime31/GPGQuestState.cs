/*
 * Quest states numbered 0 to 5 in declared order; default is Upcoming.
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
