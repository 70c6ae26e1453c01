// Stand-in for FingerGestures, an input plug-in: the gestures that the scripts receive as the
// messages OnTap and OnSwipe. Pogon (UnityEngine/Pogon.cs) makes and sends them.
using UnityEngine;

public class FingerGestures
{
	public enum SwipeDirection
	{
		Right,
		Left,
		Up,
		Down
	}
}

public class TapGesture
{
	/// <summary>
	/// Screen pixels, from the bottom left.
	/// </summary>
	public Vector2 Position;

	/// <summary>
	/// The 3D object under the finger, or null.
	/// </summary>
	public GameObject Selection;
}

public class SwipeGesture
{
	public FingerGestures.SwipeDirection Direction;
}
