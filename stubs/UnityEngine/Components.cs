// Stand-in for the Unity engine: the built-in components, assets and render settings that the
// scripts touch. They only hold values; nothing is simulated, rendered or played aloud.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
    }

    public class CharacterController : Collider
    {
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Animator : Behaviour
    {
    }

    public class MeshRenderer : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    /// <summary>
    /// Holds the colour properties its shader has, each white at first; color is _Color. Setting a
    /// property the shader lacks changes nothing.
    /// </summary>
    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(params string[] colorProperties)
        {
            foreach (string property in colorProperties)
                colors[property] = Color.white;
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public bool HasProperty(string name)
        {
            return colors.ContainsKey(name);
        }

        public Color GetColor(string name)
        {
            colors.TryGetValue(name, out Color value);
            return value;
        }

        public void SetColor(string name, Color value)
        {
            if (HasProperty(name))
                colors[name] = value;
        }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static Color ambientLight { get; set; }
    }
}
