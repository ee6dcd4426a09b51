// Stand-in for Unity: UnityEngine.Object, the base of every object in a scene.
namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Host.Clone(original, null);
            copy.transform.position = position;
            return copy;
        }

        // As in Unity, the object and its children are removed at the end of the frame.
        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject)obj;
            go.destroyed = true;
            foreach (Transform child in go.transform)
            {
                Destroy(child.gameObject);
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.live)
            {
                T found = go.GetComponent<T>();
                if (found != null && Host.Active(go)) return found;
            }
            return null;
        }
    }
}
