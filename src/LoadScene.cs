using UnityEngine;

public class LoadScene : MonoBehaviour {

    public GameObject loadingImg;
	// Use this for initialization
	void Start () {

        // Find returns only an active object, so Loading_img must be active at start.
        loadingImg = GameObject.Find("Loading_img");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void loadCompressor() {
        // The image is shown before the Compressor load begins.
        loadingImg.GetComponent<UnityEngine.UI.Image>().enabled = true;
        Application.LoadLevel("Compressor"); 
    
    }

    public void loadMainScene() {

            Application.LoadLevel("Main"); 
    
    }
}
