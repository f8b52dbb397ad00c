// A plain stand-in for the Unity engine, which is not rebuilt: the components that the scripts use,
// each holding the state that they set and read. Nothing is drawn, animated or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip last played.</summary>
        public string played;

        public bool Play(string animation)
        {
            played = animation;
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }

        public void Play()
        {
            isPlaying = true;
            isPaused = false;
        }

        public void Stop() => isPlaying = isPaused = false;

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            isPaused = true;
        }

        public void UnPause()
        {
            if (isPaused) Play();
        }
    }

    public class Collider : Component
    {
    }

    public class Camera : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Scrollbar : Component
    {
        public float value;
    }

    public class Image : Behaviour
    {
    }
}
