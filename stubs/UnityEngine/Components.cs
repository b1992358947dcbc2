/*
 * Stand-in for the engine's built-in components. Nothing is drawn and no sound is played: what a
 * script sets (textures, sprites, volumes, texts, constraints) is state the host reads. A Collider
 * is a box at its transform (position, localScale); Engine sends trigger entries when boxes start
 * to overlap, and Physics.Raycast tests rays against the same boxes. Camera is a perspective camera
 * at its transform.
 */
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        static int lastId;
        internal readonly int id = ++lastId;

        /// <summary>
        /// Half-size comes from localScale alone, so a parent's scale and the rotation are ignored;
        /// Unity sizes a box collider by its world scale and turns it with the transform.
        /// </summary>
        Vector3 Half
        {
            get { Vector3 s = transform.localScale; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2; }
        }

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position;
            Vector3 h = Half + other.Half;
            return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
        }

        // Slab test: the distance along the ray to the box, or -1 when it misses.
        internal float Hit(Vector3 origin, Vector3 direction)
        {
            Vector3 min = transform.position - Half, max = transform.position + Half;
            float near = 0, far = float.MaxValue;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                    {
                        return -1;
                    }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            // A ray that starts inside a box hits it at distance 0 here; Unity's Raycast does not
            // report a collider its origin lies inside.
            return near <= far ? near : -1;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }

        public float distance { get; internal set; }

        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The nearest active collider box along the ray.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            Vector3 dir = direction.normalized;
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (Collider c in Engine.Colliders())
            {
                float t = c.Hit(origin, dir);
                if (t >= 0 && t < best)
                {
                    best = t;
                    hitInfo = new RaycastHit { point = origin + dir * t, distance = t, collider = c };
                }
            }
            return best < float.MaxValue;
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    /// <summary>
    /// Only the constraints are kept and nothing moves the body, unlike Unity, which applies
    /// gravity and velocity to a rigidbody.
    /// </summary>
    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject go = Engine.Objects.FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        /// <summary>The point at screen (x, y) that lies position.z in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = position.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
            float halfWidth = halfHeight * Screen.width / Screen.height;
            Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * halfWidth, (2 * position.y / Screen.height - 1) * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(near, near - transform.position);
        }
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying stays true until Pause is called; in Unity it turns false by itself once a
            // non-looping clip ends.
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text = "";
    }
}
