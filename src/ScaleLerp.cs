/*
 * Eases every object in PartName toward a uniform scale each frame: toward 1 after upLabel, toward
 * 0.7 after downLabel, which is also the starting state because the int field defaults to 0.
 */
using UnityEngine;

public class ScaleLerp : MonoBehaviour {


	public GameObject[] PartName;
	int scalePartName;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if (scalePartName == 1) {
			for(int i = 0; i < PartName.Length; i++)
			{
				// Lerp with rate times deltaTime closes a fixed fraction of the remaining gap each
				// frame, so the scale approaches its target without reaching it exactly; at 60
				// fps, 0.5 × 0.0167 ≈ 0.008 of the gap closes per frame.
				PartName[i].transform.localScale = new Vector3( Mathf.Lerp(PartName[i].transform.localScale.x, 1f, 0.5f * Time.deltaTime),
				                                               Mathf.Lerp(PartName[i].transform.localScale.y, 1f, 0.5f * Time.deltaTime),
				                                               Mathf.Lerp(PartName[i].transform.localScale.z, 1f, 0.5f * Time.deltaTime));
			}
		}

		if (scalePartName == 0) {
			for(int i = 0; i < PartName.Length; i++)
			{
				PartName[i].transform.localScale = new Vector3( Mathf.Lerp(PartName[i].transform.localScale.x, 0.7f, 1f * Time.deltaTime),
				                                               Mathf.Lerp(PartName[i].transform.localScale.y, 0.7f, 1f * Time.deltaTime),
				                                               Mathf.Lerp(PartName[i].transform.localScale.z, 0.7f, 1f * Time.deltaTime));
			}
		}

	}
	
	public void upLabel(){
		
		scalePartName = 1;
		
	}
	
	public void downLabel(){
		
		scalePartName = 0;
		
	}
}
