/*
 * Keeps a static fail flag that other scripts set and read; SkipLevel adds one to the saved Level.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
    public static bool fail;

    void SkipLevel()
    {
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
    }
}
