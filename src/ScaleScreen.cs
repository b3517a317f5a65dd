using UnityEngine;

public class ScaleScreen : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Scales against a 1280x720 reference; at 1920x1080 both factors are 1.5, and z is set to
        // 1.
        float fScaleWidth = (float)Screen.width / 1280.0f;
        float fScaleHeight = (float)Screen.height / 720.0f;
        Vector3 localscale = transform.localScale;
        transform.localScale = new Vector3(localscale.x * fScaleWidth, localscale.y * fScaleHeight, 1);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
