/*
 * Spawns one copy of the prefab at this object's position and rotation after the delay, then
 * destroys it once it has lived the set time. After that the emitter stays idle until OnEnable
 * resets the timer. Disabling or destroying the emitter also removes any live copy.
 */
using UnityEngine;

public class GameObjectEmitter : MonoBehaviour {

 // 预制件。用于实例化，产生子物体。
    public GameObject m_PrefabObject;
    // 延迟多少秒之后产生子物体。
    public float m_DelaySecond;
    // 当前脚本产生子物体之后，子物体的存活时间。
    // 注意值的时间是相对于 Delay 时间之后，而不是本脚本存活开始。
    public float m_LiftSecond;

    private float m_Delta = 0.0f;
    private GameObject m_Instance;
    private bool m_bOver = false;

    void OnEnable() 
    {
        m_bOver = false;
        m_Delta = 0;
    }

    void OnDisable() 
    {
        if (m_Instance != null) 
        {
            GameObject.Destroy(m_Instance);
            m_Instance = null;
        }
    }

    void Update() 
    {
        if (m_bOver)
        {
            return;
        }

        m_Delta += Time.deltaTime;
        // The null check on m_Instance limits it to one copy at a time.
        if (m_Delta > m_DelaySecond && m_PrefabObject != null && m_Instance == null) 
        {
            m_Instance = GameObject.Instantiate(m_PrefabObject) as GameObject;
            m_Instance.transform.position = this.transform.position;
            m_Instance.transform.rotation = this.transform.rotation;
        }

        // Lifetime is counted from the end of the delay. With delay 1 and life 2, the copy appears
        // once m_Delta passes 1 and is destroyed once it passes 3.
        float time = m_Delta - m_DelaySecond;
        if (time > m_LiftSecond && m_Instance != null) 
        {
            GameObject.Destroy(m_Instance);
            m_Instance = null;
            // This stops Update from spawning again until OnEnable clears it.
            m_bOver = true;
        }
    }

    void OnDestroy() 
    {
        if (m_Instance != null) 
        {
            GameObject.Destroy(m_Instance);
            m_Instance = null;
        }
    }

}
