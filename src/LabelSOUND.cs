/*
 * Plays narrated labels on the digestive-system model. Each handler chooses which entries of
 * labelSOUND are shown and which AudioSource plays, and records that index in Label_Sound_Play for
 * the pause and resume handlers. Each handler also switches Info's Play and Pause buttons, and the
 * label handlers start the body fade. An open mouth is tracked in mouthDetect, so any later label
 * handler first closes it through mouseDetect.
 */
using UnityEngine;

public class LabelSOUND : MonoBehaviour {

    public GameObject Mouth;
    public GameObject Mouth_Animation;
    public GameObject Mouth_Animation_Info;
    public GameObject[] labelSOUND;
    public GameObject Model;
    public GameObject MasterScript;
    /// <summary>
    /// Set to 1 by MouthOpen, and back to 0 once mouseDetect has played the close animation.
    /// </summary>
    private int mouthDetect;
    public int Label_Sound_Play;




	private Fade bodyFade;


    
	// Use this for initialization
	void Start () {
        Mouth = GameObject.Find("Mouth");
        Model = GameObject.Find("DigestiveSystem");

        bodyFade = GameObject.Find("Body_NoGenitals_Low").GetComponent<Fade>();

        label_all_False();

        // Mouth is found before it is deactivated, because GameObject.Find does not return
        // inactive objects.
        Mouth.SetActive(false);

        MasterScript = GameObject.Find("MasterScript");

    }

    // Update is called once per frame
    void Update () {

        Debug.Log(Label_Sound_Play);
	
	}

    public void label_all_False() {

        for (int i = 0; i < labelSOUND.Length; i++) {
            labelSOUND[i].SetActive(false);
        }
    
    }

    public void labelallFUN(int labelArrayNO) {

        MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
        MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);

            mouseDetect();

        // Every pass hides label i and then shows labelArrayNO again, so only that label is left
        // active. For example, with labels 0–2 and labelArrayNO 1, pass 2 hides label 2 and
        // re-shows label 1. An empty array leaves nothing shown.
        for (int i = 0; i < labelSOUND.Length; i++) {

            labelSOUND[i].SetActive(false);

            labelSOUND[labelArrayNO].SetActive(true);

            // gotoAlpha1 sets Fade's selector to 1, which makes Fade's Update lerp the body
            // material's alpha toward 0 each frame.
            bodyFade.gotoAlpha1();

        }

        Label_Sound_Play = labelArrayNO;
        
    }


    public void Label_Sound_Pause_FUN() {

        MasterScript.GetComponent<Info>().Play_BTN.SetActive(true);
        MasterScript.GetComponent<Info>().Pause_BTN.SetActive(false);


        for (int i = 0; i < labelSOUND.Length; i++) {

            // Each pass pauses the same source, the one at Label_Sound_Play, not label i.
            labelSOUND[Label_Sound_Play].GetComponent<AudioSource>().Pause();

        }

        // 2 is the index MouthOpen stores, so the mouth audio and both mouth Animators are frozen
        // along with the label.
        if (Label_Sound_Play == 2) {

            Mouth.GetComponent<AudioSource>().Pause();

            Mouth_Animation.GetComponent<Animator>().enabled = false;
            Mouth_Animation_Info.GetComponent<Animator>().enabled = false;


        }
    
    }

    public void Label_Sound_Play_FUN() {

        MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
        MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);

        for (int i = 0; i < labelSOUND.Length; i++) {

            labelSOUND[Label_Sound_Play].GetComponent<AudioSource>().UnPause();

        }

        if (Label_Sound_Play == 2) {

            Mouth.GetComponent<AudioSource>().UnPause();

            Mouth_Animation.GetComponent<Animator>().enabled = true;

            Mouth_Animation_Info.GetComponent<Animator>().enabled = true;


        }

    }

    public void label_Structure() {

        MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
        MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);

        Label_Sound_Play = 0;
        mouseDetect();
        // Each pass stops source i and restarts source 0. Afterwards every label is shown and only
        // label 0 plays, from its start.
        for (int i = 0; i < labelSOUND.Length; i++) {

            labelSOUND[i].SetActive(true);
            labelSOUND[i].GetComponent<AudioSource>().Stop();


            labelSOUND[0].GetComponent<AudioSource>().Play();
            bodyFade.gotoAlpha1();

        }

    }




    public void label_Digestive_Canal() {

        MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
        MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);

        Label_Sound_Play = 1;
        mouseDetect();
        // Net result: labels 1–7, 12 and 13 are shown, the rest are hidden, and only source 1
        // plays. The array needs at least 14 entries, or the fixed indexes throw.
        for (int i = 0; i < labelSOUND.Length; i++) {

            labelSOUND[i].SetActive(false);

            labelSOUND[1].SetActive(true);
            labelSOUND[2].SetActive(true);
            labelSOUND[3].SetActive(true);
            labelSOUND[4].SetActive(true);
            labelSOUND[5].SetActive(true);
            labelSOUND[6].SetActive(true);
            labelSOUND[7].SetActive(true);
            labelSOUND[12].SetActive(true);
            labelSOUND[13].SetActive(true);

            labelSOUND[i].GetComponent<AudioSource>().Stop();
            labelSOUND[1].GetComponent<AudioSource>().Play();
            bodyFade.gotoAlpha1();

        }
    }
    public void label_Digestive_Canal_Supplementaries() {

        MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
        MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);

        Label_Sound_Play = 8;
        mouseDetect();
        // Same pattern for labels 8–11, with source 8 playing; the array needs at least 12
        // entries.
        for (int i = 0; i < labelSOUND.Length; i++) {

            labelSOUND[i].SetActive(false);

            labelSOUND[8].SetActive(true);
            labelSOUND[9].SetActive(true);
            labelSOUND[10].SetActive(true);
            labelSOUND[11].SetActive(true);
            
            labelSOUND[i].GetComponent<AudioSource>().Stop();
            labelSOUND[8].GetComponent<AudioSource>().Play();
            bodyFade.gotoAlpha1();

        }
    }

    public void MouthOpen() {

        MasterScript.GetComponent<Info>().Play_BTN.SetActive(false);
        MasterScript.GetComponent<Info>().Pause_BTN.SetActive(true);

        Label_Sound_Play = 2;


        Mouth.SetActive(true);

        mouthDetect = 1;

        bodyFade.gotoAlpha1();

        Model.GetComponent<Animation>().Play("Mouse_Open");
    }

    public void mouseDetect() {
        // The flag makes closing happen only once: after it resets to 0, further calls do nothing
        // until MouthOpen runs again.
        if (mouthDetect == 1) {

            Mouth.SetActive(false);
            Model.GetComponent<Animation>().Play("Mouse_Close");
            mouthDetect = 0;
        }
    }

}
