// Stand-in for the Unity engine, not Unity itself: the components, assets and value types the game
// calls. Nothing is drawn or played; each keeps the state that the game sets on it.
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material own;
        public Material material
        {
            get
            {
                if (!own) own = new Material();
                return own;
            }
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying;
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Camera : Component
    {
        /// <summary>The first camera on an active object.</summary>
        public static Camera main =>
            SceneRunner.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Camera>()).FirstOrDefault();

        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
    }

    public class Collider : Component { }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>Hits the active object that the start program has the pointer over.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            var target = SceneRunner.Live().FirstOrDefault(g => g.name == Input.pointedAt && g.activeInHierarchy);
            hitInfo = new RaycastHit { collider = target == null ? null : new Collider { gameObject = target } };
            return target != null;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black => new Color(0, 0, 0);
        public static Color white => new Color(1, 1, 1);
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }
}
