/*
 * Hides up to ten level-select buttons based on saved progress, checking again every frame. Update
 * reads the saved map index and the highest unlocked level from PlayerPrefs. For the current map
 * it deactivates ButtonK once LevelUnlock exceeds the map's base plus K, where the base is 0, 10
 * or 20 for maps 0, 1 and 2. Buttons are only ever turned off here, never back on, and any other
 * map index changes nothing. Menu writes Map and LevelUnlock, for example in Jungle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// One component serves all three maps. It does not know which buttons belong to which map; it only
/// shifts its thresholds by the saved map index, so ButtonK is the K-th slot of whichever map is
/// current.
/// </summary>
public class Levels : MonoBehaviour
{

    /// <summary>
    /// Slots 00 to 09 are the ten buttons of the current map, and slot K is hidden when LevelUnlock
    /// &gt; base + K. The fields are public so they can be assigned in the Inspector. An unassigned
    /// slot makes Update throw once its threshold is passed.
    /// </summary>
    public GameObject Button00;
    public GameObject Button01;
    public GameObject Button02;
    public GameObject Button03;
    public GameObject Button04;
    public GameObject Button05;
    public GameObject Button06;
    public GameObject Button07;
    public GameObject Button08;
    public GameObject Button09;

    /// <summary>
    /// Because this runs every frame, a change to LevelUnlock made while the scene is open takes
    /// effect on the next frame without a reload. PlayerPrefs.GetInt returns 0 for a missing key,
    /// so a fresh save behaves as map 0 with nothing unlocked and no button hidden.
    /// </summary>
    void Update()
    {
        // Map 0 uses thresholds 0 to 9. The blocks are cumulative: each later test repeats the
        // earlier deactivations and adds one more button, so the net result is that every ButtonK
        // with LevelUnlock > K is hidden. Example: LevelUnlock = 3 passes > 0, > 1 and > 2, hiding
        // Button00 to Button02, while Button03 to Button09 keep whatever state they had.
        if (PlayerPrefs.GetInt("Map") == 0)
        {
            // Menu.Jungle seeds LevelUnlock to 1 on the first run, so Button00 is hidden as soon
            // as map 0 opens.
            if (PlayerPrefs.GetInt("LevelUnlock") > 0)
            {
                Button00.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 1)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 2)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 3)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 4)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 5)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 6)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 7)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 8)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
                Button08.SetActive(false);
            }
            // A LevelUnlock of 10 or more hides all ten buttons of map 0. Higher values change
            // nothing further here.
            if (PlayerPrefs.GetInt("LevelUnlock") > 9)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
                Button08.SetActive(false);
                Button09.SetActive(false);
            }
        }
        // Map 1 uses the same pattern shifted by 10. Example: LevelUnlock = 13 passes > 10, > 11
        // and > 12, hiding Button00 to Button02. A value of 10 or below hides nothing on this map,
        // although it would hide buttons on map 0.
        if (PlayerPrefs.GetInt("Map") == 1)
        {
            // The first threshold of map 1 is > 10, one above the > 9 that Maps uses to hide
            // UnlockTown. Reaching map 1 with LevelUnlock exactly 10 therefore leaves every button
            // here visible.
            if (PlayerPrefs.GetInt("LevelUnlock") > 10)
            {
                Button00.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 11)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 12)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 13)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 14)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 15)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 16)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 17)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 18)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
                Button08.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 19)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
                Button08.SetActive(false);
                Button09.SetActive(false);
            }
        }
        // Map 2 shifts by 20. Example: LevelUnlock = 25 passes > 20 through > 24, hiding Button00
        // to Button04. The map checks are separate ifs rather than else-if, but Map holds one
        // value per frame, so only one of the three sections does anything.
        if (PlayerPrefs.GetInt("Map") == 2)
        {
            if (PlayerPrefs.GetInt("LevelUnlock") > 20)
            {
                Button00.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 21)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 22)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 23)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 24)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 25)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 26)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 27)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
            }
            if (PlayerPrefs.GetInt("LevelUnlock") > 28)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
                Button08.SetActive(false);
            }
            // This is the last threshold: a LevelUnlock of 30 or more hides every button of map 2.
            // No section handles a map index above 2.
            if (PlayerPrefs.GetInt("LevelUnlock") > 29)
            {
                Button00.SetActive(false);
                Button01.SetActive(false);
                Button02.SetActive(false);
                Button03.SetActive(false);
                Button04.SetActive(false);
                Button05.SetActive(false);
                Button06.SetActive(false);
                Button07.SetActive(false);
                Button08.SetActive(false);
                Button09.SetActive(false);
            }
        }
    }
}
