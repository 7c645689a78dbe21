/*
 * Toast screen positions, numbered Top 0, Bottom 1 and Center 2.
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
