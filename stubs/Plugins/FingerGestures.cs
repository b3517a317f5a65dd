// Stand-in for the FingerGestures plug-in: its swipe event, raised by a test's own call (no touch input here).
using UnityEngine;

public class FingerGestures
{
    public enum SwipeDirection { Right, Left }

    public delegate void SwipeEventHandler(int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity);

    public static SwipeEventHandler OnFingerSwipe;

    /// <summary>What the plug-in does when a finger swipes: calls every OnFingerSwipe handler.</summary>
    public static void RaiseSwipe(int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity)
    {
        if (OnFingerSwipe != null)
            OnFingerSwipe(fingerIndex, startPos, direction, velocity);
    }
}
