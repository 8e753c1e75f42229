using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Console host: does the engine's part. It builds the menu and level scenes in code, with blank
/// placeholder objects in place of the engine's scene files, and runs frames from typed lines.
/// </summary>
public static class Host {
    static readonly string[] Kinds = { "Wolf", "Stag", "Fox", "Boar", "Bear", "Goat", "Sheep", "Pig", "Zebra", "Rhino", "Lion", "Elephant" };

    static Host () {
        Engine.BuildScene = BuildScene;
    }

    public static void Main () {
        Run("load Menu");
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            Run(line.Trim());
        }
    }

    /// <summary>
    /// "wait S" runs S seconds of frames, "load NAME" opens a scene, and the name of a public method
    /// of a behaviour in the scene calls it, as a button does, then runs one frame.
    /// </summary>
    public static void Run (string line) {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out float seconds))
        {
            for (int i = 0; i < Math.Round(seconds * 60); i++)
            {
                Engine.Frame();
            }
        }
        else if (words.Length == 2 && words[0] == "load")
        {
            Engine.Open(words[1]);
            Engine.Frame();
        }
        else if (Handler(line) is var handler && handler.method != null)
        {
            handler.method.Invoke(handler.behaviour, null);
            Engine.Frame();
        }
        else
        {
            Console.WriteLine("Unknown command: " + line);
            return;
        }
        Console.WriteLine(SceneManager.GetActiveScene().name + ": " + string.Join(", ", Engine.Objects.Where(o => o.activeSelf).Select(Describe)));
    }

    // The first behaviour in the scene with a public method of that name and no parameters.
    static (MonoBehaviour behaviour, MethodInfo method) Handler (string name) {
        return Engine.Active<MonoBehaviour>()
            .Select(b => (behaviour: b, method: b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)))
            .FirstOrDefault(h => h.method != null);
    }

    static string Describe (GameObject shown) {
        string text = shown.name;
        if (shown.GetComponent<Text>() is Text label) text += " \"" + label.text + "\"";
        if (shown.GetComponent<Image>() is Image image) text += " " + image.fillAmount.ToString("0.####");
        if (shown.GetComponent<Animation>() is Animation animation && animation.playing != null) text += " " + animation.playing;
        if (shown.transform.position.z != 0) text += " z=" + shown.transform.position.z.ToString("0.##");
        return text;
    }

    // Each level scene "DogLevelN" has the same layout.
    public static void BuildScene (string name) {
        if (name == "Menu")
        {
            BuildMenu();
        }
        else if (name.StartsWith("DogLevel"))
        {
            BuildLevel();
        }
        else
        {
            Console.WriteLine("No scene named " + name);
        }
    }

    static void BuildMenu () {
        Menu menu = new GameObject("Menu").AddComponent<Menu>();
        menu.MenuComponents = Objects("MainPanel", "SocialKit", "Settings", "DogSelection", "LevelSelection", "Loading", "ExitPanel");
        menu.Levels = Enumerable.Range(1, 15).Select(i => new GameObject("Level" + i)).ToArray();
        menu.Dogs = Objects("Dog1", "Dog2", "Dog3");
        menu.sounds = Objects("SoundOn", "SoundOff");
        menu.sounds[1].SetActive(false);
        menu.LevelPlayButton = new GameObject("LevelPlayButton");
        menu.LevelPlayButton.SetActive(false);
        menu.LockLevels = new GameObject("LockLevels");
        menu.VideoNotAvailable = new GameObject("VideoNotAvailable");
        menu.VideoNotAvailable2 = new GameObject("VideoNotAvailable2");
    }

    static GameObject[] Objects (params string[] names) {
        return names.Select(name => new GameObject(name)).ToArray();
    }

    // The dog at the origin facing +z, and animals on its path: the first within its 6-unit reach.
    static void BuildLevel () {
        GameObject dog = new GameObject("Dog");
        dog.AddComponent<Animation>();
        SimulationControls controls = dog.AddComponent<SimulationControls>();
        controls.RayCastObject = new[] { dog.transform };
        controls.Run = new AnimationClip { name = "Run" };
        controls.Attack = new AnimationClip { name = "Attack" };
        controls.EnergyBar = new GameObject("EnergyBar").AddComponent<Image>();
        controls.Hunger = new GameObject("Hunger");
        foreach (string kind in Kinds)
        {
            typeof(SimulationControls).GetField(kind + "Text").SetValue(controls, new GameObject(kind + "Text").AddComponent<Text>());
        }
        GraphicsControls graphics = new GameObject("Graphics").AddComponent<GraphicsControls>();
        graphics.LevelFailed = new GameObject("LevelFailed");
        graphics.LevelComplete = new GameObject("LevelComplete");
        Animal("Wolf", 4);
        Animal("Wolf", 12);
        Animal("Stag", 20);
        Animal("Boar", 30);
    }

    static void Animal (string kind, float z) {
        GameObject animal = new GameObject(kind + z) { tag = kind };
        animal.transform.position = new Vector3(0, 0, z);
        animal.AddComponent<Collider>().radius = 1;
        animal.AddComponent<FloatingHealthBars>().HealthImage = animal.AddComponent<Image>();
        animal.AddComponent<DamageManager>();
    }
}
