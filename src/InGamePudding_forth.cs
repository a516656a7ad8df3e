/*
 * Runs a pause-time shop panel for two candy items, bought with the shared "Total_Cash" coin
 * balance. Start finds the panel by name and shows a count badge for each item flagged as bought,
 * then hides the panel. openPuddingPrompt shows the panel over a dark background, sets timeScale
 * to 0 and refreshes both counts. cross_btn hides the panel and restores time only if the pause
 * prompt is closed. Each buy method spends 250 coins for 9 more of one item, or flashes a no-coin
 * animation that false_coinlblAnim switches off.
 */
using UnityEngine;
using System.Collections;

public class InGamePudding_forth : MonoBehaviour
{


    GameObject PuddingBuy_inGame;
    public GameObject pausePrompt;
    public GameObject black_bg;

    // Use this for initialization
    void Start()
    {
        // GameObject.Find only finds active objects, so the panel must be active in the scene when
        // Start runs; it is deactivated further down, and this field is what later methods use to
        // reach it again.
        PuddingBuy_inGame = GameObject.Find("PuddingBuy_inGame");


        //for candy1
        if (PlayerPrefsX.GetBool("isCandy1_Bought_forth")) {

            // Swaps the bar for the badge and shows the stored count. Each path must match the
            // panel's child hierarchy, or FindChild returns null and the chained call throws.
            PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Bar").gameObject.SetActive (false);
            PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Badge").gameObject.SetActive (true);
            PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy1_count_forth").ToString ();
        }




        //for candy2
        if (PlayerPrefsX.GetBool("isCandy2_Bought_forth")) {

            PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Bar").gameObject.SetActive (false);
            PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Badge").gameObject.SetActive (true);
            PuddingBuy_inGame.transform.FindChild ("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("isCandy2_count_forth").ToString ();
        }


        // Hidden once setup is done; openPuddingPrompt shows it again through the stored
        // reference.
        PuddingBuy_inGame.SetActive (false);


    }

    // Update is called once per frame
    void Update()
    {



    }

    /// <summary>
    /// The prompt sets timeScale to 0, so the wait is in real time and the "no coins" animation
    /// goes off while it is open.
    /// </summary>
    IEnumerator false_coinlblAnim()
    {
        yield return new WaitForSecondsRealtime(.4f);
        // Turns off both animations whichever buy method started the coroutine.
        PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/No_coinAnim").gameObject.SetActive(false);
        PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/No_coinAnim").gameObject.SetActive(false);


        StopCoroutine("false_coinlblAnim");
    }

    void buyCandy1()
    {

        // A balance of exactly 250 buys and leaves 0.
        if (PlayerPrefs.GetInt("Total_Cash") >= 250)
        {

            NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - 250);
            // Each purchase adds 9 to the count: count 3 with cash 400 becomes count 12 with cash
            // 150.
            PlayerPrefs.SetInt("isCandy1_count_forth", PlayerPrefs.GetInt("isCandy1_count_forth") + 9);
            PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy1_count_forth").ToString();

        }
        else
        {

            PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/No_coinAnim").gameObject.SetActive(true);
            // Started by name, the form that StopCoroutine with a string needs.
            StartCoroutine("false_coinlblAnim");

        }

    }

    void buyCandy2()
    {

        // Same price and rule as buyCandy1, applied to the second item's count key.
        if (PlayerPrefs.GetInt("Total_Cash") >= 250)
        {

            NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - 250);
            PlayerPrefs.SetInt("isCandy2_count_forth", PlayerPrefs.GetInt("isCandy2_count_forth") + 9);
            PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy2_count_forth").ToString();


        }
        else
        {

            PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/No_coinAnim").gameObject.SetActive(true);
            StartCoroutine("false_coinlblAnim");
        }
    }

    public void cross_btn()
    {
        PuddingBuy_inGame.SetActive(false);
        black_bg.SetActive(false);

        // If the pause prompt is still open, the game stays paused after this panel closes.
        if (pausePrompt.activeSelf == false)
            Time.timeScale = 1;

        NewSoundController.Static.Play_popUpclose();

    }

    void openPuddingPrompt()
    {

        NewSoundController.Static.Play_popUpin();
        black_bg.SetActive(true);
        PuddingBuy_inGame.SetActive(true);
        // Pauses scaled time while the shop is open.
        Time.timeScale = 0;

        // Counts are reloaded from prefs on every open, so the badges match the stored values.
        PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy1/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy1_count_forth").ToString();

        PuddingBuy_inGame.transform.FindChild("prompt2/Page_2/buy candy2/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("isCandy2_count_forth").ToString();


    }


}
