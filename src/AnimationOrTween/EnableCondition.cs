/*
 * Three options, keyed 0 to 2, for how playing treats a disabled object.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
