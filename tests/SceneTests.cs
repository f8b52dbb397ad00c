/*
 * Checks each behaviour of the scripts on the example scene, driving them only through
 * Commands.Run and reading state back through Commands.Find and the components. The constructor
 * builds a fresh scene and runs its first frame, so each test starts just after every Start has
 * run. Parallel runs are turned off because the scene list, the mouse state, the loaded level and
 * the quitting event are all static and shared between tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the scripts do, each on a new scene of the example after its first
/// frame, driven by the example's typed commands.
/// </summary>
public class SceneTests {

    /// <summary>
    /// These are the five texts tagged Info, in the order that Scene creates them.
    /// </summary>
    static readonly string[] InfoTexts = { "Info_Mouth_TXT", "Info_Incisors_TXT", "Info_Molars_TXT", "Info_Tongue_TXT", "Info_Salivary_Glands_Mouth_TXT" };
    /// <summary>
    /// The assertions below show what this call sets up on the camera: it starts at angles 20 and
    /// 30 at distance 10, X angles range from -10 to 80, Y angles from -60 to 60, zoom from 3 to
    /// 20, and the pivot may pan to at most 5 from zero on each axis.
    /// </summary>
    const string Orbit = "ObjectsMediator selectCurrentTarget Target -60 60 -10 80 -5 5 -5 5 -5 5 3 20 10 30 20";

    /// <summary>
    /// xUnit makes a new instance for every test, so this runs before each one.
    /// </summary>
    public SceneTests() {
        Scene.Build();
        Engine.Frame(Scene.FrameTime);
    }

    /// <summary>
    /// Asserting null makes any 'cannot run' message fail the test, so commands that return a line,
    /// such as show, cannot be used here.
    /// </summary>
    static void Run(params string[] lines) {
        foreach (string line in lines) Assert.Null(Commands.Run(line));
    }

    static GameObject Get(string name) => Commands.Find(name);
    static bool Active(string name) => Get(name).activeSelf;
    static T Get<T>(string name) where T : Component => Get(name).GetComponent<T>();
    static bool Playing(string name) => Get<AudioSource>(name).isPlaying;
    static Transform Camera => Get("FixedCamera").transform;

    /// <summary>
    /// The absolute differences are summed over all three axes, so a total under 1e-3 bounds each
    /// axis too.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) {
        Assert.True(Math.Abs(expected.x - actual.x) + Math.Abs(expected.y - actual.y) + Math.Abs(expected.z - actual.z) < 1e-3,
            $"expected ({expected.x}, {expected.y}, {expected.z}), got ({actual.x}, {actual.y}, {actual.z})");
    }

    /// <summary>
    /// This is the absolute dot product of two unit quaternions. It is 1 for the same rotation, and
    /// the absolute value counts q and -q as equal, since they turn alike.
    /// </summary>
    static float Closeness(Quaternion a, Quaternion b) => Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w);

    /// <summary>Where CameraMovement settles: distance behind the pivot at the given angles.</summary>
    static Vector3 Orbiting(Vector3 pivot, float angleX, float angleY, float distance) =>
        pivot + Quaternion.Euler(angleX, angleY, 0f) * new Vector3(0f, 0f, -distance);

    [Fact]
    public void SceneStartHidesInfoPlayOverAndLabels() {
        Assert.All(InfoTexts, t => Assert.False(Active(t)));
        Assert.False(Active("Play_BTN"));
        Assert.True(Active("Pause_BTN"));
        Assert.False(Active("Mouse_Over_BTN"));
        Assert.True(Active("Mouse_Static_BTN"));
        // Scene leaves the scrollbar value at 0, so a value of 1 here was set during the first
        // frame.
        Assert.Equal(1f, Get<Scrollbar>("Scrollbar").value);
        Assert.All(Enumerable.Range(0, 14), i => Assert.False(Active("Label_" + i)));
        // Mouth is created active, so this shows the first frame hid it.
        Assert.False(Active("Mouth"));
    }

    [Fact]
    public void InfoTextsShowOneAtATime() {
        Run("Info show_Info_TXT Info_Molars_TXT");
        // Where keeps the array order, so this proves only Molars is shown.
        Assert.Equal(new[] { "Info_Molars_TXT" }, InfoTexts.Where(Active));
        Run("Info show_Info_TXT Info_Tongue_TXT");
        Assert.Equal(new[] { "Info_Tongue_TXT" }, InfoTexts.Where(Active));
        Run("Info hide_TXT");
        Assert.DoesNotContain(InfoTexts, Active);
    }

    [Fact]
    public void InfoPanelOpensAndClosesKeepingTheAnimatorEnabled() {
        Animator panel = Get<Animator>("info_play_pause_Group");
        Run("Info open_Info");
        Assert.True(panel.enabled);
        Assert.True(panel.GetBool("isHidden"));
        Run("Info close_Info");
        Assert.True(panel.enabled);
        Assert.False(panel.GetBool("isHidden"));
    }

    [Fact]
    public void MouseButtonSwapsLook() {
        Run("Info Mouse_BTN_Over_Fun");
        Assert.True(Active("Mouse_Over_BTN"));
        Assert.False(Active("Mouse_Static_BTN"));
        Run("Info Mouse_BTN_Static_Fun");
        Assert.False(Active("Mouse_Over_BTN"));
        Assert.True(Active("Mouse_Static_BTN"));
    }

    [Fact]
    public void ScrollResetsToOne() {
        Get<Scrollbar>("Scrollbar").value = 0.3f;
        Run("Info scroll_value_FUN");
        Assert.Equal(1f, Get<Scrollbar>("Scrollbar").value);
    }

    [Fact]
    public void CameraLockStopsDragsUntilUnlocked() {
        // The mouse line leaves button 0 held with axes of 5 while the camera is locked. Twenty
        // frames then leave the camera at its start pose.
        Run(Orbit, "frames 300", "Info camera_Deactivate_Movement_FUN", "mouse 0 5 5", "frames 20");
        Assert.False(Get<CameraMovement>("FixedCamera").enabled);
        Near(Orbiting(new Vector3(0f, 1f, 0f), 20f, 30f, 10f), Camera.position);
        // The button is still held, so unlocking resumes the drag at 25 degrees a frame. X goes 20
        // to -5 to -10, its minimum, and Y goes 30 to 55 to 60, its maximum.
        Run("Info camera_activate_Movement_FUN", "frames 300");
        Near(Orbiting(new Vector3(0f, 1f, 0f), -10f, 60f, 10f), Camera.position);

        // The mouse messages of Model_Holder lock and unlock the camera in the same way.
        Run("Camera_active_Deactive OnMouseDown");
        Assert.False(Get<CameraMovement>("FixedCamera").enabled);
        Run("Camera_active_Deactive OnMouseUp");
        Assert.True(Get<CameraMovement>("FixedCamera").enabled);
    }

    [Fact]
    public void OneLabelPlaysPausesAndResumesItsClip() {
        // The extra frame lets Update-driven effects, such as the body fade checked below, take a
        // step.
        Run("LabelSOUND labelallFUN 3", "frames 1");
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 14).Where(i => Active("Label_" + i)));
        Assert.True(Playing("Label_3"));
        Assert.False(Active("Play_BTN"));
        Assert.True(Active("Pause_BTN"));
        Assert.True(Get<Renderer>("Body_NoGenitals_Low").material.color.a < 1f);

        Run("LabelSOUND Label_Sound_Pause_FUN");
        Assert.True(Get<AudioSource>("Label_3").isPaused);
        Assert.True(Active("Play_BTN"));
        Run("LabelSOUND Label_Sound_Play_FUN");
        Assert.True(Playing("Label_3"));
        Assert.False(Active("Play_BTN"));
    }

    [Fact]
    public void LabelGroupsShowTheirLabelsAndPlayOneClip() {
        int[] all = Enumerable.Range(0, 14).ToArray();
        Run("LabelSOUND label_Structure");
        Assert.Equal(all, all.Where(i => Active("Label_" + i)));
        // Each group shows its labels but plays just one clip: the first label of the group.
        Assert.Equal(new[] { 0 }, all.Where(i => Playing("Label_" + i)));
        Run("LabelSOUND label_Digestive_Canal");
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 12, 13 }, all.Where(i => Active("Label_" + i)));
        Assert.Equal(new[] { 1 }, all.Where(i => Playing("Label_" + i)));
        Run("LabelSOUND label_Digestive_Canal_Supplementaries");
        Assert.Equal(new[] { 8, 9, 10, 11 }, all.Where(i => Active("Label_" + i)));
        Assert.Equal(new[] { 8 }, all.Where(i => Playing("Label_" + i)));
    }

    [Fact]
    public void MouthOpensPausesResumesAndClosesOnce() {
        Animation model = Get<Animation>("DigestiveSystem");
        Run("LabelSOUND MouthOpen");
        Assert.True(Active("Mouth"));
        Assert.True(Playing("Mouth"));
        Assert.Equal("Mouse_Open", model.played);

        Run("LabelSOUND Label_Sound_Pause_FUN");
        Assert.True(Get<AudioSource>("Mouth").isPaused);
        Assert.False(Get<Animator>("Mouth_Animation").enabled);
        Assert.False(Get<Animator>("Mouth_Animation_Info").enabled);
        Run("LabelSOUND Label_Sound_Play_FUN");
        Assert.True(Playing("Mouth"));
        Assert.True(Get<Animator>("Mouth_Animation").enabled);
        Assert.True(Get<Animator>("Mouth_Animation_Info").enabled);

        // Picking a label while the mouth is open closes it. Clearing played and then picking a
        // group shows that no second close is played.
        Run("LabelSOUND labelallFUN 5");
        Assert.False(Active("Mouth"));
        Assert.Equal("Mouse_Close", model.played);
        model.played = null;
        Run("LabelSOUND label_Structure");
        Assert.Null(model.played);
    }

    [Fact]
    public void BodyFadesUntilStopped() {
        Renderer body = Get<Renderer>("Body_NoGenitals_Low");
        Run("Fade gotoAlpha1", "frames 1");
        // One frame takes alpha from 1 to 0.96, and the next to 0.9216, which is 0.96 squared.
        Assert.Equal(0.96, body.material.color.a, 4);
        Run("frames 1");
        Assert.Equal(0.9216, body.material.color.a, 4);
        Run("Fade gotoAlpha0", "frames 3");
        // After gotoAlpha0, three frames leave alpha where it was.
        Assert.Equal(0.9216, body.material.color.a, 4);
    }

    [Fact]
    public void PartNamesEaseBetweenSevenTenthsAndOne() {
        // The constructor's single frame has already moved the mouth name from 1 to 0.994, which
        // is 2% of the way toward 0.7.
        Assert.Equal(0.994, Get("PartName_Mouth").transform.localScale.x, 4);
        Transform teeth = Get("PartName_Teeth").transform;
        teeth.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        Run("ScaleLerp upLabel", "frames 1");
        // 0.703 is 0.7 moved 1% of the way toward 1. The next step, 0.70294, is 0.703 moved 2%
        // back toward 0.7.
        Assert.Equal(0.703, teeth.localScale.y, 4);
        Run("ScaleLerp downLabel", "frames 1");
        Assert.Equal(0.70294, teeth.localScale.z, 5);
    }

    [Fact]
    public void SalivaryTriggerAnimatesOnlyForTheColliderTag() {
        Transform line1 = Get("Salivary_Glands_Line_1").transform, line2 = Get("Salivary_Glands_Line_2").transform;
        Transform label = Get("Salivary_Glands_Label").transform, text = Get("Salivary_Glands_Info_TXT").transform;
        Quaternion rest1 = line1.rotation, rest2 = line2.rotation;
        Quaternion pose1 = Quaternion.Euler(-70f, 20f, -70f), pose2 = Quaternion.Euler(-50f, -30f, -10f);

        Run("TriggerCode OnTriggerEnter Teeth_Collider", "frames 5");
        Assert.Equal(2.5, label.localScale.x, 4);
        Assert.Equal(1.5, line2.localScale.y, 4);
        Assert.True(Closeness(line1.rotation, rest1) > 0.9999f);

        Run("TriggerCode OnTriggerEnter Tongue_Collider", "frames 1");
        Assert.Equal(2.44, label.localScale.x, 4);
        Assert.Equal(0.969, text.localScale.y, 4);
        Assert.Equal(1.495, line2.localScale.y, 4);
        Assert.True(Closeness(line1.rotation, pose1) > Closeness(rest1, pose1));
        Assert.True(Closeness(line2.rotation, pose2) > Closeness(rest2, pose2));

        // Leaving with the untagged collider does not stop the animation: the label keeps
        // shrinking.
        Run("TriggerCode OnTriggerExit Teeth_Collider", "frames 1");
        Assert.True(label.localScale.x < 2.44f);
        // 400 frames after the tagged exit, every scale and rotation is back at rest to within
        // 1e-3.
        Run("TriggerCode OnTriggerExit Tongue_Collider", "frames 400");
        Assert.Equal(2.5, label.localScale.x, 3);
        Assert.Equal(1.0, text.localScale.y, 3);
        Assert.Equal(1.5, line2.localScale.y, 3);
        Assert.True(Closeness(line1.rotation, rest1) > 0.9999f && Closeness(line2.rotation, rest2) > 0.9999f);

        Run("TriggerCode upLabel_Salivary_Glands_Line", "frames 300", "TriggerCode downLabel_Salivary_Glands_Line", "frames 1");
        Assert.Equal(1.06, label.localScale.x, 3);
        Assert.True(Closeness(line1.rotation, rest1) > 0.9999f);
    }

    [Fact]
    public void LabelFacesTheCameraAndFollowsIt() {
        Transform label = Get("Salivary_Glands_Label").transform;
        // The label's forward axis points from the label to the camera, so it faces the camera.
        Near((Camera.position - label.position).normalized, label.rotation * new Vector3(0f, 0f, 1f));
        // CameraMovement has no target yet and leaves the camera alone, so this position holds
        // until the label's next frame.
        Camera.position = new Vector3(10f, 5f, 3f);
        Run("frames 1");
        Near((Camera.position - label.position).normalized, label.rotation * new Vector3(0f, 0f, 1f));
    }

    [Fact]
    public void CameraOrbitsZoomsAndPansWithinTheBounds() {
        Vector3 pivot = new Vector3(0f, 1f, 0f);
        // Each frame eases by 5 × 0.02 = 0.1 of the remaining gap. After 300 frames the gap is
        // 0.9^300 of where it started, far below Near's tolerance.
        Run(Orbit, "frames 300");
        Near(Orbiting(pivot, 20f, 30f, 10f), Camera.position);
        Near(Quaternion.Euler(20f, 30f, 0f) * new Vector3(0f, 0f, 1f), Camera.rotation * new Vector3(0f, 0f, 1f));
        // Y axis -100 drives X by +500 per frame, which clamps at 80. X axis 100 drives Y by +500,
        // which clamps at 60. The reverse line clamps them at -10 and -60.
        Run("mouse 0 100 -100", "frames 300");
        Near(Orbiting(pivot, 80f, 60f, 10f), Camera.position);
        Run("mouse 0 -100 100", "frames 300");
        Near(Orbiting(pivot, -10f, -60f, 10f), Camera.position);
        // With no button held, only the wheel acts. 10 - 5 × 10 clamps to 3, and a wheel of -5
        // goes up to the maximum of 20.
        Run("mouse -1 0 0 5", "frames 300");
        Near(Orbiting(pivot, -10f, -60f, 3f), Camera.position);
        Run("mouse -1 0 0 -5", "frames 300");
        Near(Orbiting(pivot, -10f, -60f, 20f), Camera.position);
        Run("mouse 1 -100 -100", "frames 300");
        // Removing the orbit offset at distance 20 leaves the pivot, whose three components have
        // each reached a pan bound of 5.
        Vector3 panned = Camera.position - Quaternion.Euler(-10f, -60f, 0f) * new Vector3(0f, 0f, -20f);
        Assert.All(new[] { panned.x, panned.y, panned.z }, v => Assert.Equal(5.0, Math.Abs(v), 3));
    }

    [Fact]
    public void MenuTogglesIsHidden() {
        Run("OpenCloseMenu ToggleMenu");
        Assert.True(Get<Animator>("Menu").GetBool("isHidden"));
        Run("OpenCloseMenu ToggleMenu");
        Assert.False(Get<Animator>("Menu").GetBool("isHidden"));
    }

    [Fact]
    public void MenuSceneSettingsAndPanels() {
        Run("UIManagerScript OpenSettings");
        Assert.True(Get<Animator>("StartButton").GetBool("isHidden") && Get<Animator>("SettingsButton").GetBool("isHidden"));
        Assert.True(Get<Animator>("Dialog").enabled);
        Assert.False(Get<Animator>("Dialog").GetBool("isHidden"));
        Run("UIManagerScript CloseSettings");
        Assert.False(Get<Animator>("StartButton").GetBool("isHidden") || Get<Animator>("SettingsButton").GetBool("isHidden"));
        Assert.True(Get<Animator>("Dialog").GetBool("isHidden"));

        Run("UIManagerScript ToggleMenu");
        Assert.All(new[] { "ContentPanel", "GearImage" }, n => Assert.True(Get<Animator>(n).enabled && Get<Animator>(n).GetBool("isHidden")));
        Run("UIManagerScript ToggleMenu");
        Assert.All(new[] { "ContentPanel", "GearImage" }, n => Assert.False(Get<Animator>(n).GetBool("isHidden")));
        Run("UIManagerScript openConetntPanel_2");
        Assert.All(new[] { "ContentPanel_2", "Gear" }, n => Assert.True(Get<Animator>(n).enabled && Get<Animator>(n).GetBool("mr_para")));
        Run("UIManagerScript openConetntPanel_2");
        Assert.All(new[] { "ContentPanel_2", "Gear" }, n => Assert.False(Get<Animator>(n).GetBool("mr_para")));
    }

    [Fact]
    public void ScenesAreAskedOfTheEngine() {
        Run("UIManagerScript Goto_MR_Scene");
        Assert.Equal("MR_Scene", Application.loadedLevelName);
        Run("UIManagerScript Goto_MenuScene");
        Assert.Equal("MenuScene", Application.loadedLevelName);
        Run("LoadScene loadMainScene");
        Assert.Equal("Main", Application.loadedLevelName);
        Assert.False(Get<Image>("Loading_img").enabled);
        // Unlike loadMainScene, loadCompressor also turns on the loading image.
        Run("LoadScene loadCompressor");
        Assert.True(Get<Image>("Loading_img").enabled);
        Assert.Equal("Compressor", Application.loadedLevelName);
    }

    [Fact]
    public void WebsiteIsOpenedAndQuitEndsTheApplication() {
        // The console is captured to read the opened address. It is restored in finally, and the
        // static quitting handler is removed, so later tests and the program are not touched.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        try {
            Console.SetOut(output);
            Run("UIManger Open_WebSite", "UIManger quit");
        } finally {
            Console.SetOut(console);
            Application.quitting -= onQuit;
        }
        Assert.Contains("http://www.publisher-site.example/", output.ToString());
        Assert.True(quit);
    }

    [Fact]
    public void MouthPartsHideAndShow() {
        string[] parts = { "Incisors", "Molars", "Tongue", "Salivary_Glands" };
        Run("showHideMouthComponent HideAll");
        Assert.All(parts, p => Assert.False(Active(p)));
        Assert.All(InfoTexts, t => Assert.False(Active(t)));
        foreach (string part in parts) {
            // The salivary glands text does not follow the Info_<part>_TXT pattern of the others.
            string text = part == "Salivary_Glands" ? "Info_Salivary_Glands_Mouth_TXT" : "Info_" + part + "_TXT";
            Run("showHideMouthComponent " + part + "_Hide");
            Assert.True(Get<Animator>(part).GetBool("isHidden") && Get<Animator>(text).GetBool("isHidden"));
            Run("showHideMouthComponent " + part + "_Show");
            Assert.True(Active(part) && Active(text));
            Assert.False(Get<Animator>(part).GetBool("isHidden") || Get<Animator>(text).GetBool("isHidden"));
        }
    }

    [Fact]
    public void CommandsItCannotTakeSaySoAndGoOn() {
        // These lines cover an unknown script, an unknown method, an unknown object, a non-numeric
        // count and a missing argument. Each gives a message rather than an exception, and the
        // next line shows the scene still works.
        Assert.All(new[] { "Nobody hide_TXT", "Info nothing", "Info show_Info_TXT Nowhere", "frames many", "Info show_Info_TXT" },
            line => Assert.StartsWith("cannot run", Commands.Run(line)));
        Run("Info show_Info_TXT Info_Molars_TXT");
        Assert.True(Active("Info_Molars_TXT"));
    }
}
