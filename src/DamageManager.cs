using UnityEngine;
/// <summary>
/// Takes a killed animal out of play, so that no ray finds it and it is not counted twice.
/// </summary>
public class DamageManager : MonoBehaviour {

    // The int is passed by SimulationControls and has no use here.
    public void Dead (int type) {
        gameObject.SetActive(false);
    }
}
