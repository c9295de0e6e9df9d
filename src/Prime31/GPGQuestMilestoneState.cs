/*
 * Milestone progress states numbered 0 to 2, so the default is NotCompleted.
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
