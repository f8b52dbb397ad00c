/*
 * Lets scene objects retarget the camera. selectCurrentTarget writes a full set of rotation,
 * movement and zoom bounds onto the CameraMovement on cam, then sends the camera to the new
 * target.
 */
using UnityEngine;

public class ObjectsMediator : MonoBehaviour {

    public Camera cam;
    CameraMovement mCamera;
	// Use this for initialization
	void Start () {
        mCamera = cam.GetComponent<CameraMovement>();
    }


    /// <summary>
    /// The parameter order differs from the field order: the Y rotation bounds come before X, and
    /// offsetRotataionY comes before offsetRotataionX, so callers must pass them in this order.
    /// </summary>
    public void selectCurrentTarget(Transform _target, float yMinRot, float yMaxRot, float xMinRot, float xMaxRot,
        float moveMinX, float moveMaxX, float moveMinY, float moveMaxY, float moveMinZ, float moveMaxZ, float zMinLimit, float zMaxLimit , float zOffset, 
        float offsetRotataionY,float offsetRotataionX)
    {
        mCamera.rotationBoundMinX = xMinRot;
        mCamera.rotationBoundMaxX = xMaxRot;

        mCamera.rotationBoundMinY = yMinRot;
        mCamera.rotationBoundMaxY = yMaxRot;

        mCamera.zOffset = zOffset;

        mCamera.moveBoundMaxX = moveMaxX;
        mCamera.moveBoundMinX = moveMinX;

        mCamera.moveBoundMaxY = moveMaxY;
        mCamera.moveBoundMinY = moveMinY;

        mCamera.moveBoundMaxZ = moveMaxZ;
        mCamera.moveBoundMinZ = moveMinZ;

        mCamera.zMinLimit = zMinLimit;
        mCamera.zMinLimitTemp = zMinLimit;
        mCamera.zMaxLimit = zMaxLimit;
        mCamera.zMaxLimitTemp = zMaxLimit;


        mCamera.offsetRotataionX = offsetRotataionX;
        mCamera.offsetRotataionY = offsetRotataionY;


        // Called last, so gotoTarget runs with every new bound already in place.
        mCamera.gotoTarget(_target);
    }

}
