// Stand-in for the Unity engine (UnityEngine.RectTransformUtility): screen points into a RectTransform's local space.
// Without a camera the UI (an overlay canvas) is laid out in screen pixels; with one, the camera's ray meets the rect's plane.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            if (cam == null)
            {
                localPoint = rect.InverseTransformPoint(screenPoint);
                return true;
            }
            Vector3 origin = cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, cam.nearClipPlane));
            Vector3 direction = cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, cam.nearClipPlane + 1f)) - origin;
            Vector3 normal = rect.rotation * Vector3.forward;
            float along = Vector3.Dot(direction, normal);
            if (Mathf.Abs(along) < 1e-6f)
            {
                localPoint = Vector2.zero;
                return false;
            }
            float distance = Vector3.Dot(rect.position - origin, normal) / along;
            if (distance < 0f)
            {
                localPoint = Vector2.zero;
                return false;
            }
            localPoint = rect.InverseTransformPoint(origin + direction * distance);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 local) && rect.rect.Contains(local);
        }
    }
}
