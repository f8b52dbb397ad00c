using UnityEngine;

/// <summary>
/// This class has no behaviour, so attaching it adds an empty component.
/// </summary>
public class HighLightHideShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
