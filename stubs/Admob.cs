// Stand-in for the AdMob component on the pause panel's ad object, which can't be had here: shows
// no ad and prints that an interstitial was asked for; Exit quits the game.
using System;
using UnityEngine;

public class Admob : MonoBehaviour
{
    public void ShowInterstitial()
    {
        Console.WriteLine("AdMob: interstitial");
    }

    public void Exit()
    {
        Application.Quit();
    }
}
