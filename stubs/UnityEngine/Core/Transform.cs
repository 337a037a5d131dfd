// Stand-in for the Unity engine (UnityEngine.Transform): the hierarchy and local/world position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentTrans;

        internal readonly List<Transform> children = new List<Transform>();

        internal Vector3 localPos;

        Quaternion localRot = Quaternion.identity;

        Vector3 localScl = Vector3.one;

        internal virtual void CopyLocal(Transform source)
        {
            localPos = source.localPos;
            localRot = source.localRot;
            localScl = source.localScl;
        }

        // a RectTransform added to the object takes the plain Transform's place in the hierarchy
        internal virtual void TakeOver(Transform old)
        {
            CopyLocal(old);
            parentTrans = old.parentTrans;
            if (parentTrans != null)
            {
                parentTrans.children[parentTrans.children.IndexOf(old)] = this;
            }
            children.AddRange(old.children);
            foreach (Transform child in children)
            {
                child.parentTrans = this;
            }
        }

        public Transform parent
        {
            get { return parentTrans; }
        }

        public Transform root
        {
            get { return parentTrans == null ? this : parentTrans.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public virtual Vector3 localPosition
        {
            get { return localPos; }
            set { localPos = value; }
        }

        public Quaternion localRotation
        {
            get { return localRot; }
            set { localRot = value; }
        }

        public Vector3 localScale
        {
            get { return localScl; }
            set { localScl = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return localRot.eulerAngles; }
            set { localRot = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return parentTrans == null ? localPosition : parentTrans.TransformPoint(localPosition); }
            set { localPosition = parentTrans == null ? value : parentTrans.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTrans == null ? localRot : parentTrans.rotation * localRot; }
            set { localRot = parentTrans == null ? value : Quaternion.Inverse(parentTrans.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return parentTrans == null ? localScl : Vector3.Scale(parentTrans.lossyScale, localScl); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        // the columns are the world axes and origin as InverseTransformPoint maps them
        public Matrix4x4 worldToLocalMatrix
        {
            get
            {
                Vector3 origin = InverseTransformPoint(Vector3.zero);
                return new Matrix4x4(InverseTransformVector(Vector3.right), InverseTransformVector(Vector3.up), InverseTransformVector(Vector3.forward), new Vector4(origin.x, origin.y, origin.z, 1f));
            }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 p = localPosition + localRot * Vector3.Scale(localScl, point);
            return parentTrans == null ? p : parentTrans.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = (parentTrans == null ? point : parentTrans.InverseTransformPoint(point)) - localPosition;
            p = Quaternion.Inverse(localRot) * p;
            return new Vector3(p.x / localScl.x, p.y / localScl.y, p.z / localScl.z);
        }

        // InverseTransformPoint of a direction: the rotations and scales without the positions
        Vector3 InverseTransformVector(Vector3 vector)
        {
            Vector3 v = Quaternion.Inverse(localRot) * (parentTrans == null ? vector : parentTrans.InverseTransformVector(vector));
            return new Vector3(v.x / localScl.x, v.y / localScl.y, v.z / localScl.z);
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentTrans)
            {
                return;
            }
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            // Nothing stops p from being this transform or one of its descendants, which makes a
            // loop in the hierarchy here; Unity refuses such a parent with an error.
            parentTrans?.children.Remove(this);
            parentTrans = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScl = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
            }
            if (gameObject.activeInHierarchy != wasActive)
            {
                PlayerLoop.ActiveChanged(gameObject, !wasActive);
            }
        }

        public Transform GetChild(int index)
        {
            // An index out of range throws ArgumentOutOfRangeException from the list here; Unity
            // throws its own out-of-bounds exception.
            return children[index];
        }

        public int GetSiblingIndex()
        {
            // A root transform always reports 0 here; Unity gives its index among the scene's root
            // objects.
            return parentTrans == null ? 0 : parentTrans.children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            // A root transform is left as it is here; Unity reorders it among the scene's root
            // objects.
            if (parentTrans != null)
            {
                parentTrans.children.Remove(this);
                parentTrans.children.Insert(Mathf.Clamp(index, 0, parentTrans.children.Count), this);
            }
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.parentTrans)
            {
                if (t == p)
                {
                    return true;
                }
            }
            return false;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
