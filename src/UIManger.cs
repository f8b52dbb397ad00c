using UnityEngine;

public class UIManger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Has no effect in the Editor.
    /// </summary>
    public void quit() {
        Application.Quit();
    } 

	public void Open_WebSite() {
		// Opens in the system browser.
		Application.OpenURL ("http://www.publisher-site.example/");
	} 


}
