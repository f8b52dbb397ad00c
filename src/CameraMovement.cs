using UnityEngine;

/// <summary>
/// Orbit camera on FixedCamera. gotoTarget takes the target's position as the pivot, the offsets as
/// the start angles and zOffset as the distance; each frame the camera eases toward those angles,
/// that distance behind the pivot. A left drag orbits, the wheel zooms and a right drag pans, each
/// within the bounds that ObjectsMediator sets. Disabled, it leaves the camera where it is.
/// </summary>
public class CameraMovement : MonoBehaviour {

    public float rotationBoundMinX;
    public float rotationBoundMaxX;
    public float rotationBoundMinY;
    public float rotationBoundMaxY;

    public float moveBoundMinX;
    public float moveBoundMaxX;
    public float moveBoundMinY;
    public float moveBoundMaxY;
    public float moveBoundMinZ;
    public float moveBoundMaxZ;

    public float zOffset;
    public float zMinLimit;
    public float zMaxLimit;
    /// <summary>
    /// Copies of the zoom limits, only held.
    /// </summary>
    public float zMinLimitTemp;
    public float zMaxLimitTemp;

    public float offsetRotataionX;
    public float offsetRotataionY;

    private float rotateSpeed = 5f;
    private float panSpeed = 0.5f;
    private float zoomSpeed = 10f;
    private float moveLerpConstant = 5f;

    private Transform target;
    private Vector3 pivot;
    private float angleX;
    private float angleY;
    private float distance;

    public void gotoTarget(Transform _target) {

        target = _target;
        pivot = _target.position;
        angleX = offsetRotataionX;
        angleY = offsetRotataionY;
        distance = zOffset;
    }

    // Update is called once per frame
    void Update () {

        if (target == null) {
            return;
        }

        if (Input.GetMouseButton(0)) {
            angleX = Mathf.Clamp(angleX - Input.GetAxis("Mouse Y") * rotateSpeed, rotationBoundMinX, rotationBoundMaxX);
            angleY = Mathf.Clamp(angleY + Input.GetAxis("Mouse X") * rotateSpeed, rotationBoundMinY, rotationBoundMaxY);
        }

        if (Input.GetMouseButton(1)) {
            Vector3 panned = pivot + transform.rotation * new Vector3(-Input.GetAxis("Mouse X"), -Input.GetAxis("Mouse Y"), 0f) * panSpeed;
            pivot = new Vector3(Mathf.Clamp(panned.x, moveBoundMinX, moveBoundMaxX),
                                Mathf.Clamp(panned.y, moveBoundMinY, moveBoundMaxY),
                                Mathf.Clamp(panned.z, moveBoundMinZ, moveBoundMaxZ));
        }

        float wheel = Input.GetAxis("Mouse ScrollWheel");
        if (wheel != 0f) {
            distance = Mathf.Clamp(distance - wheel * zoomSpeed, zMinLimit, zMaxLimit);
        }

        Quaternion rotation = Quaternion.Euler(angleX, angleY, 0f);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, moveLerpConstant * Time.deltaTime);
        transform.position = Vector3.Lerp(transform.position, pivot + rotation * new Vector3(0f, 0f, -distance), moveLerpConstant * Time.deltaTime);
    }
}
