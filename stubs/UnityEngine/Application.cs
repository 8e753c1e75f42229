// Stand-in of the Unity engine, not the engine: no browser, no sound, and PlayerPrefs kept in memory
// for the run only.
namespace UnityEngine
{
    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: " + url);
        }

        // Ends the host's loop, not the process.
        public static void Quit()
        {
            Console.WriteLine("Application.Quit: quitting");
            Engine.Quit = true;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        // A missing key reads 0.
        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public class AnimationClip : Object
    {
    }

    // Plays nothing; it remembers the clip last played.
    public class Animation : Component
    {
        public string playing;

        public void Play(string animation)
        {
            playing = animation;
        }
    }
}
