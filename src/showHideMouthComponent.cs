/*
 * Shows and hides four mouth parts together with their info texts. HideAll deactivates the four
 * part objects outright. Each _Show method activates the text and the part before clearing
 * isHidden, so it also brings back a part that HideAll turned off.
 */
using UnityEngine;
using UnityEngine.UI;

public class showHideMouthComponent : MonoBehaviour {

public GameObject Incisors;
public GameObject Molars;
public GameObject Tongue;
public GameObject Salivary_Glands;

public GameObject Info_Mouth_TXT;
public GameObject Info_Incisors_TXT;
public GameObject Info_Molars_TXT;
public GameObject Info_Tongue_TXT;
public GameObject Info_Salivary_Glands_Mouth_TXT;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

/// <summary>
/// The info text objects are not touched here, so they keep whatever state their animators hold.
/// </summary>
public void HideAll(){
		Incisors.SetActive(false);
		Molars.SetActive(false);
		Tongue.SetActive(false);
		Salivary_Glands.SetActive(false);
}

public void Incisors_Hide(){

		// Hiding is left to each Animator's "isHidden" state, so the object stays active; Show
		// activates the objects and resets "isHidden".
		Incisors.GetComponent<Animator>().SetBool("isHidden",true);
		Info_Incisors_TXT.GetComponent<Animator>().SetBool("isHidden",true);

}

public void Incisors_Show(){

		// Activating both objects first undoes any earlier deactivation, such as from HideAll, so
		// the animator receives the cleared flag on an active object.
		Info_Incisors_TXT.SetActive(true);
		Incisors.SetActive(true);
		Incisors.GetComponent<Animator>().SetBool("isHidden",false);
		Info_Incisors_TXT.GetComponent<Animator>().SetBool("isHidden",false);

}


/// <summary>
/// Molars, Tongue and Salivary_Glands repeat the Incisors pattern, each working on its own part and
/// text pair.
/// </summary>
public void Molars_Hide(){

		Molars.GetComponent<Animator>().SetBool("isHidden",true);
		Info_Molars_TXT.GetComponent<Animator>().SetBool("isHidden",true);


}

public void Molars_Show(){
		
		Info_Molars_TXT.SetActive(true);
		Molars.SetActive(true);
		Molars.GetComponent<Animator>().SetBool("isHidden",false);
		Info_Molars_TXT.GetComponent<Animator>().SetBool("isHidden",false);
		

}

public void Tongue_Hide(){

		Tongue.GetComponent<Animator>().SetBool("isHidden",true);
		Info_Tongue_TXT.GetComponent<Animator>().SetBool("isHidden",true);

}

public void Tongue_Show(){
		
		Info_Tongue_TXT.SetActive(true);
		Tongue.SetActive(true);
		Tongue.GetComponent<Animator>().SetBool("isHidden",false);
		Info_Tongue_TXT.GetComponent<Animator>().SetBool("isHidden",false);
		

}


public void Salivary_Glands_Hide(){

		Salivary_Glands.GetComponent<Animator>().SetBool("isHidden",true);
		Info_Salivary_Glands_Mouth_TXT.GetComponent<Animator>().SetBool("isHidden",true);

}

public void Salivary_Glands_Show(){
		
		// Salivary glands pair with Info_Salivary_Glands_Mouth_TXT, and that field has to be
		// assigned for both Salivary_Glands methods.
		Info_Salivary_Glands_Mouth_TXT.SetActive(true);
		Salivary_Glands.SetActive(true);
		Salivary_Glands.GetComponent<Animator>().SetBool("isHidden",false);
		Info_Salivary_Glands_Mouth_TXT.GetComponent<Animator>().SetBool("isHidden",false);
		

}
}
