/*
 * Turns off the CameraMovement component on the object named FixedCamera while the mouse button is
 * held on this object's collider, and turns it back on when the button is released.
 */
using UnityEngine;

public class Camera_active_Deactive : MonoBehaviour {

    public GameObject camera_Deactivate_Movement;
	// Use this for initialization
	void Start () {

        camera_Deactivate_Movement = GameObject.Find("FixedCamera");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown(){

        camera_Deactivate_Movement.GetComponent<CameraMovement>().enabled = false;


    }

    void OnMouseUp(){

        camera_Deactivate_Movement.GetComponent<CameraMovement>().enabled = true;

    }


    void OnMouseLeave(){

        camera_Deactivate_Movement.GetComponent<CameraMovement>().enabled = true;

    }
}
