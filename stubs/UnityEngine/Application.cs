// A plain stand-in for the Unity engine, which is not rebuilt: levels, the browser and quitting are
// the host's, so they are recorded and printed; the mouse is set by the host.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName;
        public static event Action quitting;

        /// <summary>No scene files are here: the level asked for is recorded and printed.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("loading level " + name);
        }

        public static void OpenURL(string url) => Console.WriteLine("opening " + url);

        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Input
    {
        static int button = -1;
        static float mouseX, mouseY, wheel;

        /// <summary>The host's side: holds button (-1 for none) with these axes until set again.</summary>
        public static void SetMouse(int heldButton, float x, float y, float scrollWheel)
        {
            button = heldButton;
            mouseX = x;
            mouseY = y;
            wheel = scrollWheel;
        }

        public static bool GetMouseButton(int which) => which == button;

        public static float GetAxis(string axisName) =>
            axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : axisName == "Mouse ScrollWheel" ? wheel : 0f;
    }
}
