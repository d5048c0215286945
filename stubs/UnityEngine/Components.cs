// Stand-in for the Unity engine's built-in components that the scripts use: 2D trigger colliders (world-space
// boxes and circles from the transform's position, rotation and scale), renderers and sprites without pixels,
// particle systems, and audio sources that record what was played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset = Vector2.zero;
        /// <summary>
        /// Colliders start as triggers here, whereas Unity's Collider2D.isTrigger is false by
        /// default; either way this stub only reports overlaps and pushes nothing apart.
        /// </summary>
        public bool isTrigger = true;
        internal Vector2 center, half;
        internal float angle, radius;

        internal abstract void Refresh();
        internal void Place()
        {
            center = transform.TransformPoint(offset);
            angle = transform.rotation.eulerAngles.z * Mathf.Deg2Rad;
        }
        internal float Reach => radius > 0 ? radius : half.magnitude;

        // a point in the collider's own frame
        Vector2 Local(Vector2 p)
        {
            Vector2 d = p - center;
            float c = (float)Math.Cos(-angle), s = (float)Math.Sin(-angle);
            return new Vector2(d.x * c - d.y * s, d.x * s + d.y * c);
        }

        public bool OverlapPoint(Vector2 point)
        {
            // a disabled collider (or one on an inactive object) is not in the physics world
            if (!enabled || !gameObject.activeInHierarchy) return false;
            Refresh();
            Vector2 l = Local(point);
            return radius > 0 ? l.magnitude <= radius : Math.Abs(l.x) <= half.x && Math.Abs(l.y) <= half.y;
        }

        internal bool Overlaps(Collider2D o)
        {
            if ((center - o.center).magnitude > Reach + o.Reach) return false;
            if (radius > 0 && o.radius > 0) return (center - o.center).magnitude < radius + o.radius;
            if (radius > 0) return o.CircleInBox(center, radius);
            if (o.radius > 0) return CircleInBox(o.center, o.radius);
            return Separated(this, o) == false && Separated(o, this) == false;
        }

        bool CircleInBox(Vector2 c, float r)
        {
            Vector2 l = Local(c);
            Vector2 nearest = new Vector2(Mathf.Clamp(l.x, -half.x, half.x), Mathf.Clamp(l.y, -half.y, half.y));
            return (l - nearest).magnitude < r;
        }

        Vector2[] Corners()
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            Vector2 ax = new Vector2(c, s) * half.x, ay = new Vector2(-s, c) * half.y;
            return new[] { center + ax + ay, center + ax - ay, center - ax + ay, center - ax - ay };
        }

        // separating axis test on a's two axes
        static bool Separated(Collider2D a, Collider2D b)
        {
            Vector2[] cb = b.Corners();
            for (int axis = 0; axis < 2; axis++)
            {
                float min = float.MaxValue, max = float.MinValue;
                foreach (Vector2 p in cb)
                {
                    Vector2 l = a.Local(p);
                    float v = axis == 0 ? l.x : l.y;
                    min = Math.Min(min, v); max = Math.Max(max, v);
                }
                float h = axis == 0 ? a.half.x : a.half.y;
                if (min >= h || max <= -h) return true;
            }
            return false;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override void Refresh()
        {
            Place();
            Vector3 s = transform.lossyScale;
            half = new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2);
            radius = 0;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override void Refresh()
        {
            Place();
            Vector3 s = transform.lossyScale;
            base.radius = Math.Max(1e-4f, radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)));
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// Holds no texture, rect or pixels, unlike Unity's Sprite.
    /// </summary>
    public class Sprite : Object { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Only sets isPlaying and emits no particles, unlike Unity's ParticleSystem.Play.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object { }

    /// <summary>Plays nothing; records each sound started, so a run can tell what was played.</summary>
    public class AudioSource : Behaviour
    {
        public static readonly List<string> Played = new List<string>();
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play and PlayOneShot ignore clip and volume and sound nothing, unlike Unity; the entry
        /// names the object and the source's index among its AudioSources, never the clip.
        /// </summary>
        public void Play() { isPlaying = true; Played.Add(Label()); }
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip c) => Played.Add(Label());
        string Label() => name + "#" + Array.IndexOf(gameObject.GetComponents<AudioSource>(), this);
    }
}
