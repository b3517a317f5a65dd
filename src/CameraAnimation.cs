/*
 * Sways the camera's local rotation around RotateAxis by RotateRange times cos(_step), with _step
 * running between 0 and 180 degrees and reversing direction at each end.
 */
using UnityEngine;

public class CameraAnimation : MonoBehaviour {

    public Transform TargetCamera;

    public float RotateRange = 1.0f;
    public float RotateSpeed = 10.0f;
    public Vector3 RotateAxis = Vector3.up;

    private float _step;
    Quaternion _originalQuat;

    void OnEnable()
    {
        _step = 0;
        _originalQuat = TargetCamera.localRotation;
    }

    void Update()
    {
        _step += RotateSpeed * Time.deltaTime;
        _step = Mathf.Clamp(_step, 0.0f, 180.0f);
        // At _step 0 the angle is +RotateRange, at 90 it is 0, and at 180 it is -RotateRange.
        Quaternion quat = Quaternion.AngleAxis(RotateRange * Mathf.Cos(_step*Mathf.Deg2Rad), RotateAxis);
        TargetCamera.localRotation = _originalQuat * quat;

        if (_step >= 180.0f || _step <= 0.0f)
        {
            RotateSpeed *= -1.0f;
        }
    }
}
