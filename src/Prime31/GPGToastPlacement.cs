/*
 * Toast placements numbered 0 to 2, so the default placement is Top.
 */
namespace Prime31
{
	public enum GPGToastPlacement
	{
		Top,
		Bottom,
		Center
	}
}
