// Stands in for the Unity engine's scene loading and UI button. Scenes are built in code by the
// host, which registers a builder under each scene's name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static Scene active;
        static string next;

        public static Scene GetActiveScene() => active;

        // The scene loads at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            next = sceneName;
        }

        // Every object leaves and the scene asked for is built: at the end of each frame, and at
        // the host's start.
        public static void LoadPending()
        {
            if (next == null)
            {
                return;
            }
            PlayerLoop.objects.Clear();
            active.name = next;
            next = null;
            scenes[active.name]();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Action onClick;

        // The host's click, standing in for the pointer.
        public void Click()
        {
            if (enabled && gameObject.activeInHierarchy)
            {
                onClick();
            }
        }
    }
}
