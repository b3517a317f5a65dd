/*
 * Spins the object every frame by the per-axis speeds, in degrees per second. With bNeedHold set,
 * it rotates for rotationTime seconds, then stands still for HoldTime seconds, and repeats.
 */
using UnityEngine;

public class RotateThis : MonoBehaviour
{
    public float rotationSpeedX = 90.0f;
    public float rotationSpeedY;
    public float rotationSpeedZ;
    public bool bNeedHold;

    private Vector3 rotationVector;

    public float rotationTime;
    public float HoldTime;

    float m_delta = 0.0f;
    bool m_bRotate = true;

    // Use this for initialization
    void Start()
    {
        rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
    }

    // Update is called once per frame
    void Update()
    {
        if (bNeedHold)
        {
            m_delta += Time.deltaTime;
            if (m_bRotate)
            {
                if (m_delta < rotationTime)
                {
                    // The vector is rebuilt from the speed fields every frame, so changes made at
                    // runtime take effect at once.
                    transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
                }
                else
                {
                    // The frame that reaches rotationTime does not rotate, and the timer restarts
                    // from zero for the hold phase.
                    m_bRotate = false;
                    m_delta = 0;
                }
            }
            else
            {
                if (m_delta > HoldTime)
                {
                    m_delta = 0;
                    m_bRotate = true;
                }
            }
        }
        else
        {
            transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
        }

    }
}
