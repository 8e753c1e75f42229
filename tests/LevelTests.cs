/*
 * Drives a code-built level through the host's typed lines and checks the dog's energy, position,
 * animation, the animals' health, the kill texts and the end panels. Each line runs at least one
 * frame, so the expected values are counted in frames of 1/60 s. The ray cases follow the host's
 * layout: wolves at 4 and 12, a stag at 20 and a boar at 30, each with radius 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest {
    public LevelTests () : base("DogLevel1") { }

    /// <summary>
    /// These are properties, not fields, so each read searches the open scene again and finds the
    /// new objects after a load.
    /// </summary>
    static Transform Dog => Find("Dog").transform;
    static Image Energy => Find("EnergyBar").GetComponent<Image>();

    static float Health (string animal) {
        return Find(animal).GetComponent<Image>().fillAmount;
    }

    // Puts the dog 4 units before the animal and attacks until it dies: 20 hits of 5 points.
    static void Kill (float z) {
        // With radius 1, the ray enters the animal 3 units ahead, inside the 6-unit reach.
        Dog.position = new Vector3(0, 0, z - 4);
        for (int i = 0; i < 20; i++)
        {
            Run("AttackButtonOnClick");
        }
    }

    [Fact]
    public void TextsShowKillsOfTheActiveAnimals () {
        Assert.Equal("0/2", Find("WolfText").GetComponent<Text>().text);
        Assert.Equal("0/1", Find("StagText").GetComponent<Text>().text);
        Assert.Equal("0/0", Find("LionText").GetComponent<Text>().text);
    }

    [Fact]
    public void RunningMovesAndDrainsEnergyUntilStopped () {
        // SpeedUp runs one frame and wait 1 runs 60 more, so the dog runs for 61 frames at 0.3
        // units and 0.0002 energy each; after SpeedDown, neither value changes.
        Run("SpeedUp", "wait 1");
        Assert.Equal("Run", Find("Dog").GetComponent<Animation>().playing);
        Assert.Equal(0.3f * 61, Dog.position.z, 3);
        Assert.Equal(1 - 0.0002f * 61, Energy.fillAmount, 5);
        Run("SpeedDown", "wait 1");
        Assert.Equal(0.3f * 61, Dog.position.z, 3);
        Assert.Equal(1 - 0.0002f * 61, Energy.fillAmount, 5);
    }

    [Fact]
    public void HungerShowsAtThirtyPercentOrLess () {
        Energy.fillAmount = 0.31f;
        Run("wait 0.1");
        Assert.False(Shown("Hunger"));
        Energy.fillAmount = 0.3f;
        Run("wait 0.1");
        Assert.True(Shown("Hunger"));
    }

    [Fact]
    public void OutOfEnergyFailsOnceAndStopsTheDog () {
        Energy.fillAmount = 0.0103f;
        // SpeedUp and wait 0.1 make 7 frames, but only 2 of them move the dog 0.3 each; their two
        // drains of 0.0002 take the bar from 0.0103 to 0.0099.
        Run("SpeedUp", "wait 0.1");
        Assert.True(Shown("LevelFailed"));
        Assert.Equal(0.6f, Dog.position.z, 3);
        Find("LevelFailed").SetActive(false);
        Run("wait 1");
        Assert.False(Shown("LevelFailed"));
        Assert.Equal(0.6f, Dog.position.z, 3);
    }

    [Fact]
    public void AttackStopsRunningDamagesTheAnimalAndCountsItsKillOnce () {
        Run("SpeedUp", "AttackButtonOnClick");
        Assert.Equal("Attack", Find("Dog").GetComponent<Animation>().playing);
        Assert.Equal(1, SimulationControls.flag);
        Assert.Equal(0.95f, Health("Wolf4"), 4);
        Run("wait 1");
        Assert.Equal(0, SimulationControls.flag);
        Assert.Equal(0.3f, Dog.position.z, 3);
        Kill(4);
        // Wolf4 is now inactive, so this ray from z = 0 first meets Wolf12 at 11 units, beyond
        // reach, and the count must stay at one.
        Run("AttackButtonOnClick");
        Assert.False(Shown("Wolf4"));
        Assert.Equal("1/2", Find("WolfText").GetComponent<Text>().text);
    }

    [Fact]
    public void AttackOnNothingOutOfReachOrAnotherTagDoesNothing () {
        Dog.position = new Vector3(0, 0, 100);
        Run("AttackButtonOnClick");
        // Wolf4's near side is at z = 3, which is 6.1 units from here and just past the reach.
        Dog.position = new Vector3(0, 0, -3.1f);
        Run("AttackButtonOnClick");
        Dog.position = new Vector3(0, 0, 0);
        new GameObject("Rock") { tag = "Rock" }.AddComponent<Collider>().transform.position = new Vector3(0, 0, 2);
        Run("AttackButtonOnClick");
        Assert.Equal(1, Health("Wolf4"));
        Assert.Equal(0, Script<SimulationControls>().Wolf);
    }

    [Fact]
    public void ClearingEveryKindCompletesTheLevelAndUnlocksItsPanel () {
        Run("load DogLevel5");
        Kill(4);
        Kill(12);
        Kill(20);
        Assert.False(Shown("LevelComplete"));
        Kill(30);
        Assert.True(Shown("LevelComplete"));
        Assert.Equal(1, PlayerPrefs.GetInt("DogLevel5"));
        Run("load Menu");
        Menu.LevelsCounter = 5;
        Run("wait 0.1");
        Assert.False(Shown("LockLevels"));
    }
}
