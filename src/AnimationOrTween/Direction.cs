/*
 * Signed tween direction, with Toggle as the zero value between Reverse and Forward.
 */
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
