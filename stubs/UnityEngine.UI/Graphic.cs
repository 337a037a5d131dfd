// Stand-in for the Unity engine (UnityEngine.UI.Graphic, MaskableGraphic): colour, material and raycast target of a UI element; nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        // the enabled graphics on active objects, which the event system raycasts against
        internal static readonly List<Graphic> enabledGraphics = new List<Graphic>();

        static Material defaultMaterial;

        Material assigned;

        public virtual Color color { get; set; } = Color.white;

        public virtual bool raycastTarget { get; set; } = true;

        // without a material of its own a graphic uses the one default UI material
        public virtual Material material
        {
            get
            {
                if (assigned != null)
                {
                    return assigned;
                }
                return defaultMaterial ?? (defaultMaterial = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" });
            }
            set { assigned = value; }
        }

        public RectTransform rectTransform
        {
            get { return uiRect; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            enabledGraphics.Add(this);
        }

        protected override void OnDisable()
        {
            enabledGraphics.Remove(this);
            base.OnDisable();
        }

        // the screen point is inside the rect
        internal bool HitBy(Vector2 screenPoint)
        {
            return RectTransformUtility.RectangleContainsScreenPoint(rectTransform, screenPoint, null);
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
