// Stand-in for NGUI's widgets, not NGUI: they hold what the scripts set and draw nothing.
using UnityEngine;

/// <summary>
/// A text label.
/// </summary>
public class UILabel : MonoBehaviour {
	public string text;
}

/// <summary>
/// A picture; only its colour is kept.
/// </summary>
public class UISprite : MonoBehaviour {
	public Color color;
}

/// <summary>
/// A bar filled from 0 to 1.
/// </summary>
public class UISlider : MonoBehaviour {
	public float value;
}
