using UnityEngine;

/// <summary>
/// While selector is 1, alpha moves toward 0 each frame. At deltaTime 0.02, 4% of the remaining
/// alpha goes per frame, so 1 becomes 0.96.
/// </summary>
public class Fade : MonoBehaviour {
	public Material grabber1;
	public Material grabber0;

	private float fadeLerpConstant = 2f;


	public int selector;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		

		if (selector == 1) {


			// The alpha is read before the material is swapped to grabber0; the instance it was read
			// from is destroyed, as reading material below makes a new one.
			float alpha = Mathf.Lerp (GetComponent<Renderer> ().material.color.a, 0f, Time.deltaTime * fadeLerpConstant);
			Destroy (GetComponent<Renderer> ().material);
			GetComponent<Renderer> ().material = grabber0;
			GetComponent<Renderer> ().material.color = new Color (GetComponent<Renderer> ().material.color.r, GetComponent<Renderer> ().material.color.g, GetComponent<Renderer> ().material.color.b, alpha);
		}
	}

	public void gotoAlpha1(){

		selector = 1;
	}

	public void gotoAlpha0(){
		
		selector = 0;

	}


}
