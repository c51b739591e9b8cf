// Stands in for the Unity engine: objects, components, behaviours and coroutines, with the frame
// loop that the host calls in place of Unity's player loop.
using System.Collections;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A destroyed GameObject leaves the scene at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Only a GameObject can be destroyed in this stub: a component throws an invalid cast
            // here, where Unity removes just that component.
            PlayerLoop.destroyed.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public int layer;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
            // object's behaviours.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method of that name, public or private, on each of the object's MonoBehaviours.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>())
            {
                // A method missing on every behaviour is silently skipped here, where Unity's
                // default logs a missing-receiver error.
                behaviour.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            var found = GetComponent<T>();
            return found != null || transform.parent == null ? found : transform.parent.GetComponentInParent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            var found = GetComponent<T>();
            // Inactive children are searched too in this stub, while Unity's parameterless call
            // skips them.
            return found != null ? found : PlayerLoop.objects.Where(o => o.transform.parent == transform).Select(o => o.transform.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 eulerAngles;

        // World position: a child moves with its parent.
        public Vector3 position
        {
            // Parent rotation and scale are ignored in this stub; Unity applies them to the world
            // position.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        readonly List<Coroutine> coroutines = new List<Coroutine>();

        // Runs the coroutine at once to its first yield; the frame resumes it later.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { routine = routine };
            if (coroutine.Next())
            {
                coroutines.Add(coroutine);
            }
            return coroutine;
        }

        internal void ResumeCoroutines()
        {
            coroutines.RemoveAll(c => Time.time >= c.resumeAt && !c.Next());
        }

        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal float resumeAt;

        // Steps to the next yield: a WaitForSeconds waits its seconds, anything else one frame.
        internal bool Next()
        {
            if (!routine.MoveNext())
            {
                return false;
            }
            resumeAt = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Unity's player loop, one call a frame from the host.
    public static class PlayerLoop
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();

        internal static IEnumerable<T> Live<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        public static void Frame(params string[] buttons)
        {
            Input.Hold(buttons);
            Time.time += Time.deltaTime;
            foreach (var body in Live<Rigidbody2D>())
            {
                body.Step();
            }
            foreach (var behaviour in Live<MonoBehaviour>().Where(b => b.enabled))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
            foreach (var behaviour in Live<MonoBehaviour>())
            {
                behaviour.ResumeCoroutines();
            }
            foreach (var animator in Live<Animator>())
            {
                animator.Step();
            }
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            SceneManager.LoadPending();
        }
    }
}
