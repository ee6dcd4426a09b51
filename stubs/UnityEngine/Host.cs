// Stand-in for Unity's host: the live scene, prefabs, the frame loop, contacts and key input,
// for the example and the tests. Nothing here belongs to the game.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float Frame = 1f / 60;
        public static int loads;
        public static readonly List<GameObject> live = new List<GameObject>();
        private static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        private static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();

        // An object that is not live in the scene, to be cloned by Instantiate.
        public static GameObject Prefab(string name, string tag = "Untagged")
        {
            GameObject go = new GameObject(name) { tag = tag };
            live.Remove(go);
            return go;
        }

        public static bool Live(GameObject go) => !go.ended;

        public static bool Active(GameObject go) =>
            go.activeSelf && (go.transform.parent == null || Active(go.transform.parent.gameObject));

        // Sets a field as Unity's inspector does, private [SerializeField] ones included.
        public static void Set(object target, string field, object value) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

        // Calls a message method by name on every script of the object, as Unity does.
        public static void Send(GameObject go, string message, params object[] args)
        {
            foreach (Component c in go.components.ToArray())
            {
                Method(c, message)?.Invoke(c, args);
            }
        }

        private static MethodInfo Method(Component c, string message)
        {
            if (!methods.TryGetValue((c.GetType(), message), out MethodInfo method))
            {
                method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(c.GetType(), message)] = method;
            }
            return method;
        }

        public static void Press(KeyCode key) => pressed.Add(key);
        public static void Release(KeyCode key) => released.Add(key);

        public static void Run(float seconds)
        {
            for (float t = Frame / 2; t < seconds; t += Frame)
            {
                Step(Frame);
            }
        }

        // One frame: Start before a script's first Update, Update on every active script, then
        // movement, contacts, and the removal of destroyed objects.
        public static void Step(float seconds)
        {
            Input.down.Clear();
            Input.up.Clear();
            foreach (KeyCode key in pressed) if (Input.held.Add(key)) Input.down.Add(key);
            foreach (KeyCode key in released) if (Input.held.Remove(key)) Input.up.Add(key);
            pressed.Clear();
            released.Clear();
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;

            List<GameObject> frame = new List<GameObject>(live);
            foreach (GameObject go in frame)
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && !mb.started && Live(go) && Active(go))
                    {
                        mb.started = true;
                        Method(mb, "Start")?.Invoke(mb, null);
                    }
                }
            }
            foreach (GameObject go in frame)
            {
                if (Live(go) && Active(go)) Send(go, "Update");
            }
            Contacts();
            foreach (GameObject go in live.ToArray())
            {
                if (!go.destroyed) continue;
                go.ended = true;
                live.Remove(go);
                go.transform.SetParent(null);
            }
        }

        // Two objects with enabled colliders, one of them with a Rigidbody, touch while their unit
        // squares overlap; the message is sent once, when the touch starts.
        private static void Contacts()
        {
            List<GameObject> bodies = live.FindAll(go => go.GetComponent<Rigidbody>() != null && Active(go));
            foreach (GameObject body in bodies)
            {
                body.transform.position += body.GetComponent<Rigidbody>().velocity * Time.deltaTime;
            }
            List<GameObject> solids = live.FindAll(go => go.GetComponent<Collider>()?.enabled == true && Active(go));
            HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
            foreach (GameObject a in bodies)
            {
                Collider ca = a.GetComponent<Collider>();
                if (ca == null || !ca.enabled) continue;
                foreach (GameObject b in solids)
                {
                    Collider cb = b.GetComponent<Collider>();
                    if (a == b) continue;
                    Vector3 d = a.transform.position - b.transform.position;
                    if (System.Math.Abs(d.x) >= 1 || System.Math.Abs(d.y) >= 1) continue;
                    (GameObject, GameObject) pair = a.id < b.id ? (a, b) : (b, a);
                    if (!now.Add(pair) || touching.Contains(pair)) continue;
                    if (ca.isTrigger || cb.isTrigger)
                    {
                        Send(a, "OnTriggerEnter", cb);
                        Send(b, "OnTriggerEnter", ca);
                    }
                    else
                    {
                        Send(a, "OnCollisionEnter", new Collision(b));
                        Send(b, "OnCollisionEnter", new Collision(a));
                    }
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        // A live copy of the object, its components with their field values, and its children.
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component made = copy.Attach(c.Copy());
                if (made is MonoBehaviour mb) mb.started = false;
            }
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            foreach (Transform child in original.transform)
            {
                Clone(child.gameObject, copy.transform);
            }
            return copy;
        }
    }
}
