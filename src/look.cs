using UnityEngine;

/// <summary>
/// Turns this object to face the camera every frame.
/// </summary>
public class look : MonoBehaviour {

	public GameObject CameraOBJ;
	// Use this for initialization
	void Start () {
		// Overrides the Inspector; requires an object named "FixedCamera".
		CameraOBJ = GameObject.Find ("FixedCamera");
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (CameraOBJ.transform);
	}
}
