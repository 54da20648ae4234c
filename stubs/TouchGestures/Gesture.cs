// Stand-in for the touch-gesture library (Gesture, DragInfo, SwipeInfo), which can't be had: the
// events the game listens to. The start raises a short tap and a swipe at screen points (its tap X,Y and swipe commands).
using UnityEngine;

public class DragInfo {
	public Vector2 delta;
}

public class SwipeInfo {
	public Vector2 startPoint;
	public Vector2 endPoint;
}

public class Gesture {
	public delegate void DraggingHandler(DragInfo dragInfo);
	public delegate void SwipingHandler(SwipeInfo swipeInfo);
	public delegate void ShortTapHandler(Vector2 pos);

	public static event DraggingHandler onDraggingE;
	public static event DraggingHandler onDraggingEndE;
	public static event SwipingHandler onSwipingE;
	public static event ShortTapHandler onShortTapE;

	public static void ShortTap(Vector2 pos) {
		if (onShortTapE != null) onShortTapE(pos);
	}
	public static void Swipe(Vector2 startPoint, Vector2 endPoint) {
		if (onSwipingE != null) onSwipingE(new SwipeInfo { startPoint = startPoint, endPoint = endPoint });
	}
}
