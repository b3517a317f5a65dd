/*
 * Once at Start, rotates the object in world space so its forward axis matches the assigned
 * camera's forward axis.
 */
using UnityEngine;

public class AutoTargetToCamera : MonoBehaviour {

    public Camera towardsCamera;

	// Use this for initialization
	void Start () {
        if (towardsCamera != null)
        {
            Quaternion quat = Quaternion.FromToRotation(transform.forward, towardsCamera.transform.forward);
            gameObject.transform.rotation = quat * gameObject.transform.rotation;
        }
	}
}
