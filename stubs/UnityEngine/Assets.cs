// Stand-in for Unity's assets and plain components: blank art, renderers, colliders, bodies, particles, canvas groups.
using System;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        [NonSerialized] Material instance;

        /// <summary>As in Unity, reading material gives this renderer its own.</summary>
        public Material material
        {
            get
            {
                if (instance == null) instance = new Material();
                return instance;
            }
            set { instance = value; }
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }

    public sealed class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool interactable = true;
    }
}
