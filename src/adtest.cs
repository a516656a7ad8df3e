/*
 * Test harness for the game-services calls made through the Android activity's static ctx object.
 * Start seeds a default "ShowHighestScore" and sets up the recommend button's text, colour and
 * layout. OnGUI draws debug buttons that check isLogin and then either start sign-in or open
 * leaderboards or achievements, submit a score, unlock achievements, or save and load through
 * saveDataNew. A load result comes back through onLoadGame, which stores the text in loadedstring
 * and, after a 3-second wait, sets onloadReturned for saveDataNew.Update to pick up.
 */
using UnityEngine;
using System.Collections;

public class adtest : MonoBehaviour
{

    bool is_login;
    saveDataNew SDN;

    /// <summary>
    /// Static so saveDataNew can read it without a reference; null until a load callback arrives.
    /// </summary>
    public static string loadedstring = null;

    // Use this for initialization
    void Start()
    {
        // Needs an object named "Engine" that carries saveDataNew, or GetComponent is called on
        // null and throws.
        SDN = GameObject.Find("Engine").GetComponent<saveDataNew>();


        // Seeds the score only when the key is absent, so an existing score is kept.
        if (!PlayerPrefs.HasKey("ShowHighestScore"))
        {
            PlayerPrefs.SetInt("ShowHighestScore", 10);
        }


        // Each call opens and disposes its own AndroidJavaClass and AndroidJavaObject through
        // using. color_code and gp_text are field initializers, so they are already set when Start
        // runs.
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                activity.Call("intailizeGPlusText", color_code, gp_text, 9);
            }
        }


        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                activity.Call("intailizeGPlusButton", 0, 10, 0);
            }
        }

        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                activity.Call("hideplusOneButton", false);
            }
        }


    }

    /// <summary>
    /// Only logs the text it is given.
    /// </summary>
    void onSaved(string data)
    {
        Debug.Log("data saved call back from server,,,,,,," + data);
    }

    /// <summary>
    /// Stores the text before starting the wait, so the flag is never raised before loadedstring is
    /// set.
    /// </summary>
    public void onLoadGame(string data)
    {
        loadedstring = data;
        Debug.Log("loading call back from server,,,,,,," + data);
        StartCoroutine("callBackWait");
    }


    /// <summary>
    /// Set true after the wait; saveDataNew clears it after handling, so each load is processed
    /// once.
    /// </summary>
    public static bool onloadReturned;

    IEnumerator callBackWait()
    {
        // WaitForSeconds counts scaled time, so while timeScale is 0 the flag is not raised until
        // time resumes.
        yield return new WaitForSeconds(3f);
        onloadReturned = true;
        Debug.Log("onloadreturn... " + onloadReturned);
        StopCoroutine("callBackWait");
    }

    // Update is called once per frame
    void Update()
    {


    }

    string color_code = "#00a8e6";
    string gp_text = "Recommend Us";


    /// <summary>
    /// Asks isLogin first. A signed-out player only gets the sign-in request, so a second press is
    /// needed to show the leaderboards.
    /// </summary>
    void score_btn()
    {

        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                is_login = activity.Call<bool>("isLogin");
            }
        }
        if (is_login == false)
        {

            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    activity.Call("onSignInButtonClicked");
                }
            }
        }
        else
        {

            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    activity.Call("onShowLeaderboardsRequested");
                }
            }
        }
    }

    /// <summary>
    /// Same sign-in check as score_btn, but opens achievements.
    /// </summary>
    void achievement_ShowOnGP()
    {
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                is_login = activity.Call<bool>("isLogin");
            }
        }
        if (is_login == false)
        {

            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    activity.Call("onSignInButtonClicked");
                }
            }
        }
        else
        {

            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    activity.Call("onShowAchievementsRequested");
                }
            }
        }
    }


    string leaderboardname = "Best Score";
    int score = 100;

    /// <summary>
    /// GUI.Button returns true only on the click event, so each press runs its action once even
    /// though OnGUI is called several times per frame. The rects are fixed pixel positions, each
    /// 200 by 100.
    /// </summary>
    void OnGUI()
    {

        if (GUI.Button(new Rect(100f, 100f, 200f, 100f), "Connect"))
        {

            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    is_login = activity.Call<bool>("isLogin");
                }
            }
            // Connect only starts sign-in; when already signed in it does nothing.
            if (is_login == false)
            {

                using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
                {
                    using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                    {
                        activity.Call("onSignInButtonClicked");
                    }
                }
            }


        }

        if (GUI.Button(new Rect(300f, 100f, 200f, 100f), "achivement"))
        {

            achievement_ShowOnGP();

        }


        if (GUI.Button(new Rect(300f, 300f, 200f, 100f), "score"))
        {

            score_btn();

        }

        if (GUI.Button(new Rect(300f, 500f, 200f, 100f), "submit_score"))
        {

            submit_score();

        }
        if (GUI.Button(new Rect(500f, 500f, 200f, 100f), "sub_ach"))
        {

            unlock_achiv_non();

        }

        if (GUI.Button(new Rect(100f, 500f, 200f, 100f), "inc"))
        {

            unlock_achiv_inc();

        }

        if (GUI.Button(new Rect(100f, 700f, 200f, 100f), "game save"))
        {

            SDN.saveGameState();

        }

        if (GUI.Button(new Rect(300f, 700f, 200f, 100f), "game load"))
        {

            SDN.OnLoad();

        }

    }

    void submit_score()
    {
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                is_login = activity.Call<bool>("isLogin");
            }
        }

        // Signed out, nothing changes. Signed in, the stored score rises by 100 and the new total
        // is sent: the seeded 10 becomes 110 on the first submit.
        if (is_login)
        {
            PlayerPrefs.SetInt("ShowHighestScore", PlayerPrefs.GetInt("ShowHighestScore") + 100);

            int finalscore = PlayerPrefs.GetInt("ShowHighestScore");

            Debug.Log("Score:" + finalscore);

            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    activity.Call("submitScoreOnGBoard", finalscore, leaderboardname);
                }
            }

        }

    }

    void unlock_achiv_non()
    {
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {

                activity.Call("CallUnlockAchievements", "achievement_perfect_santorini_island");
            }
        }
    }

    void unlock_achiv_inc()
    {
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {

                // Passes 3 with the achievement id to the incremental unlock call.
                activity.Call("CallUnlockIncrementalAchievements", "achievement_reach_level_50", 3);
            }
        }
    }

}
