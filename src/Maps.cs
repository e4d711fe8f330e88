/*
 * Every frame, hides UnlockTown once LevelUnlock exceeds 9 and UnlockIce once it exceeds 19;
 * neither is ever shown again here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Maps : MonoBehaviour
{

    public GameObject UnlockTown;
    public GameObject UnlockIce;


    void Update()
    {

        if (PlayerPrefs.GetInt("LevelUnlock") > 9)
        {
            UnlockTown.SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelUnlock") > 19)
        {
            UnlockIce.SetActive(false);
        }
    }
}
