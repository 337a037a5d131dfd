// Stand-in for the Unity engine (UnityEngine.Renderer, MeshRenderer, LineRenderer, Collider, BoxCollider): components that hold their materials and draw nothing.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material current;

        // A copied renderer makes its own copy again on its first read of material.
        [NonSerialized]
        private bool owned;

        public uint renderingLayerMask { get; set; } = 1u;

        public Material sharedMaterial
        {
            get { return current; }
            set { current = value; owned = false; }
        }

        // The first read gives this renderer its own copy of the shared material, as in Unity.
        public Material material
        {
            get
            {
                if (!owned && current != null)
                {
                    current = new Material(current) { name = current.name + " (Instance)" };
                    owned = true;
                }
                return current;
            }
            set
            {
                current = value;
                owned = true;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }
}
