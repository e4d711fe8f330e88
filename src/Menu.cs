/*
 * Handlers for menu and level-select buttons that move the player between scenes and keep progress
 * in PlayerPrefs. Choosing a map stores its index and opens that map's level scene. Choosing a
 * level stores its number and opens the Weapons scene, and BackLevels reads the stored map to
 * return to the matching level scene. The rewarded-ad handlers show a Unity Ads video with a
 * Chartboost interstitial as a fallback, and one path grants 1000 gold. Update copies the saved
 * values into public fields every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class Menu : MonoBehaviour {


    public static GameObject menu;

    public static Menu Instance;

    public int Map;
    public int Level;
    public int LevelUnlocked;
    public int Weapon;
    public int Weapon2;
    public int Gold;


    /// <summary>
    /// Seeds a new save: while FirstRun reads 0, which it does when never written, this grants 1000
    /// gold and unlocks level 1, then sets FirstRun so the seeding happens once. Town and Ice do
    /// not seed. EndLevel is cleared before the scene loads.
    /// </summary>
    public void Jungle()
    {

        if (PlayerPrefs.GetInt("FirstRun") == 0)
        {
            PlayerPrefs.SetInt("Gold", 1000);
            PlayerPrefs.SetInt("LevelUnlock", 1);
            PlayerPrefs.SetInt("FirstRun", 1);
        }
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("Map", 0);
        SceneManager.LoadScene("Levels");

    }
    /// <summary>
    /// Map 1 pairs with the Level2 scene, the same pairing BackLevels uses.
    /// </summary>
    public void Town()
    {
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("Map", 1);
        SceneManager.LoadScene("Level2");

    }
    /// <summary>
    /// Map 2 pairs with the Level3 scene, the same pairing BackLevels uses.
    /// </summary>
    public void Ice()
    {
        PlayerPrefs.SetInt("EndLevel", 0);
        PlayerPrefs.SetInt("Map", 2);
        SceneManager.LoadScene("Level3");

    }
    public void Menu1()
    {
        SceneManager.LoadScene("Menu");

    }

    /// <summary>
    /// Each LevelNN handler stores its own number under Level and opens Weapons, not the level
    /// scene itself. Update then mirrors the value into the Level field.
    /// </summary>
    public void Level01()
    {
        PlayerPrefs.SetInt("Level", 1);
        SceneManager.LoadScene("Weapons");

    }
    public void Level02()
    {
        PlayerPrefs.SetInt("Level", 2);
        SceneManager.LoadScene("Weapons");

    }
    public void Level03()
    {
        PlayerPrefs.SetInt("Level", 3);
        SceneManager.LoadScene("Weapons");

    }
    public void Level04()
    {
        PlayerPrefs.SetInt("Level", 4);
        SceneManager.LoadScene("Weapons");

    }
    public void Level05()
    {
        PlayerPrefs.SetInt("Level", 5);
        SceneManager.LoadScene("Weapons");

    }
    public void Level06()
    {
        PlayerPrefs.SetInt("Level", 6);
        SceneManager.LoadScene("Weapons");

    }
    public void Level07()
    {
        PlayerPrefs.SetInt("Level", 7);
        SceneManager.LoadScene("Weapons");

    }
    public void Level08()
    {
        PlayerPrefs.SetInt("Level", 8);
        SceneManager.LoadScene("Weapons");

    }
    public void Level09()
    {
        PlayerPrefs.SetInt("Level", 9);
        SceneManager.LoadScene("Weapons");

    }
    public void Level10()
    {
        PlayerPrefs.SetInt("Level", 10);
        SceneManager.LoadScene("Weapons");

    }
    public void Level11()
    {
        PlayerPrefs.SetInt("Level", 11);
        SceneManager.LoadScene("Weapons");

    }
    public void Level12()
    {
        PlayerPrefs.SetInt("Level", 12);
        SceneManager.LoadScene("Weapons");

    }
    public void Level13()
    {
        PlayerPrefs.SetInt("Level", 13);
        SceneManager.LoadScene("Weapons");

    }
    public void Level14()
    {
        PlayerPrefs.SetInt("Level", 14);
        SceneManager.LoadScene("Weapons");

    }
    public void Level15()
    {
        PlayerPrefs.SetInt("Level", 15);
        SceneManager.LoadScene("Weapons");

    }
    public void Level16()
    {
        PlayerPrefs.SetInt("Level", 16);
        SceneManager.LoadScene("Weapons");

    }
    public void Level17()
    {
        PlayerPrefs.SetInt("Level", 17);
        SceneManager.LoadScene("Weapons");

    }
    public void Level18()
    {
        PlayerPrefs.SetInt("Level", 18);
        SceneManager.LoadScene("Weapons");

    }
    public void Level19()
    {
        PlayerPrefs.SetInt("Level", 19);
        SceneManager.LoadScene("Weapons");

    }
    public void Level20()
    {
        PlayerPrefs.SetInt("Level", 20);
        SceneManager.LoadScene("Weapons");

    }
    public void Level21()
    {
        PlayerPrefs.SetInt("Level", 21);
        SceneManager.LoadScene("Weapons");

    }
    public void Level22()
    {
        PlayerPrefs.SetInt("Level", 22);
        SceneManager.LoadScene("Weapons");

    }
    public void Level23()
    {
        PlayerPrefs.SetInt("Level", 23);
        SceneManager.LoadScene("Weapons");

    }
    public void Level24()
    {
        PlayerPrefs.SetInt("Level", 24);
        SceneManager.LoadScene("Weapons");

    }
    public void Level25()
    {
        PlayerPrefs.SetInt("Level", 25);
        SceneManager.LoadScene("Weapons");

    }
    public void Level26()
    {
        PlayerPrefs.SetInt("Level", 26);
        SceneManager.LoadScene("Weapons");

    }
    public void Level27()
    {
        PlayerPrefs.SetInt("Level", 27);
        SceneManager.LoadScene("Weapons");

    }
    public void Level28()
    {
        PlayerPrefs.SetInt("Level", 28);
        SceneManager.LoadScene("Weapons");

    }
    public void Level29()
    {
        PlayerPrefs.SetInt("Level", 29);
        SceneManager.LoadScene("Weapons");

    }
    public void Level30()
    {
        PlayerPrefs.SetInt("Level", 30);
        SceneManager.LoadScene("Weapons");

    }

    public void Rate()
    {
        Application.OpenURL("market://details?id=com.example.game");
    }
    public void BackMap()
    {
        SceneManager.LoadScene("Menu");

    }
    public void BackMain()
    {
        SceneManager.LoadScene("Main");

    }
    public void BackWeapons()
    {
        SceneManager.LoadScene("Weapons");

    }
    /// <summary>
    /// Uses the same map-to-scene pairing as Jungle, Town and Ice: 0 goes to Levels, 1 to Level2
    /// and 2 to Level3. Any other stored Map value loads nothing, so the button has no effect.
    /// </summary>
    public void BackLevels()
    {
        if (PlayerPrefs.GetInt("Map") == 0)
        {
            SceneManager.LoadScene("Levels");
        }
        if (PlayerPrefs.GetInt("Map") == 1)
        {
            SceneManager.LoadScene("Level2");
        }
        if (PlayerPrefs.GetInt("Map") == 2)
        {
            SceneManager.LoadScene("Level3");
        }
    }

    /// <summary>
    /// Plays the rewarded video only when Unity Ads reports it ready; otherwise the call does
    /// nothing, unlike ShowRewardedAdGold. No result grants a reward.
    /// </summary>
    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// On Failed it falls back to a Chartboost interstitial; Finished and Skipped only log.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }

        if (result == ShowResult.Failed)
        {
            Chartboost.showInterstitial(CBLocation.HomeScreen);
        }
    }

    /// <summary>
    /// If the video is not ready, the player still gets 1000 gold at once, together with a
    /// Chartboost interstitial. If it is ready, gold is added in HandleShowResultGold only when the
    /// video finishes.
    /// </summary>
    public void ShowRewardedAdGold()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultGold };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            Chartboost.showInterstitial(CBLocation.HomeScreen);
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 1000);
        }

    }

    /// <summary>
    /// Only Finished adds 1000 to the current saved gold and then shows an interstitial; Skipped
    /// and Failed grant nothing.
    /// </summary>
    private void HandleShowResultGold(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }

        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + 1000);
            Chartboost.showInterstitial(CBLocation.HomeScreen);
        }
    }

        /// <summary>
        /// Copies six saved values into the public fields each frame, so they follow changes made
        /// by any script within one frame. Writing these fields does not change PlayerPrefs.
        /// </summary>
        void  Update()
    {
        Map = PlayerPrefs.GetInt("Map");
        Level = PlayerPrefs.GetInt("Level");
        LevelUnlocked = PlayerPrefs.GetInt("LevelUnlock");
        Weapon = PlayerPrefs.GetInt("Weapon");
        Weapon2 = PlayerPrefs.GetInt("Weapon2");
        Gold = PlayerPrefs.GetInt("Gold");
    }



}
