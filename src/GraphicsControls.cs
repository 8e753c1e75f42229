using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// The level scene's UI: the level-failed panel when the dog runs out of energy, and the
/// level-complete panel once SimulationControls sets LevelClear.
/// </summary>
public class GraphicsControls : MonoBehaviour {
    public static bool LevelClear;
    public GameObject LevelFailed;
    public GameObject LevelComplete;

    // Use this for initialization
    void Start () {
        LevelClear = false;
        LevelFailed.SetActive(false);
        LevelComplete.SetActive(false);
    }

    // Update is called once per frame
    void Update () {
        // The cleared scene's name is the key "DogLevelN" that Menu reads to unlock level panel N.
        if (LevelClear == true)
        {
            LevelComplete.SetActive(true);
            PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, 1);
        }
    }
    public void FailedOnClick () {
        LevelFailed.SetActive(true);
    }
}
