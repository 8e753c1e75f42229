using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest {
    public MenuTests () : base("Menu") { }

    /// <summary>
    /// Names of the active objects in the array, in array order.
    /// </summary>
    static IEnumerable<string> ShownOf (GameObject[] objects) {
        return objects.Where(o => o.activeSelf).Select(o => o.name);
    }

    [Fact]
    public void OpeningShowsPanelZeroTheLevelAndDogZeroAndArmsTheAds () {
        // Nonzero counters and cleared ad flags before the reload show what the reopened menu's
        // first frame does with them: level index 2 stays and shows Level3, while only Dog1 is
        // shown.
        Menu.LevelsCounter = 2;
        Menu.DogsCounter = 2;
        Menu.LevelSelectionCounter = 4;
        Menu.adds = Menu.ExitAd = Menu.Loadad = false;
        Run("load Menu");
        Assert.Equal(new[] { true, false, false, false, false, false, false }, Script<Menu>().MenuComponents.Select(p => p.activeSelf));
        Assert.False(Shown("VideoNotAvailable") || Shown("VideoNotAvailable2"));
        Assert.Equal(new[] { "Level3" }, ShownOf(Script<Menu>().Levels));
        Assert.Equal(new[] { "Dog1" }, ShownOf(Script<Menu>().Dogs));
        Assert.Equal(0, Menu.LevelSelectionCounter);
        Assert.True(Menu.adds && Menu.ExitAd && Menu.Loadad);
    }

    [Fact]
    public void PlayShowsDogSelectionAndAsksAnAdAtEveryPress () {
        Run("StartPlayButton", "BackToMenu", "StartPlayButton");
        Assert.True(Shown("DogSelection"));
        Assert.False(Shown("MainPanel"));
        Assert.Equal(2, Count("LoadAdCall"));
        Run("BackToMenu");
        Assert.True(Shown("MainPanel"));
        Assert.False(Shown("DogSelection"));
    }

    [Fact]
    public void DogCarouselShowsOnlyTheChosenDog () {
        Run("SkinRightBtn", "SkinRightBtn", "SkinLeftBtn");
        Assert.Equal(1, Menu.DogsCounter);
        Assert.Equal(new[] { "Dog2" }, ShownOf(Script<Menu>().Dogs));
    }

    [Fact]
    public void LevelSelectionAndBack () {
        Run("StartPlayButton", "GoToLevelSelection");
        Assert.True(Shown("LevelSelection"));
        Assert.False(Shown("DogSelection"));
        Run("BackToSkinSelection");
        Assert.False(Shown("LevelSelection"));
        Assert.True(Shown("DogSelection"));
    }

    [Fact]
    public void LevelCarouselShowsOnePanelHidesPlayAndLocksAnUnclearedLevel () {
        Run("Chapter1");
        Assert.False(Shown("LockLevels"));
        Run("LevelRightButton");
        Assert.Equal(new[] { "Level2" }, ShownOf(Script<Menu>().Levels));
        Assert.False(Shown("LevelPlayButton"));
        Assert.True(Shown("LockLevels"));
        Run("LevelLeftButton");
        Assert.False(Shown("LockLevels"));
    }

    [Fact]
    public void ChapterThenLoadingOpensTheLevelFiveSecondsLater () {
        Run("Chapter3");
        Assert.True(Shown("LevelPlayButton"));
        // The press runs one frame and wait 4.9 rounds to 294 more, 295 frames or about 4.92 s, so
        // a load due 5 s after the press has not opened. Wait 0.1 adds 6 frames, and the scene
        // opens at the end of the frame in which the call falls due.
        Run("LoadingScreen", "wait 4.9");
        Assert.True(Shown("Loading"));
        Assert.Equal(1, Count("LoadAdCall"));
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Run("wait 0.1");
        Assert.Equal("DogLevel3", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SettingsAndSound () {
        Run("SettingOnClick", "soundoff");
        Assert.True(Shown("Settings"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("SoundOff") && !Shown("SoundOn"));
        Run("soundon", "CloseSettingOnClick");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown("SoundOn") && !Shown("SoundOff"));
        Assert.False(Shown("Settings"));
    }

    [Fact]
    public void SocialKitOpensTheFourLinks () {
        Run("SocialkitOnClick", "Fb", "Twitter", "Insta", "RateUS");
        Assert.True(Shown("SocialKit"));
        // Counts the lines Application.OpenURL prints, one for each link button.
        Assert.Equal(4, Count("Application.OpenURL: https://"));
        Run("CloseSocialkitOnClick");
        Assert.False(Shown("SocialKit"));
    }

    [Fact]
    public void ExitAsksAndQuits () {
        Run("ExitOnClick");
        Assert.True(Shown("ExitPanel"));
        Assert.Equal(1, Count("LevelCompleteAdCall"));
        Run("NoExitOnClick");
        Assert.False(Shown("ExitPanel"));
        Run("YesExitOnClick");
        // Application.Quit only sets this flag; the test process keeps running.
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void RewardedVideoNoneShowsTheNoticesForThreeSeconds () {
        PlayerPrefs.SetInt("Reward", 3);
        Run("RewardVideoPlay", "wait 2.5");
        Assert.Equal(1, Count("RewardedAdShowMultiple"));
        Assert.True(Shown("VideoNotAvailable") && Shown("VideoNotAvailable2"));
        Run("wait 0.6");
        Assert.False(Shown("VideoNotAvailable") || Shown("VideoNotAvailable2"));
        Assert.False(Menu.rewardempty);
    }

    [Fact]
    public void RewardOfFourOrMoreAsksNoAd () {
        PlayerPrefs.SetInt("Reward", 4);
        Run("RewardVideoPlay");
        Assert.True(Shown("VideoNotAvailable") && Shown("VideoNotAvailable2"));
        Run("wait 2");
        Assert.False(Shown("VideoNotAvailable") || Shown("VideoNotAvailable2"));
        Assert.Equal(0, Count("RewardedAdShowMultiple"));
    }

    [Fact]
    public void CarouselsStayWithinTheirEnds () {
        Run("SkinLeftBtn", "LevelLeftButton");
        Assert.Equal(0, Menu.DogsCounter);
        Assert.Equal(0, Menu.LevelsCounter);
        Run("SkinRightBtn", "SkinRightBtn", "SkinRightBtn");
        // Index 14 is the last of the 15 level panels BuildMenu makes, and 2 is the last of its 3
        // dogs.
        Menu.LevelsCounter = 14;
        Run("LevelRightButton");
        Assert.Equal(2, Menu.DogsCounter);
        Assert.Equal(14, Menu.LevelsCounter);
    }

    [Fact]
    public void LockLiftsOnlyForAStoredOne () {
        PlayerPrefs.SetInt("DogLevel2", 1);
        // A stored 2 is not 1, so DogLevel3 stays locked; the waits give the menu frames to show
        // the lock for a counter that was set directly.
        PlayerPrefs.SetInt("DogLevel3", 2);
        Menu.LevelsCounter = 2;
        Run("wait 0.1");
        Assert.False(Shown("LockLevels"));
        Menu.LevelsCounter = 3;
        Run("wait 0.1");
        Assert.True(Shown("LockLevels"));
    }

    [Fact]
    public void NoChapterLoadsNothingAndEachAdFlagAsksOncePerOpening () {
        // No chapter was chosen, so five seconds of frames open no level. Each ad is asked once
        // per opening despite the two presses, and reloading the menu arms both requests again.
        Run("LoadingScreen", "ExitOnClick", "LoadingScreen", "ExitOnClick", "wait 5");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Count("LoadAdCall"));
        Assert.Equal(1, Count("LevelCompleteAdCall"));
        Run("load Menu", "LoadingScreen", "ExitOnClick");
        Assert.Equal(2, Count("LoadAdCall"));
        Assert.Equal(2, Count("LevelCompleteAdCall"));
    }
}
