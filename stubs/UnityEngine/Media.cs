// A stand-in for the Unity engine (not the engine's code): animator, sound and UI text with no
// renderer and no sound device; each keeps what it was told so that the host can show it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

        /// <summary>The names of the bools that are set, for the host to show.</summary>
        public IEnumerable<string> boolsSet => bools.Where(b => b.Value).Select(b => b.Key);
    }

    /// <summary>A blank placeholder for a sound file.</summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        /// <summary>The clip that Play played last.</summary>
        public AudioClip lastPlayed { get; private set; }

        public void Play() => lastPlayed = clip;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }
}
