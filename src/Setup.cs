using UnityEngine;

/// <summary>
/// A component with no behaviour; both Unity callbacks are empty.
/// </summary>
public class Setup : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
