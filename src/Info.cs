/*
 * Drives the on-screen info panel. Start hides every object tagged Info and hides the Play and
 * Mouse_Over buttons; UI events then show one info text at a time, slide the button group through
 * its Animator, toggle camera control and swap the mouse button images. LabelSOUND reaches
 * Play_BTN and Pause_BTN through this component, so Start must have filled those fields before
 * LabelSOUND's handlers run.
 */
using UnityEngine;

public class Info : MonoBehaviour {
    public GameObject[] Info_Arr;
    public GameObject  info_BTN;
    public GameObject Play_BTN;
    public GameObject Pause_BTN;
    public GameObject Mouse_Static_BTN;
    public GameObject Mouse_Over_BTN;
    public GameObject info_play_pause_Group;
    public GameObject camera_Deactivate_Movement;

    public  GameObject Scroll_Value;


    // Use this for initialization
	void Start () {
        Scroll_Value.GetComponent<UnityEngine.UI.Scrollbar>().value = 1;
        // The tagged objects are gathered once, while they are still active, because
        // FindGameObjectsWithTag does not return inactive objects. Later hides work on this cached
        // array.
        Info_Arr = GameObject.FindGameObjectsWithTag("Info");

	    for (int i = 0; i < Info_Arr.Length; i++) {

            Info_Arr[i].SetActive(false);
	    }

        info_BTN = GameObject.Find("Info_BTN");
        Play_BTN = GameObject.Find("Play_BTN");
        Play_BTN.SetActive(false);
        Pause_BTN = GameObject.Find("Pause_BTN");

        Mouse_Over_BTN = GameObject.Find("Mouse_Over_BTN");
        Mouse_Over_BTN.SetActive(false);
        Mouse_Static_BTN = GameObject.Find("Mouse_Static_BTN");


        info_play_pause_Group = GameObject.Find("info_play_pause_Group");
	}
	
	// Update is called once per frame
	void Update () {

	}



    public void hide_TXT(){

        for (int i = 0; i < Info_Arr.Length; i++) {

            Info_Arr[i].SetActive(false);
        }

    }

    public void show_Info_TXT(GameObject Info_TXT_GO){

        // Hiding all of them first keeps at most one info text visible.
        hide_TXT();

        Info_TXT_GO.SetActive(true);

    }

    public void open_Info(){

        info_play_pause_Group.GetComponent<Animator>().enabled = true;

        info_play_pause_Group.GetComponent<Animator>().SetBool("isHidden", true);


    }

    public void close_Info(){


        info_play_pause_Group.GetComponent<Animator>().SetBool("isHidden",false);


    }



    /// <summary>
    /// camera_Deactivate_Movement is not looked up in Start, so it must be assigned in the
    /// Inspector before these two handlers run.
    /// </summary>
    public void camera_Deactivate_Movement_FUN(){

        camera_Deactivate_Movement.GetComponent<CameraMovement>().enabled = false;

    }


    public void camera_activate_Movement_FUN(){

        camera_Deactivate_Movement.GetComponent<CameraMovement>().enabled = true;

    }


    public void Mouse_BTN_Over_Fun() {

        Mouse_Static_BTN.SetActive(false);
        Mouse_Over_BTN.SetActive(true);
    
    }


    public void Mouse_BTN_Static_Fun() {

        Mouse_Static_BTN.SetActive(true);
        Mouse_Over_BTN.SetActive(false);
    
    }

    public void scroll_value_FUN() {

        Scroll_Value.GetComponent<UnityEngine.UI.Scrollbar>().value = 1;
    
    }
}
