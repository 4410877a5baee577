// Stand-in for the Unity engine (not Unity itself): the plain components the game sets and reads.
// There is no renderer, animation, sound or art: these hold the values the game gives them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class ParticleSystemRenderer : Component
    {
        public Vector3 flip;
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
    }

    public class AudioSource : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public int pixelWidth = 800, pixelHeight = 600;

        public static Camera main { get { return Engine.All<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera")); } }

        // Orthographic: the screen's centre is the camera's position, and its height is twice
        // orthographicSize.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2 * orthographicSize / pixelHeight;
            return new Vector3(transform.position.x + (position.x - pixelWidth / 2f) * unitsPerPixel, transform.position.y + (position.y - pixelHeight / 2f) * unitsPerPixel, position.z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component { }
}

namespace TMPro
{
    public class TextMeshPro : UnityEngine.Component
    {
        public string text = "";
    }
}

// Named by the game's usings, of which nothing is called: ad, billing and scene services are not
// rebuilt.
namespace UnityEngine.Purchasing { }
namespace UnityEngine.Advertisements { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Events { }
namespace UnityEngine.UIElements { }
namespace UnityEngine.Diagnostics { }
