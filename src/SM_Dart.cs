/*
 * Flies the object in a straight line to m_Dest at m_Speed units per second, then destroys it
 * m_DestroyDelay seconds after it arrives.
 */
using UnityEngine;

public class SM_Dart : MonoBehaviour
{
    public Vector3 m_Dest;
    public float m_Speed;
    public float m_DestroyDelay = 0.0f;
    float m_TotalTime;
    float m_TimeCount;
    float m_Distance;
    // Use this for initialization
    void Start()
    {
        m_Distance = Vector3.Distance(gameObject.transform.position, m_Dest);
        // Sets the flight time: 10 units at speed 5 gives 2 seconds. LookAt then aims local
        // forward at the target, so Translate along z heads toward it.
        m_TotalTime = m_Distance / m_Speed;

        gameObject.transform.LookAt(m_Dest);

    }

    // Update is called once per frame
    void Update()
    {
        if(m_TimeCount < m_TotalTime)
        {
            m_TimeCount += Time.deltaTime;
            if(m_TimeCount > m_TotalTime)
            {
                gameObject.transform.position = m_Dest;
                GameObject.Destroy(gameObject, m_DestroyDelay);
            }
            else
            {
                gameObject.transform.Translate(new Vector3(0,0,m_Speed) * Time.deltaTime);
            }
        }
    }
}
