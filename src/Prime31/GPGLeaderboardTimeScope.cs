/*
 * Names leaderboard time windows valued -1 to 3; default 0 matches no member.
 */
namespace Prime31
{
	public enum GPGLeaderboardTimeScope
	{
		Unknown = -1,
		Today = 1,
		ThisWeek = 2,
		AllTime = 3
	}
}
