/*
 * Startup object: sets isClouds, keeps the screen awake, survives scene changes through
 * DontDestroyOnLoad, then loads "main_home" and sets the "isTestingId" pref to true.
 */
using UnityEngine;

public class engine : MonoBehaviour
{

    GameObject game_engine;
    bool is_login;
    saveDataNew SDN;

    string AppID = "105";

    public static bool isClouds;
    string PlusUrl = string.Empty;

    void Start()
    {

        isClouds = true;
        // Keeps the screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        game_engine = GameObject.Find("Engine");
        DontDestroyOnLoad(this.gameObject);
        // The scene load takes effect after this frame, so the rest of Start still runs.
        Application.LoadLevel("main_home");



        if (!PlayerPrefs.HasKey("isTestingId"))
        {
            PlayerPrefsX.SetBool("isTestingId", true);
        }

        PlayerPrefsX.SetBool("isTestingId", true);

    }

}
