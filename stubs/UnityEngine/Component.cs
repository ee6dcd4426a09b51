// Stand-in for Unity: Component, MonoBehaviour and the plain components that the scripts read.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        // Each copy gets a material of its own, as Renderer.material gives in Unity.
        internal override Component Copy()
        {
            Renderer copy = (Renderer)base.Copy();
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    /// <summary>
    /// In this stub a Collision holds only the other object; Unity's Collision also carries the
    /// contact points, the collider and the relative velocity.
    /// </summary>
    public class Collision
    {
        public readonly GameObject gameObject;

        public Collision(GameObject other)
        {
            gameObject = other;
        }
    }
}
