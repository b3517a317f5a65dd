/*
 * Spins the object around its local up axis. It turns by a fixed m_Step every frame until the
 * first swipe. After that, each left or right swipe sets a starting speed and an opposite
 * acceleration, so the spin slows to a stop.
 */
using UnityEngine;

public class RotateCity : MonoBehaviour
{
    public float m_Step = 0.001f;
    public bool m_bAutoRotate = true;

    private float _rotateAcc;
    private float _rotateSpeed;


    void OnEnable()
    {
        FingerGestures.OnFingerSwipe += OnFingerSwipe;
    }
    void OnDisable()
    {
        _rotateSpeed = 0.0f;
        FingerGestures.OnFingerSwipe -= OnFingerSwipe;
    }
    void OnDestroy()
    {
        FingerGestures.OnFingerSwipe -= OnFingerSwipe;
    }
    // Update is called once per frame
    void Update()
    {
        if (m_bAutoRotate)
        {
            transform.RotateAroundLocal(Vector3.up, m_Step);
        }
        else
        {
            float deltaT = Time.deltaTime;
            float newSpeed = _rotateSpeed + deltaT * _rotateAcc;
            // Speed is clamped to zero when it would change sign or is already zero, so the spin
            // stops instead of reversing and stays stopped until the next swipe. Example: a left
            // swipe at velocity 1000 sets speed 3 and acceleration -5, which stops it after 0.6
            // seconds.
            if (newSpeed * _rotateSpeed <= 0.0f)
            {
                newSpeed = 0f;
            }
            // The turn for this frame uses the average of the old and new speed.
            transform.RotateAroundLocal(Vector3.up, (_rotateSpeed + newSpeed) * 0.5f * deltaT);
            _rotateSpeed = newSpeed;
        }
    }


    void OnFingerSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
    {
        m_bAutoRotate = false;
        // A swipe in any other direction only switches auto rotation off.
        if (direction == FingerGestures.SwipeDirection.Left)
        {
            _rotateAcc = -5.0f;
            _rotateSpeed = 2.0f + velocity * 0.001f;
        }
        else if (direction == FingerGestures.SwipeDirection.Right)
        {
            _rotateAcc = 5.0f;
            _rotateSpeed = -2.0f - velocity * 0.001f;
        }
    }
}
