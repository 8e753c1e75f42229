// Stand-in of the Unity engine, not the engine: behaviours and the frame loop that runs them.
// There is no rendering; the host prints the scene instead.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool started;

        // Calls the named method, private ones too, after the given seconds.
        public void Invoke(string methodName, float time)
        {
            Engine.After(time, () => Call(methodName));
        }

        // Runs the named coroutine up to its first yield, then on from each yield once its wait is over.
        public void StartCoroutine(string methodName)
        {
            Step((IEnumerator)Call(methodName));
        }

        void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.After((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step(routine));
            }
        }

        internal object Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(this, null);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The engine's part for the host and the tests: the open scene's objects and its frames of 1/60 s.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> Objects = new List<GameObject>();
        // Builds the named scene's objects; the host sets it.
        public static Action<string> BuildScene;
        // Set by Application.Quit; it ends the host's loop.
        public static bool Quit;
        internal static string SceneName;
        internal static string PendingScene;
        static int frames;
        static List<(double due, Action run)> timers = new List<(double, Action)>();

        static double Now => frames / 60.0;

        // Components of type T on the open scene's active objects.
        public static List<T> Active<T>()
        {
            return Objects.Where(o => o.activeSelf).SelectMany(o => o.Components).OfType<T>().ToList();
        }

        internal static void After(float seconds, Action run)
        {
            timers.Add((Now + seconds, run));
        }

        // Opens a scene: the old scene's objects and pending calls go, static fields stay.
        public static void Open(string name)
        {
            Objects.Clear();
            timers.Clear();
            PendingScene = null;
            SceneName = name;
            BuildScene(name);
        }

        // Start once on each behaviour before its first Update, Update on each behaviour of an active
        // object, then the Invokes and coroutine steps that are due. A scene load opens after the frame.
        public static void Frame()
        {
            frames++;
            List<MonoBehaviour> behaviours = Active<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.gameObject.activeSelf))
            {
                behaviour.Call("Update");
            }
            foreach (var timer in timers.Where(t => t.due <= Now + 1e-9).ToList())
            {
                timers.Remove(timer);
                timer.run();
            }
            if (PendingScene != null)
            {
                Open(PendingScene);
            }
        }
    }
}
