/*
 * Snapshot conflict policies valued 2 and 3; default 0 matches neither member.
 */
namespace Prime31
{
	public enum GPGSnapshotConflictPolicy
	{
		LastKnownGood = 2,
		MostRecentlyModified = 3
	}
}
