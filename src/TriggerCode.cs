/*
 * Eases two line objects and two arrays of label and info-text objects each frame toward one of
 * two poses, picked by two int flags. An object tagged Collider entering this trigger sets both
 * flags to 1, and its leaving sets both to 0. The two public methods set only the label flag. Both
 * flags start at 0, so the state 0 pose is what the objects ease toward from the first frame.
 */
using UnityEngine;

public class TriggerCode : MonoBehaviour {
	
	public GameObject Salivary_Glands_Line_1;
	public GameObject Salivary_Glands_Line_2;
	/// <summary>
	/// Only 0 and 1 are ever assigned, so exactly one of the two line branches in Update runs each
	/// frame.
	/// </summary>
	int Rotate_Salivary_Glands_Line;
	public GameObject[] Scale_Label_arr;
	public GameObject[] Scale_Info_TXT_arr;
	int Scale_Label;

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (Rotate_Salivary_Glands_Line == 1) {
			
			// Line_1 uses a rate of 2 × deltaTime and Line_2 uses 1 × deltaTime, so Line_1 turns
			// about twice as fast and the two lines settle at different times.
			Salivary_Glands_Line_1.transform.rotation = Quaternion.Slerp (Salivary_Glands_Line_1.transform.rotation, Quaternion.Euler (-70.0f, 20.0f, -70.0f), 2f * Time.deltaTime);
			Salivary_Glands_Line_2.transform.rotation = Quaternion.Slerp (Salivary_Glands_Line_2.transform.rotation, Quaternion.Euler (-50.0f, -30.0f, -10f), 1.0f * Time.deltaTime);
			// Only the y scale eases; x and z are written back unchanged.
			Salivary_Glands_Line_2.transform.localScale = new Vector3( Salivary_Glands_Line_2.transform.localScale.x, Mathf.Lerp(Salivary_Glands_Line_2.transform.localScale.y, 1.000f, 0.5f * Time.deltaTime), Salivary_Glands_Line_2.transform.localScale.z);
		}
		
		if (Rotate_Salivary_Glands_Line == 0) {
			
			Salivary_Glands_Line_1.transform.rotation = Quaternion.Slerp(Salivary_Glands_Line_1.transform.rotation, Quaternion.Euler(-7.459001f, 26.41f, -73.214f), 2f * Time.deltaTime);
			Salivary_Glands_Line_2.transform.rotation = Quaternion.Slerp(Salivary_Glands_Line_2.transform.rotation,Quaternion.Euler(-8.591001f, 28.714f, -62.968f), 1.0f * Time.deltaTime);
			// In state 0, Line_2 stretches back toward y 1.5 at rate 2, four times faster than it
			// shrinks toward 1 at rate 0.5 in state 1.
			Salivary_Glands_Line_2.transform.localScale = new Vector3( Salivary_Glands_Line_2.transform.localScale.x, Mathf.Lerp(Salivary_Glands_Line_2.transform.localScale.y, 1.500f, 2f * Time.deltaTime), Salivary_Glands_Line_2.transform.localScale.z);
		}


		// In state 1, labels ease toward scale 1 and info texts toward 0.225; in state 0, labels
		// grow toward 2.5 and texts toward 1, all at rate 2.
		if (Scale_Label == 1) {
			for(int i = 0; i < Scale_Label_arr.Length; i++)
			{
				Scale_Label_arr[i].transform.localScale = new Vector3(Mathf.Lerp(Scale_Label_arr[i].transform.localScale.x, 1f, 2f * Time.deltaTime),
				                                                      Mathf.Lerp(Scale_Label_arr[i].transform.localScale.y, 1f, 2f * Time.deltaTime),
				                                                      Mathf.Lerp(Scale_Label_arr[i].transform.localScale.z, 1f, 2f * Time.deltaTime));
			}
			for(int i = 0; i < Scale_Info_TXT_arr.Length; i++)
			{
				Scale_Info_TXT_arr[i].transform.localScale = new Vector3(Mathf.Lerp(Scale_Info_TXT_arr[i].transform.localScale.x, 0.225f, 2f * Time.deltaTime),
				                                                         Mathf.Lerp(Scale_Info_TXT_arr[i].transform.localScale.y, 0.225f, 2f * Time.deltaTime),
				                                                         Mathf.Lerp(Scale_Info_TXT_arr[i].transform.localScale.z, 0.225f, 2f * Time.deltaTime));
			}
		}
		
		if (Scale_Label == 0) {
			for(int i = 0; i < Scale_Label_arr.Length; i++)
			{
				Scale_Label_arr[i].transform.localScale = new Vector3(Mathf.Lerp(Scale_Label_arr[i].transform.localScale.x, 2.5f, 2f * Time.deltaTime),
				                                                      Mathf.Lerp(Scale_Label_arr[i].transform.localScale.y, 2.5f, 2f * Time.deltaTime),
				                                                      Mathf.Lerp(Scale_Label_arr[i].transform.localScale.z, 2.5f, 2f * Time.deltaTime));
			}

			for(int i = 0; i < Scale_Info_TXT_arr.Length; i++)
			{
				Scale_Info_TXT_arr[i].transform.localScale = new Vector3(Mathf.Lerp(Scale_Info_TXT_arr[i].transform.localScale.x, 1f, 2f * Time.deltaTime),
				                                                         Mathf.Lerp(Scale_Info_TXT_arr[i].transform.localScale.y, 1f, 2f * Time.deltaTime),
				                                                         Mathf.Lerp(Scale_Info_TXT_arr[i].transform.localScale.z, 1f, 2f * Time.deltaTime));
			}
		}
		
	}


/// <summary>
/// Changes only the label flag, so the lines keep their current pose until the next trigger event.
/// </summary>
public void upLabel_Salivary_Glands_Line()
{
	Scale_Label = 1;
}

public void downLabel_Salivary_Glands_Line()
{
	Scale_Label = 0;
}

	void OnTriggerEnter(Collider col){
					
		// Any other tag is ignored, so only Collider-tagged objects change either flag.
		switch (col.tag) {
			case "Collider":

			Scale_Label = 1;
			Rotate_Salivary_Glands_Line = 1;
			break;
							
	}
}

	void OnTriggerExit(Collider col){
		
				// Clearing both flags here undoes exactly what OnTriggerEnter set for the same
				// tag.
				switch (col.tag) {
			case "Collider":

			Scale_Label = 0;
			Rotate_Salivary_Glands_Line = 0;

			break;

		
		}
}

	
}
