using UnityEngine;

/// <summary>
/// Flips the "isHidden" bool on the object named "Menu".
/// </summary>
public class OpenCloseMenu : MonoBehaviour {

	public GameObject Menu;
	// Use this for initialization
	void Start () {
		// Replaces any Inspector value; fails at toggle time if no object is named "Menu".
		Menu = GameObject.Find ("Menu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ToggleMenu(){
		var isHidden = Menu.GetComponent<Animator> ().GetBool ("isHidden");
		if (isHidden) {
			Menu.GetComponent<Animator> ().SetBool ("isHidden", false);
		} else {
			Menu.GetComponent<Animator> ().SetBool ("isHidden", true);
		}
	}
}
