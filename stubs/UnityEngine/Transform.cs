// Stand-in for Unity: Transform, a position in world units and a place among its parent's children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Vector3 localPosition;
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent => parentTransform;
        public int childCount => children.Count;

        /// <summary>
        /// World position is the parent's position plus the local offset, with no rotation or
        /// scale, unlike Unity's full transform.
        /// </summary>
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // Keeps the world position, as SetParent does by default.
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        public void SetSiblingIndex(int index)
        {
            parentTransform.children.Remove(this);
            parentTransform.children.Insert(index, this);
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(children).GetEnumerator();
        }
    }
}
