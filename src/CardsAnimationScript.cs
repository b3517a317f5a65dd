/*
 * Places a set of card objects on a tilted circle around Center and rotates them, either
 * continuously or one slot at a time on a swipe. Setup lays the cards at fixed start angles and
 * stores them in _angleAnimation. Update then recomputes every card's position each frame from
 * those angles, the growing radius and the value StepTween returns. In stepped mode a left or
 * right swipe from FingerGestures starts a move that eases over TimeStepRotate seconds, commits
 * the new angles, reports the front card through m_onSelectChange, plays the energy effect and
 * waits for the next swipe. Paused stops Update entirely.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class CardsAnimationScript : MonoBehaviour
{
    /// <summary>
    /// Final circle radius. With StartAnimation set, cards start at 0.1 and move out to it;
    /// otherwise they sit on it from the first frame.
    /// </summary>
    public float R = 1.0f;
    public float YOffset = 1.2f;
    /// <summary>
    /// Degrees of tilt about X, applied after the Z rotation that places a card on the circle. At
    /// 60, the card at 270 degrees sits 0.5R below and 0.87R toward -Z from the center.
    /// </summary>
    public float YDip = 60.0f;
    /// <summary>
    /// Seconds that one stepped move takes.
    /// </summary>
    public float TimeStepRotate = 0.9f;
    /// <summary>
    /// Above zero selects continuous spinning in degrees per frame; zero or less selects stepped
    /// moves driven by swipes.
    /// </summary>
    public float LinearSpeed = 0.1f;

    public enum AnimationMode
    {
        CARDS4,
        CARDS6
    }
    ;

    public AnimationMode mode;
    public GameObject[] cards;

    public delegate void onSelectChange(int CurIndex);

    /// <summary>
    /// Called with findFrontCard() each time a stepped move finishes.
    /// </summary>
    public onSelectChange m_onSelectChange = null;

    public bool        StartAnimation = false;
    public Transform   Center;
    public bool        Paused = false;

    /// <summary>
    /// Card count and slot spacing, set by Setup from mode: 4 cards and 90 degrees, or 6 cards and
    /// 60 degrees.
    /// </summary>
    private int MAX_CARDS;
    private float DELTA_ANGLE;
    /// <summary>
    /// Committed angle of each card in degrees; in stepped mode it only changes when a move
    /// completes.
    /// </summary>
    private float[] _angleAnimation;
    private Vector3 _center;
    private float _radius;
    private float _animationSpeed = 7.0f;
    
    private ParticleSystem _engeryStarEffect;
    private Transform[] _cardChildren;
    private float _timeElapsed = 0.0f;
    /// <summary>
    /// _waiting is true once a stepped move is done and no new swipe has come. _bMove is true from
    /// a swipe until the move completes, and it blocks further swipes meanwhile.
    /// </summary>
    private bool _waiting = false;
    private bool _bMove = false;
    private bool _dir = true; // true for right direction

    void Start()
    {
        Paused = false;
        ResetStatus();
        Setup();

        FingerGestures.OnFingerSwipe += OnFingerSwipe;

        GameObject effectObj = GameObject.Find("RaisingEnergy");
        if (effectObj != null)
        {
            _engeryStarEffect = effectObj.GetComponent<ParticleSystem>();
        }
    }

    /// <summary>
    /// Returns the index of the card whose committed angle is 270 degrees, the front slot. Only
    /// CARDS4 is searched, so CARDS6 gives -1, as does CARDS4 when no card sits at 270.
    /// </summary>
    public int findFrontCard()
    {
        if (mode == AnimationMode.CARDS4)
        {
            for (int i = 0; i < MAX_CARDS; i++)
            {
                if (Mathf.Approximately(_angleAnimation[i], 270.0f))
                    return i;
            }
        }

        return -1;
    }

    public void StopAtFront()
    {
        // Pauses Update and re-lays every card at its starting angle, which in CARDS4 puts card 3
        // at the 270-degree front slot.
        Paused = true;
        Setup();
    }

    #region MultiTouch Callback

    private void OnFingerSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
    {
        // Swipes are ignored while a move is in progress, and directions other than left and right
        // are ignored too. Right makes angles grow and left makes them shrink.
        if (_bMove)
            return;

        if (direction == FingerGestures.SwipeDirection.Left)
        {
            _bMove = true;
            _dir = false;
        }
        else if (direction == FingerGestures.SwipeDirection.Right)
        {
            _bMove = true;
            _dir = true;
        }
    }

    void OnEnable()
    {
        FingerGestures.OnFingerSwipe += OnFingerSwipe;
        // Each enable restarts the state, so the radius grows out again. Because _waiting starts
        // false, stepped mode makes one rightward move before it waits.
        ResetStatus();
    }
    void OnDisable()
    {
        FingerGestures.OnFingerSwipe -= OnFingerSwipe;
    }
    void OnDestroy()
    {
        FingerGestures.OnFingerSwipe -= OnFingerSwipe;
        m_onSelectChange = null;
    }
    
    #endregion

    void Update()
    {
        if (Paused)
            return;

        if (_waiting)
        {
            // A waiting carousel only wakes on a swipe. The frame that wakes it restarts the
            // timer, stops the effect and returns without moving any card.
            if (_bMove)
            {
                _waiting = false;
                _timeElapsed = 0.0f;

                if (_engeryStarEffect != null)
                {
                    _engeryStarEffect.Clear();
                    _engeryStarEffect.Stop();
                }
            }

            return;
        }

        _timeElapsed += Time.deltaTime;
        float st = StepTween();
        float angle = 0.0f;

        // The radius grows by 0.03 per frame, clamped to 0.1..R. From 0.01 the first frame gives
        // 0.1, then 0.13, 0.16 and so on, reaching R = 1.0 thirty frames later. It is only used
        // while StartAnimation is set.
        _radius = Mathf.Clamp(_radius + 0.03f, 0.1f, R);

        Quaternion vRot;
        Vector3 vPos = new Vector3(_radius, 0, 0);
        if (!StartAnimation)
            vPos.x = R;

        // move cards
        for (int i = 0; i < MAX_CARDS; i++)
        {
            if (LinearSpeed <= 0.0f)
            {
                // The offset is eased from the committed angle and only written back when st
                // reaches 1, so each frame starts from the same base. In CARDS4, moving right from
                // 180 with st 0.5 gives 225, and the end of the move gives 270.
                angle = _angleAnimation[i] + ( _dir ? 1 : -1) * st * DELTA_ANGLE;

                angle = ClampAngle(angle, 0.0f, 360.0f);
                if (Mathf.Approximately(1.0f, st))
                {
                    _angleAnimation[i] = angle;
                }

                vRot = Quaternion.Euler(YDip, 0, angle);

            }
            else
            {
                // Continuous mode adds st degrees every frame directly to the stored angle, so its
                // speed depends on the frame rate.
                _angleAnimation[i] += st;
                _angleAnimation[i] = ClampAngle(_angleAnimation[i], 0.0f, 360.0f);

                vRot = Quaternion.Euler(YDip, 0, _angleAnimation[i]);
            }

            // Rotating the point (radius, 0, 0) first by the Z angle and then by the X tilt, and
            // offsetting it by _center, gives the card's world position.
            _cardChildren[i].position = vRot * vPos + _center;
        }

        if (LinearSpeed <= 0.0f)
        {
            // At the end of a move the carousel waits, accepts swipes again, reports the front
            // card and plays the effect.
            if (Mathf.Approximately(1.0f, st))
            {
                _waiting = true;
                _bMove = false;
                if (m_onSelectChange != null)
                    m_onSelectChange(findFrontCard());

                if (_engeryStarEffect != null)
                {
                    _engeryStarEffect.Emit(10);
                    _engeryStarEffect.Play();
                }
            }
            else
            {
                _waiting = false;
            }
        }
    }

    private void Setup()
    {
        float[] anglePos;

        if (mode == AnimationMode.CARDS4)
        {
            MAX_CARDS   = 4;
            anglePos    = new float[]{ 0.0f,   90.0f,  180.0f, 270.0f };
        }
        else
        {
            MAX_CARDS	= 6;
            anglePos    = new float[]{ 30.0f,  90.0f,  150.0f, 210.0f, 270.0f,  330.0f }; 
        }
        DELTA_ANGLE = 360.0f / MAX_CARDS;

        _angleAnimation = new float[MAX_CARDS];
        _cardChildren   = new Transform[MAX_CARDS];
        // The center is Center's position lifted by YOffset. It is captured here, so later moves
        // of Center are not followed until Setup runs again.
        _center = new Vector3(Center.position.x, YOffset + Center.position.y, Center.position.z);

        Transform c = null;
        Quaternion rot;
        Vector3 pos = new Vector3(_radius, 0, 0);
        if (!StartAnimation)
            pos.x = R; 

        for (int i = 0; i < MAX_CARDS; i++)
        {
            // cards must hold at least MAX_CARDS entries, which is 4 or 6 depending on mode.
            _cardChildren[i] = cards[i].transform;
            c = _cardChildren[i];
            if (c == null)
                continue;

            _angleAnimation[i] = anglePos[i];
            rot = Quaternion.Euler(YDip, 0, anglePos[i]);
            c.position = rot * pos + _center;
        }
    }

    private void ResetStatus() 
    {
        _timeElapsed = 0.0f;
        _waiting = false;
        _bMove = false;
        _dir = true;  
        _radius = 0.01f;

        // Continuous spin with StartAnimation begins again from 7 degrees a frame.
        _animationSpeed = 7.0f;
    }

    private float StepTween()
    {
        if (LinearSpeed > 0.0f)
        {
            if (StartAnimation) 
            {
                 // With StartAnimation, the spin starts at 7 degrees a frame and loses 0.09 each
                 // frame down to LinearSpeed. At a LinearSpeed of 0.1 that takes about 77 frames.
                 _animationSpeed = Mathf.Clamp(_animationSpeed - 0.09f, LinearSpeed, 7.0f);
                return _animationSpeed;
            }

            return LinearSpeed;
        }

        // Sine ease-out over TimeStepRotate. With 0.9 seconds, at 0.45 s t is 0.5 and st is sin
        // 45°, about 0.71, so a 90-degree step has covered about 64 degrees. Once the elapsed time
        // passes TimeStepRotate, t stays at 1 and so does st.
        float t = Mathf.Min(_timeElapsed / TimeStepRotate, 1.0f);
        return Mathf.Sin(t * 90.0f * Mathf.Deg2Rad);
    }

    private IEnumerator WaitingNextLoop()
    {
        _waiting = true;

        yield return new WaitForSeconds(2.0f);

        _waiting = false;
        _timeElapsed = 0.0f;
    }

    /// <summary>
    /// Wraps the angle once and then clamps it to 0..360: -90 becomes 270, 450 becomes 90, and 360
    /// stays 360.
    /// </summary>
    private float ClampAngle(float angle, float min, float max)
    {
            if (angle < 0)
                angle += 360;
            if (angle > 360)
                angle -= 360;

            return Mathf.Clamp(angle, min, max);
    }

}
