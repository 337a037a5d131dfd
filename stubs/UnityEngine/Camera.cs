// Stand-in for the Unity engine (UnityEngine.Camera): a camera's settings and its real world/viewport/screen mapping; it clears its target and renders nothing.
using System;

namespace UnityEngine
{
    // Screen x runs 0..pixelWidth left to right, y 0..pixelHeight bottom to top, z is the distance along the camera's forward axis.
    public class Camera : Behaviour
    {
        // The host sets the main camera.
        public static Camera main { get; set; }

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public RenderTexture targetTexture { get; set; }
        public Color backgroundColor { get; set; }

        /// <summary>
        /// Unlike Unity, no viewport rect scales these: the camera always covers its whole target
        /// or the screen.
        /// </summary>
        public int pixelWidth => targetTexture != null ? targetTexture.width : Screen.width;
        public int pixelHeight => targetTexture != null ? targetTexture.height : Screen.height;
        public int scaledPixelWidth => pixelWidth;

        public float aspect
        {
            get { return (float)pixelWidth / pixelHeight; }
        }

        // Clears the target to the background colour and draws nothing.
        public void Render()
        {
            if (targetTexture != null)
            {
                targetTexture.clearColor = backgroundColor;
            }
        }

        private float HalfHeightAt(float z) => orthographic ? orthographicSize : z * MathF.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float hh = HalfHeightAt(local.z);
            return new Vector3(0.5f + 0.5f * local.x / (hh * aspect), 0.5f + 0.5f * local.y / hh, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float hh = HalfHeightAt(position.z);
            Vector3 local = new Vector3((position.x * 2f - 1f) * hh * aspect, (position.y * 2f - 1f) * hh, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 ViewportToScreenPoint(Vector3 position) => new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z);
        public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));
        public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));
    }
}
