using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// The health bar over each animal: HealthImage is a bar of 100 points.
/// </summary>
public class FloatingHealthBars : MonoBehaviour {
    public Image HealthImage;

    public void HitDamage (int damage) {
        HealthImage.fillAmount -= damage / 100f;
    }
}
