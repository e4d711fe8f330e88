/*
 * Checks each job of the menu scripts by calling their handlers directly on a host built the way
 * the example builds it. It then asserts on saved ints, the list of requested scenes, objects'
 * active flags and captured console text. The constructor runs before every test: it resets the
 * static state that the engine and ad classes keep, redirects Console to a fresh writer, and only
 * then builds the host. Ad and link calls print rather than act, so Times counts their lines in
 * that capture. Shared static state is why the tests must run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share the stand-ins' static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of src/, through the components as the example builds and runs them; each test
/// starts from an empty save.
/// </summary>
public class JobTests
{
    /// <summary>
    /// xUnit creates a new instance for each Fact, so every test gets its own empty capture.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    readonly Host host;

    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.loaded.Clear();
        QualitySettings.SetQualityLevel(0, true);
        Time.timeScale = 1f;
        Application.quitCalled = false;
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
        // Must come before Host.Build, so that the interstitial printed when the pause panel is
        // enabled during building lands in output.
        Console.SetOut(output);
        host = Host.Build();
    }

    /// <summary>
    /// The last scene requested, or null when no load has happened yet.
    /// </summary>
    static string Scene => SceneManager.loaded.LastOrDefault();

    /// <summary>
    /// Splitting gives one more piece than there are matches: "x A y A" split on "A" gives three
    /// pieces, so 2.
    /// </summary>
    int Times(string text) => output.ToString().Split(text).Length - 1;

    [Fact]
    public void JungleSeedsANewSaveOnce()
    {
        host.menu.Jungle();
        // The expected values pair up with the keys by position: Gold 1000, LevelUnlock 1,
        // FirstRun 1, Map 0, EndLevel 0.
        Assert.Equal(new[] { 1000, 1, 1, 0, 0 }, new[] { "Gold", "LevelUnlock", "FirstRun", "Map", "EndLevel" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("Levels", Scene);

        // A second call must leave an existing save alone, so a changed Gold survives.
        PlayerPrefs.SetInt("Gold", 250);
        host.menu.Jungle();
        Assert.Equal(250, PlayerPrefs.GetInt("Gold"));
    }

    [Fact]
    public void TownAndIceStoreTheirMap()
    {
        // EndLevel is set to 1 first, so the assertion can see Town reset it to 0.
        PlayerPrefs.SetInt("EndLevel", 1);
        host.menu.Town();
        Assert.Equal((1, 0, "Level2"), (PlayerPrefs.GetInt("Map"), PlayerPrefs.GetInt("EndLevel"), Scene));

        PlayerPrefs.SetInt("EndLevel", 1);
        host.menu.Ice();
        Assert.Equal((2, 0, "Level3"), (PlayerPrefs.GetInt("Map"), PlayerPrefs.GetInt("EndLevel"), Scene));
    }

    [Fact]
    public void ChoosingALevelStoresItAndGoesToWeapons()
    {
        host.menu.Level27();
        Assert.Equal((27, "Weapons"), (PlayerPrefs.GetInt("Level"), Scene));
    }

    [Fact]
    public void BackButtonsLoadTheirScenes()
    {
        host.menu.Menu1();
        host.menu.BackMap();
        host.menu.BackMain();
        host.menu.BackWeapons();
        // Map 2 goes to Level3 and Map 1 to Level2, while both 0 and the unknown 5 go to Levels;
        // loaded records every request in order.
        PlayerPrefs.SetInt("Map", 2);
        host.menu.BackLevels();
        PlayerPrefs.SetInt("Map", 1);
        host.menu.BackLevels();
        PlayerPrefs.SetInt("Map", 0);
        host.menu.BackLevels();
        PlayerPrefs.SetInt("Map", 5);
        host.menu.BackLevels();
        Assert.Equal(new[] { "Menu", "Menu", "Main", "Weapons", "Level3", "Level2", "Levels" }, SceneManager.loaded);
    }

    [Fact]
    public void LevelOverlaysHideTheUnlockedLevelsOfTheMap()
    {
        // With Map 1, LevelUnlock 10 hides none of the ten overlays; at 13 the first three are
        // hidden, one per unlocked level beyond 10.
        PlayerPrefs.SetInt("Map", 1);
        PlayerPrefs.SetInt("LevelUnlock", 10);
        host.Frame();
        Assert.Equal(Enumerable.Repeat(true, 10), Overlays());

        PlayerPrefs.SetInt("LevelUnlock", 13);
        host.Frame();
        Assert.Equal(Enumerable.Repeat(false, 3).Concat(Enumerable.Repeat(true, 7)), Overlays());
    }

    bool[] Overlays()
    {
        var l = host.levels;
        return new[] { l.Button00, l.Button01, l.Button02, l.Button03, l.Button04, l.Button05, l.Button06, l.Button07, l.Button08, l.Button09 }
            .Select(button => button.activeSelf).ToArray();
    }

    [Fact]
    public void MapOverlaysHideOnceThePreviousMapIsDone()
    {
        // At LevelUnlock 10 only the Town overlay is hidden; at 20 Ice's is hidden too.
        PlayerPrefs.SetInt("LevelUnlock", 10);
        host.Frame();
        Assert.Equal((false, true), (host.maps.UnlockTown.activeSelf, host.maps.UnlockIce.activeSelf));

        PlayerPrefs.SetInt("LevelUnlock", 20);
        host.Frame();
        Assert.False(host.maps.UnlockIce.activeSelf);
    }

    [Fact]
    public void RewardedVideoFallsBackToChartboostOnlyWhenItFails()
    {
        // A Finished or Skipped video shows Unity Ads alone, Failed adds one Chartboost
        // interstitial, and with no video ready neither is shown.
        host.menu.ShowRewardedAd();
        Advertisement.result = ShowResult.Skipped;
        host.menu.ShowRewardedAd();
        Assert.Equal((2, 0), (Times("Unity Ads"), Times("Chartboost")));

        Advertisement.result = ShowResult.Failed;
        host.menu.ShowRewardedAd();
        Assert.Equal((3, 1), (Times("Unity Ads"), Times("Chartboost")));

        Advertisement.ready = false;
        host.menu.ShowRewardedAd();
        Assert.Equal((3, 1), (Times("Unity Ads"), Times("Chartboost")));
    }

    [Fact]
    public void RewardedGoldPaysForAWatchedVideoOrWhenNoneIsReady()
    {
        // Gold goes from 2500 to 3500: a finished video pays 1000, a skipped one pays nothing.
        PlayerPrefs.SetInt("Gold", 2500);
        host.menu.ShowRewardedAdGold();
        Assert.Equal(3500, PlayerPrefs.GetInt("Gold"));

        Advertisement.result = ShowResult.Skipped;
        host.menu.ShowRewardedAdGold();
        Assert.Equal(3500, PlayerPrefs.GetInt("Gold"));

        Advertisement.ready = false;
        // Taken beforehand, so that only the interstitial of the no-video case is counted.
        int interstitials = Times("Chartboost");
        host.menu.ShowRewardedAdGold();
        Assert.Equal((4500, interstitials + 1), (PlayerPrefs.GetInt("Gold"), Times("Chartboost")));
    }

    [Fact]
    public void MenuMirrorsTheSaveEachFrame()
    {
        var keys = new[] { "Map", "Level", "LevelUnlock", "Weapon", "Weapon2", "Gold" };
        for (int i = 0; i < keys.Length; i++)
        {
            // Each key gets its index plus 2, so all six fields differ and a field reading the
            // wrong key fails.
            PlayerPrefs.SetInt(keys[i], i + 2);
        }
        host.Frame();
        var m = host.menu;
        Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, new[] { m.Map, m.Level, m.LevelUnlocked, m.Weapon, m.Weapon2, m.Gold });
    }

    [Fact]
    public void EnablingThePausePanelShowsAnInterstitial()
    {
        // This line was printed while the constructor built the host.
        Assert.Equal(1, Times("AdMob: interstitial"));
        host.pause.gameObject.SetActive(false);
        host.pause.gameObject.SetActive(true);
        Assert.Equal(2, Times("AdMob: interstitial"));
    }

    [Fact]
    public void QualityButtonsMoveTheCheckMark()
    {
        host.pause.Medium();
        host.Frame();
        Assert.Equal(new[] { false, true, false }, Checks());
        host.pause.High();
        host.Frame();
        Assert.Equal(new[] { false, false, true }, Checks());
        host.pause.Low();
        host.Frame();
        Assert.Equal(new[] { true, false, false }, Checks());

        // Level 4 is one that none of the three buttons sets; the marks left by Low must stay
        // unchanged.
        QualitySettings.SetQualityLevel(4, true);
        host.Frame();
        Assert.Equal(new[] { true, false, false }, Checks());
    }

    bool[] Checks() => new[] { host.pause.check1.activeSelf, host.pause.check2.activeSelf, host.pause.check3.activeSelf };

    [Fact]
    public void LeavingALevelAsksFirstThenRestoresTime()
    {
        host.pause.Sure();
        Assert.Equal((true, false), (host.pause.noback.activeSelf, host.pause.main.activeSelf));
        host.pause.No();
        Assert.Equal((false, true), (host.pause.noback.activeSelf, host.pause.main.activeSelf));

        // Simulates a paused game, so the assertion can see Yes restore the time scale to 1.
        Time.timeScale = 0f;
        host.pause.Yes();
        Assert.Equal((1f, 1, "Loading"), (Time.timeScale, PlayerPrefs.GetInt("EndLevel"), Scene));
    }

    [Fact]
    public void ExitQuitsThroughAdmob()
    {
        host.pause.Exit();
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void StoreLinksOpenTheirAddresses()
    {
        host.menu.Rate();
        host.pause.Rate();
        host.pause.Granny();
        host.pause.More();
        // The menu's and the pause panel's Rate buttons both open the same store page.
        Assert.Equal(2, Times("OpenURL: market://details?id=com.example.game"));
        Assert.Equal(1, Times("OpenURL: market://details?id=com.example.partnergame"));
        Assert.Equal(1, Times("OpenURL: https://play.google.com/store/apps/developer?id=Example+Studio"));
    }
}
