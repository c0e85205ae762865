namespace AnimationOrTween
{
	/// <summary>
	/// What will trigger the animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Play the tween when the collider gets clicked on.
		/// </summary>

		OnClick,

		/// <summary>
		/// Play the tween when the collider gets hovered.
		/// </summary>

		OnHover,

		/// <summary>
		/// Play the tween when the collider gets pressed.
		/// </summary>

		OnPress,

		/// <summary>
		/// Play the tween when the hover becomes 'true'.
		/// </summary>

		OnHoverTrue,

		/// <summary>
		/// Play the tween when the hover becomes 'false'.
		/// </summary>

		OnHoverFalse,

		/// <summary>
		/// Play the tween when the press becomes 'true'.
		/// </summary>

		OnPressTrue,

		/// <summary>
		/// Play the tween when the press becomes 'false'.
		/// </summary>

		OnPressFalse,

		/// <summary>
		/// Play the animation when the UIToggle is active.
		/// </summary>

		OnActivate,

		/// <summary>
		/// Play the animation when the UIToggle becomes active.
		/// </summary>

		OnActivateTrue,

		/// <summary>
		/// Play the animation when the UIToggle becomes inactive.
		/// </summary>

		OnActivateFalse,

		/// <summary>
		/// Play the tween when you double-click on the collider.
		/// </summary>

		OnDoubleClick,

		/// <summary>
		/// Play the tween when you Select on the collider.
		/// </summary>

		OnSelect,

		/// <summary>
		/// Play the tween when you Select on the collider.
		/// </summary>

		OnSelectTrue,

		/// <summary>
		/// Play the tween when you Select on the collider.
		/// </summary>

		OnSelectFalse,
	}
}
