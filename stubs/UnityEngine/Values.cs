// Stands in for the Unity engine: vectors, maths, time, button input, layers, the camera, sound
// and the inspector attribute.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0f, 1f);

        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public static class Time
    {
        // One fixed step a frame.
        public static float deltaTime = 1f / 60f;
        public static float time;
    }

    // The host says which buttons are held in each frame.
    public static class Input
    {
        static HashSet<string> held = new HashSet<string>();
        static HashSet<string> before = new HashSet<string>();

        internal static void Hold(string[] buttons)
        {
            before = held;
            held = new HashSet<string>(buttons);
        }

        public static bool GetButton(string buttonName) => held.Contains(buttonName);

        // True only in the first frame of a hold.
        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !before.Contains(buttonName);
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
    }

    public class AudioClip : Object
    {
    }

    // A device: nothing is heard; the clip's name is written on the console.
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("play " + clip.name);
        }
    }

    public class HideInInspector : Attribute
    {
    }
}
