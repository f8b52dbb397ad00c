/*
 * Builds the one scene that the scripts run on. Every object is created through the New helpers,
 * whose GameObject constructor registers it in Engine.objects, and the script components have
 * their public fields wired to those objects. Some objects are kept in no field and can only be
 * reached by name or tag. Build must run before the first Engine.Frame, because that frame calls
 * every Start, and it is safe to call again: each test does so.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The one scene that the scripts expect, built in code as the engine would load it: the names that
/// the scripts look up, and every Inspector field wired.
/// </summary>
public static class Scene {

    /// <summary>
    /// This is the deltaTime of every frame run by the program, the frames command and the tests.
    /// The tests' expected values are computed with it.
    /// </summary>
    public const float FrameTime = 0.02f;

    public static void Build() {

        // The objects must be cleared first. Without this, an earlier build's objects would stay
        // ahead in the list, and lookups by name, which take the first match, would find them.
        Engine.objects.Clear();
        // Button -1 means no button is held. The zero axes and wheel leave the camera still until
        // a mouse line.
        Input.SetMouse(-1, 0f, 0f, 0f);

        GameObject fixedCamera = New("FixedCamera");
        fixedCamera.transform.position = new Vector3(0f, 1f, -10f);
        Camera camera = fixedCamera.AddComponent<Camera>();
        fixedCamera.AddComponent<CameraMovement>();
        // Target is only a position, (0, 1, 0), which the tests pass as the orbit pivot.
        New("Target").transform.position = new Vector3(0f, 1f, 0f);

        GameObject master = New("MasterScript");

        Info info = master.AddComponent<Info>();
        // These buttons are kept in no field, so only their names make them reachable.
        New("Info_BTN");
        New("Play_BTN");
        New("Pause_BTN");
        New("Mouse_Static_BTN");
        New("Mouse_Over_BTN");
        New<Animator>("info_play_pause_Group").enabled = false;
        info.Scroll_Value = New<Scrollbar>("Scrollbar").gameObject;
        info.camera_Deactivate_Movement = fixedCamera;

        showHideMouthComponent mouthParts = master.AddComponent<showHideMouthComponent>();
        // The five info texts are tagged Info. A tag lookup in the stub returns only the active
        // ones.
        mouthParts.Info_Mouth_TXT = New<Animator>("Info_Mouth_TXT", "Info").gameObject;
        mouthParts.Info_Incisors_TXT = New<Animator>("Info_Incisors_TXT", "Info").gameObject;
        mouthParts.Info_Molars_TXT = New<Animator>("Info_Molars_TXT", "Info").gameObject;
        mouthParts.Info_Tongue_TXT = New<Animator>("Info_Tongue_TXT", "Info").gameObject;
        mouthParts.Info_Salivary_Glands_Mouth_TXT = New<Animator>("Info_Salivary_Glands_Mouth_TXT", "Info").gameObject;
        mouthParts.Incisors = New<Animator>("Incisors").gameObject;
        mouthParts.Molars = New<Animator>("Molars").gameObject;
        mouthParts.Tongue = New<Animator>("Tongue").gameObject;
        mouthParts.Salivary_Glands = New<Animator>("Salivary_Glands").gameObject;

        LabelSOUND labels = master.AddComponent<LabelSOUND>();
        // There are fourteen labels, Label_0 to Label_13, each an AudioSource, so a label's index
        // matches the number in its name.
        labels.labelSOUND = new GameObject[14];
        for (int i = 0; i < labels.labelSOUND.Length; i++) {
            labels.labelSOUND[i] = New<AudioSource>("Label_" + i).gameObject;
        }
        New<AudioSource>("Mouth");
        labels.Mouth_Animation = New<Animator>("Mouth_Animation").gameObject;
        labels.Mouth_Animation_Info = New<Animator>("Mouth_Animation_Info").gameObject;
        New<Animation>("DigestiveSystem");
        Renderer body = New<Renderer>("Body_NoGenitals_Low");
        // The renderer needs a material so the fade has a colour to change; a new Material starts
        // opaque, with alpha 1. The two grabbers are separate materials.
        body.material = new Material();
        Fade fade = body.gameObject.AddComponent<Fade>();
        fade.grabber0 = new Material();
        fade.grabber1 = new Material();

        master.AddComponent<OpenCloseMenu>();
        New<Animator>("Menu");
        master.AddComponent<ObjectsMediator>().cam = camera;
        master.AddComponent<LoadScene>();
        New<Image>("Loading_img").enabled = false;
        master.AddComponent<UIManger>();

        UIManagerScript menuScene = New<UIManagerScript>("UIManager");
        menuScene.startButton = New<Animator>("StartButton");
        menuScene.settingsButton = New<Animator>("SettingsButton");
        menuScene.dialog = New<Animator>("Dialog");
        menuScene.contentPanel = New<Animator>("ContentPanel");
        menuScene.gearImage = New<Animator>("GearImage");
        menuScene.contentPanel_2 = New<Animator>("ContentPanel_2");
        menuScene.gear = New<Animator>("Gear");
        // Chained assignment disables all three animators at once. The next line does the same for
        // two more.
        menuScene.dialog.enabled = menuScene.contentPanel.enabled = menuScene.gearImage.enabled = false;
        menuScene.contentPanel_2.enabled = menuScene.gear.enabled = false;

        New<ScaleLerp>("PartNames").PartName = new[] { New("PartName_Mouth"), New("PartName_Teeth") };

        TriggerCode trigger = New<TriggerCode>("Salivary_Glands_Trigger");
        trigger.Salivary_Glands_Line_1 = New("Salivary_Glands_Line_1");
        trigger.Salivary_Glands_Line_1.transform.rotation = Quaternion.Euler(-7.459001f, 26.41f, -73.214f);
        trigger.Salivary_Glands_Line_2 = New("Salivary_Glands_Line_2");
        trigger.Salivary_Glands_Line_2.transform.rotation = Quaternion.Euler(-8.591001f, 28.714f, -62.968f);
        trigger.Salivary_Glands_Line_2.transform.localScale = new Vector3(1f, 1.5f, 1f);
        look label = New<look>("Salivary_Glands_Label");
        // The label sits at (3, 1, 0) with a scale of 2.5, which the trigger test takes as its
        // resting size.
        label.transform.position = new Vector3(3f, 1f, 0f);
        label.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
        trigger.Scale_Label_arr = new[] { label.gameObject };
        trigger.Scale_Info_TXT_arr = new[] { New("Salivary_Glands_Info_TXT") };
        // The two colliders differ only in tag: Tongue_Collider has Collider, Teeth_Collider is
        // untagged.
        New<Collider>("Tongue_Collider", "Collider");
        New<Collider>("Teeth_Collider");

        New<Camera_active_Deactive>("Model_Holder");
    }

    static GameObject New(string name, string tag = "Untagged") {
        return new GameObject(name) { tag = tag };
    }

    /// <summary>
    /// This creates the named object and returns the added component, so callers use .gameObject to
    /// reach the object.
    /// </summary>
    static T New<T>(string name, string tag = "Untagged") where T : Component, new() {
        return New(name, tag).AddComponent<T>();
    }
}
