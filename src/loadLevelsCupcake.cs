/*
 * Runs one cupcake level in the gameplay scene. Start resets the shared static counters, shows the
 * HUD panel and target card that match dataEntry_cupcake.targetType (1 to 6), and starts a
 * once-per-second timer for the timed types. The timer, and any other caller, feeds
 * levelCompleteConditons, which checks cash, customers and losses against the level's goals and
 * hands off to call_levelComplete or call_levelFail. Those methods write progress, stars and cash
 * to PlayerPrefs and run the result prompt coroutines. isStoreOpenInGamePlay is the shared hold
 * flag: while it is true the timer ticks without counting down.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class loadLevelsCupcake : MonoBehaviour {
	

	/// <summary>
	/// Scene objects cached in Start. They must be looked up while still active, because
	/// GameObject.Find skips inactive objects. They stay hidden until needed.
	/// </summary>
	GameObject currentLoadedLevel;
	GameObject levelCompletePrompt;
	GameObject levelFailedPrompt;
	GameObject paused_prompt;
	/// <summary>
	/// Minute and second labels. Start first points them at objects named mint and sec, then each
	/// timed target type repoints them to the labels inside its own HUD panel.
	/// </summary>
	GameObject mint;
	GameObject sec;
	GameObject current_cash;
	GameObject coins_fail;
	GameObject lost_customer_fail;
	byte once =1;
	byte oneTym;
	/// <summary>
	/// Remaining minutes and seconds, copied from manager in Start and counted down by timer.
	/// tym_mint becomes -1 when time runs out.
	/// </summary>
	int tym_mint, tym_sec;
	public GameObject blk_bg;
	Animator animator;
	GameObject pauseBtn;
	public Animator pauseAnim;
	public Animator levelCompleteAnim;
	public Animator levelFailAnim;
	public static int bonus_amount;
	public Animator buyCashAnim, rate_usAnim;

	/// <summary>
	/// Static, so it survives scene reloads. Start sets it back to false, and both the win path and
	/// the fail path set it to true.
	/// </summary>
	public static bool isLevelComplete=false;
	/// <summary>
	/// Shared hold flag: while it is true, timer refreshes the display but does not count down. The
	/// target card and the tutorial welcome raise it, and Start clears it.
	/// </summary>
	public static bool isStoreOpenInGamePlay;
	public static bool isGenerate_customer;
	bool temp1;

	GameObject InGamePanel;




	/// <summary>
	/// Used only by the pack-four bonus check in levelComplete_routine.
	/// </summary>
	DateTime installationDate;
	DateTime currentDate;
    public GameObject PuddingBuy_inGame, PuddingBtn;
    int temp4 = 0;
    private showLevelPrompt_cupcake SLP;
    private LeaderboardScript_New LSN;
    public GameObject InGamePanel1,InGamePanel2,InGamePanel3,InGamePanel4,InGamePanel5,InGamePanel6;
    public GameObject targetBoard;
    private GameObject panel_tut;
    /// <summary>
    /// Written by nextCoroutine as the current scene build index minus one. Being static, it stays
    /// readable after the home scene loads.
    /// </summary>
    public static int lastModeLoaded;
    /// <summary>
    /// Stars earned in this play, 1 to 3. levelComplete_routine sets it while showing the stars and
    /// compares it with the saved best.
    /// </summary>
    private int currentLevelStar;
	void Start () {

        panel_tut = GameObject.Find("panel_tut");
        setPuddings_value();

        SLP = GameObject.Find("level_buy_panel").GetComponent<showLevelPrompt_cupcake>();  LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();
        if (!PlayerPrefs.HasKey("HighScore")){PlayerPrefs.SetInt("HighScore", 0);}
    InGamePanel = GameObject.Find("InGamePanels");
		// Static flags and counters keep their values across scene loads, so each one is reset
		// here before the level starts.
		temp1 = false;
		isGenerate_customer = false;
		isStoreOpenInGamePlay = false;
		once =1;
		bonus_amount=0;
        isLevelComplete = false;
        pauseBtn = GameObject.Find("pause_btn");
		pauseBtn.SetActive (true);
		oneTym = 0;
		tym_sec = 0;
		tym_mint = 0;

		manager.isTimeOut = false;

		blk_bg.SetActive (false);

		coins_fail = GameObject.Find("coins_fail");
		lost_customer_fail = GameObject.Find("lost_customer_fail");


		levelCompletePrompt = GameObject.Find("Window-Completed");
		levelFailedPrompt = GameObject.Find("Window-Failed");
		paused_prompt = GameObject.Find("Window-Paused");
		mint = GameObject.Find("mint");
		sec = GameObject.Find("sec");

		// The stars are switched off while the prompt is still active and findable, and only then
		// is the prompt hidden. levelComplete_routine turns the stars on one at a time.
		levelCompletePrompt.transform.FindChild("prompt/star1").gameObject.SetActive(false);
		levelCompletePrompt.transform.FindChild("prompt/star2").gameObject.SetActive(false);
		levelCompletePrompt.transform.FindChild("prompt/star3").gameObject.SetActive(false);
		levelCompletePrompt.SetActive(false);
		levelFailedPrompt.SetActive(false);
		paused_prompt.SetActive(false);
		// Served customers and earned cash start from zero on every play, including a reload.
		customersCupcake.customerServed = 0;
		onCashClickCupcake.currentCashAmount = 0;
		tym_mint = manager.levelTimeMint ;
		tym_sec = manager.levelTimeSec;
		manager.totalCash = PlayerPrefs.GetInt ("Total_Cash");


		GameObject.Find("level_no").GetComponent<UILabel>().text=level_cupcake.selected_level.ToString();


        // Each target type shows its own HUD panel with only the goals it checks: 1 is cash and
        // time; 2 is cash and customers; 3 is cash, customers and loss limit; 4 is cash, customers
        // and time; 5 is cash, loss limit and time; 6 is loss limit and time. Timed types look up
        // mint and sec after activating their panel, because Find cannot reach labels under an
        // inactive panel.
        switch (dataEntry_cupcake.targetType)
        {
            case 1:
                InGamePanel1.SetActive(true);
                InGamePanel1.transform.FindChild("cash_img_current/target_value").gameObject.GetComponent<UILabel>().text = ("/" + manager.levelTarget.ToString());
                mint = GameObject.Find("InGamePanel1/time_img/mint");
                mint.gameObject.GetComponent<UILabel>().text = manager.levelTimeMint.ToString();
                sec = GameObject.Find("InGamePanel1/time_img/sec");
                sec.gameObject.GetComponent<UILabel>().text = manager.levelTimeSec.ToString();
                // Started by name so that call_levelComplete, call_levelFail and timer can stop it
                // with StopCoroutine("timer"). A stop by string does not reach coroutines started
                // from an IEnumerator.
                StartCoroutine("timer");
                break;
            case 2:
                InGamePanel2.SetActive(true);
                InGamePanel2.transform.FindChild("cash_img_current/target_value").gameObject.GetComponent<UILabel>().text = ("/" + manager.levelTarget.ToString());
                InGamePanel2.transform.FindChild("customers_total/totalCustomer").gameObject.GetComponent<UILabel>().text = ("/" + manager.totalCustomers.ToString());


                break;
            case 3:
                InGamePanel3.SetActive(true);
                InGamePanel3.transform.FindChild("cash_img_current/target_value").gameObject.GetComponent<UILabel>().text = ("/" + manager.levelTarget.ToString());
                InGamePanel3.transform.FindChild("customers_total/totalCustomer").gameObject.GetComponent<UILabel>().text = ("/" + manager.totalCustomers.ToString());
                InGamePanel3.transform.FindChild("customers_left/totalLoss").gameObject.GetComponent<UILabel>().text = ("/" + dataEntry_cupcake.custtomerCanLost.ToString());
                break;
            case 4:
                InGamePanel4.SetActive(true);
                InGamePanel4.transform.FindChild("cash_img_current/target_value").gameObject.GetComponent<UILabel>().text = ("/" + manager.levelTarget.ToString());
                InGamePanel4.transform.FindChild("customers_total/totalCustomer").gameObject.GetComponent<UILabel>().text = ("/" + manager.totalCustomers.ToString());

                mint = GameObject.Find("InGamePanel4/time_img/mint");
                mint.gameObject.GetComponent<UILabel>().text = manager.levelTimeMint.ToString();
                sec = GameObject.Find("InGamePanel4/time_img/sec");
                sec.gameObject.GetComponent<UILabel>().text = manager.levelTimeSec.ToString();
                StartCoroutine("timer");
                break;
            case 5:
                InGamePanel5.SetActive(true);
                InGamePanel5.transform.FindChild("cash_img_current/target_value").gameObject.GetComponent<UILabel>().text = ("/" + manager.levelTarget.ToString());
                
                InGamePanel5.transform.FindChild("customers_left/totalLoss").gameObject.GetComponent<UILabel>().text = ("/" + dataEntry_cupcake.custtomerCanLost.ToString());
                mint = GameObject.Find("InGamePanel5/time_img/mint");
                mint.gameObject.GetComponent<UILabel>().text = manager.levelTimeMint.ToString();
                sec = GameObject.Find("InGamePanel5/time_img/sec");
                sec.gameObject.GetComponent<UILabel>().text = manager.levelTimeSec.ToString();
                StartCoroutine("timer");

                break;
            case 6:
                InGamePanel6.SetActive(true);                
                mint = GameObject.Find("InGamePanel6/time_img/mint");
                mint.gameObject.GetComponent<UILabel>().text = manager.levelTimeMint.ToString();
                sec = GameObject.Find("InGamePanel6/time_img/sec");
                sec.gameObject.GetComponent<UILabel>().text = manager.levelTimeSec.ToString();
                InGamePanel6.transform.FindChild("customers_left/totalLoss").gameObject.GetComponent<UILabel>().text = ("/" + dataEntry_cupcake.custtomerCanLost.ToString());

                StartCoroutine("timer");
                break;

        }


        //to initialize target board
        switch (dataEntry_cupcake.targetType)
        {
            // The target card repeats the goals as plain numbers, with time shown as
            // minutes:seconds; for example, 2 minutes 30 seconds shows as 2:30.
            case 1:
                targetBoard.transform.FindChild("Target_1/cash_prompt/target_value").gameObject.GetComponent<UILabel>().text = (manager.levelTarget.ToString());
                targetBoard.transform.FindChild("Target_1/time_prompt/time_value").gameObject.GetComponent<UILabel>().text = (manager.levelTimeMint.ToString() +":"+ manager.levelTimeSec.ToString());
                // target_false raises the hold flag at once, so the timer does not count down
                // until the player closes the card.
                StartCoroutine(target_false(targetBoard.transform.FindChild("Target_1").gameObject));
                break;
            case 2:
                targetBoard.transform.FindChild("Target_2/cash_prompt/target_value").gameObject.GetComponent<UILabel>().text = (manager.levelTarget.ToString());
                targetBoard.transform.FindChild("Target_2/cust_prompt/cust_value").gameObject.GetComponent<UILabel>().text = (manager.totalCustomers.ToString());
                StartCoroutine(target_false(targetBoard.transform.FindChild("Target_2").gameObject));
                break;
            case 3:
                targetBoard.transform.FindChild("Target_3/cash_prompt/target_value").gameObject.GetComponent<UILabel>().text = (manager.levelTarget.ToString());
                targetBoard.transform.FindChild("Target_3/cust_prompt/cust_value").gameObject.GetComponent<UILabel>().text = (manager.totalCustomers.ToString());
                targetBoard.transform.FindChild("Target_3/cust_loss/cust_loss_value").gameObject.GetComponent<UILabel>().text = (dataEntry_cupcake.custtomerCanLost.ToString());
                StartCoroutine(target_false(targetBoard.transform.FindChild("Target_3").gameObject));
                break;
            case 4:
                targetBoard.transform.FindChild("Target_4/cash_prompt/target_value").gameObject.GetComponent<UILabel>().text = (manager.levelTarget.ToString());
                targetBoard.transform.FindChild("Target_4/cust_prompt/cust_value").gameObject.GetComponent<UILabel>().text = (manager.totalCustomers.ToString());
                targetBoard.transform.FindChild("Target_4/time_prompt/time_value").gameObject.GetComponent<UILabel>().text = (manager.levelTimeMint.ToString() + ":" + manager.levelTimeSec.ToString());
                StartCoroutine(target_false(targetBoard.transform.FindChild("Target_4").gameObject));
                break;
            case 5:
                targetBoard.transform.FindChild("Target_5/cash_prompt/target_value").gameObject.GetComponent<UILabel>().text = (manager.levelTarget.ToString());
                targetBoard.transform.FindChild("Target_5/cust_loss/cust_loss_value").gameObject.GetComponent<UILabel>().text = (dataEntry_cupcake.custtomerCanLost.ToString());
                targetBoard.transform.FindChild("Target_5/time_prompt/time_value").gameObject.GetComponent<UILabel>().text = (manager.levelTimeMint.ToString() + ":" + manager.levelTimeSec.ToString());
                StartCoroutine(target_false(targetBoard.transform.FindChild("Target_5").gameObject));
                break;
            case 6:            
                targetBoard.transform.FindChild("Target_6/cust_loss/cust_loss_value").gameObject.GetComponent<UILabel>().text = (dataEntry_cupcake.custtomerCanLost.ToString());
                 targetBoard.transform.FindChild("Target_6/time_prompt/time_value").gameObject.GetComponent<UILabel>().text = (manager.levelTimeMint.ToString() + ":" + manager.levelTimeSec.ToString());
                 StartCoroutine(target_false(targetBoard.transform.FindChild("Target_6").gameObject));
                break;
        }


        

        
        // The shop window is hidden only after setPuddings_value has already read its labels. When
        // unlimitedPudding is set, the pudding button stays hidden, and Update enforces the same
        // rule every frame.
        PuddingBuy_inGame.SetActive(false);
        if (PlayerPrefsX.GetBool("unlimitedPudding"))
        {
            PuddingBtn.SetActive(false);
        }
        // The banner stays hidden during play. homeBtn shows it again, and resume_btn hides it
        // after a pause.
        AdsManager.bannerhideAds();
    }
	/// <summary>
	/// Opens a target card over a dark backdrop. The controls are hidden and the hold flag raised
	/// first; the card appears after 0.3 s and its ok button after a further 1.5 s. Its Animator is
	/// disabled 0.8 s later, so the card rests in its final pose. These waits use scaled time and
	/// would stall if Time.timeScale were 0.
	/// </summary>
	IEnumerator target_false(GameObject g)
	{
		pauseBtn.SetActive(false);
        PuddingBtn.SetActive(false);
        isStoreOpenInGamePlay = true;
		blk_bg.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		g.SetActive(true);
		g.GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(1.5f);
		g.transform.FindChild("ok_btn").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		g.GetComponent <Animator> ().enabled = false;
		StopCoroutine ("target_false");
	}
	/// <summary>
	/// g is the card's ok button; its parent is the Target_N card that gets animated away.
	/// </summary>
	void targetOkBtn(GameObject g)
	{
		StartCoroutine (target_setfalse (g.transform.parent.gameObject));

	}

	/// <summary>
	/// Re-enables the card's Animator to play its exit for 0.7 s. It then hides the card, clears
	/// the hold and brings back the pause and pudding buttons.
	/// </summary>
	IEnumerator target_setfalse(GameObject g)
	{
		g.GetComponent <Animator> ().enabled = true;
		yield return new WaitForSeconds (0.7f);
		g.GetComponent <Animator> ().enabled = false;
		g.SetActive (false);
		blk_bg.SetActive (false);
		isStoreOpenInGamePlay = false;
		pauseBtn.SetActive (true);
        PuddingBtn.SetActive(true);
        // In tutorial mode the hold is raised again at once and the welcome panel is shown, so the
        // timer stays held until hide_welcomeTut runs.
        if (PlayerPrefsX.GetBool("isTutorial_cupcake"))
        {
            isStoreOpenInGamePlay = true;
            pauseBtn.SetActive(false);
            blk_bg.SetActive(true);
            panel_tut.transform.FindChild("tut_welcome").gameObject.SetActive(true);
        }
		StopCoroutine ("target_setfalse");
	
	}



	/// <summary>
	/// Runs every frame to bank pending purchases, keep the screen awake, and keep the pudding
	/// button and score label in step with the saved flags.
	/// </summary>
	void Update () {
	    
        


        // The store sets this flag. The pending ActualCash amount is added to Total_Cash once and
        // then zeroed, so a later frame cannot add it again. For example, 500 pending and 1200
        // saved gives 1700 saved and 0 pending.
        if (StoreManagerScript.isOnceUpdateValue)
        {
            StoreManagerScript.isOnceUpdateValue = false;

            //adding actual cash with coins
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("ActualCash")) + (PlayerPrefs.GetInt("Total_Cash")));
            PlayerPrefs.SetInt("ActualCash", 0);
        }
		// -1 is Unity's never-sleep value; it is reapplied every frame.
		Screen.sleepTimeout = (-1);
		Input.multiTouchEnabled = true;



        // While no booster has been bought there is nothing to use, so the pudding button is
        // hidden.
        if (PlayerPrefs.GetInt("PuddingBuyCount") < 1)
        {
            if (PuddingBtn.activeSelf)
            {
                PuddingBtn.SetActive(false);
            }
        }
        if (PlayerPrefsX.GetBool("unlimitedPudding"))

        {
            PuddingBtn.SetActive(false);
        }


		// With neither bonus active, the completed prompt shows the raw earned cash, and this line
		// rewrites the label each frame.
		if(levelCompletePrompt.activeSelf && !(PlayerPrefsX.GetBool("isPack4Bought")) && PlayerPrefs.GetInt("AddMultiplier")==0)
		{
			levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text = onCashClickCupcake.currentCashAmount.ToString();
		}

	}




	/// <summary>
	/// Ends the level as a win. It closes every overlay, restores timeScale to 1 so the result
	/// coroutine's scaled waits can run, and stops the timer. It records progress before
	/// levelComplete_routine shows the prompt.
	/// </summary>
	void call_levelComplete()
	{
		// This counter grows by one per win; call_levelFail resets it to 0.
		PlayerPrefs.SetInt ("continusNoLevelWin", (PlayerPrefs.GetInt ("continusNoLevelWin") + 1));

        panel_tut.SetActive(false);
        pauseBtn.SetActive(false);
        PuddingBtn.SetActive(false);
        PuddingBuy_inGame.SetActive(false);
        paused_prompt.SetActive(false);

        Time.timeScale = 1;
		StopCoroutine("timer");
        isLevelComplete = true;
        manager.isTimeOut = false;

		blk_bg.SetActive(true);
		isLevelComplete=true;

		//play sound left
		NewSoundController.Static.Play_levelComplete();
        // The rate-us counter is loaded from prefs into manager, incremented and saved back.
        manager.rateUs_counting = PlayerPrefs.GetInt("rateUs_counting"); manager.rateUs_counting += 1; PlayerPrefs.SetInt("rateUs_counting", manager.rateUs_counting);

        



        // Marks the next level as playable. Level numbers start at 1 and the array is zero-based,
        // so writing index selected_level flags the level after this one. For example, finishing
        // level 4 sets index 4, which chkLevel reads when the player moves on to level 5. Level 60
        // writes nothing here.
        if (level_cupcake.selected_level < 60)
        {levelstardata_cupcake.Level_no_arrayCupcake = (PlayerPrefsX.GetIntArray("Level_no_arrayCupcake"));
            levelstardata_cupcake.Level_no_arrayCupcake[level_cupcake.selected_level] = 1;PlayerPrefsX.SetIntArray("Level_no_arrayCupcake", levelstardata_cupcake.Level_no_arrayCupcake);
        }
        // HighScore is a running total across all wins; for example, 900 saved plus 250 earned
        // saves 1150. It is passed to LSN only when isTestingId is set.
        PlayerPrefs.SetInt("HighScore", (PlayerPrefs.GetInt("HighScore") + onCashClickCupcake.currentCashAmount)); if (PlayerPrefsX.GetBool("isTestingId")) { LSN.submitScore(PlayerPrefs.GetInt("HighScore")); }
        StartCoroutine ("levelComplete_routine");
	}

	/// <summary>
	/// Ends the level as a loss. It resets the win counter, restores timeScale to 1 so the
	/// following scaled waits finish, stops the timer, hides the controls and fills the failed
	/// prompt.
	/// </summary>
	void call_levelFail()
	{
		PlayerPrefs.SetInt ("continusNoLevelWin", (0));

        panel_tut.SetActive(false);

		
		paused_prompt.SetActive(false);
		isLevelComplete=true;
		Time.timeScale = 1;
		StopCoroutine("timer");
		manager.isTimeOut = false;
        PuddingBtn.SetActive(false);
        PuddingBuy_inGame.SetActive(false);
        paused_prompt.SetActive(false);
        pauseBtn.SetActive(false);
		blk_bg.SetActive(true);

		//negative sound
		NewSoundController.Static.Play_levelfail();
        
		levelFailedPrompt.SetActive(true);


		// Type 6 has no cash target, so its fail prompt hides the target value and shows a
		// separate message instead.
		if(dataEntry_cupcake.targetType==6)
		{
			levelFailedPrompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text = "Level "+level_cupcake.selected_level.ToString();
			levelFailedPrompt.transform.FindChild("prompt/TargetValue").gameObject.SetActive(false);
			levelFailedPrompt.transform.FindChild("prompt/Target").gameObject.SetActive(false);

			levelFailedPrompt.transform.FindChild("prompt/target6_fail").gameObject.SetActive(true);
		}
		else
		{
			levelFailedPrompt.transform.FindChild("prompt/target6_fail").gameObject.SetActive(false);
			levelFailedPrompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text = "Level "+level_cupcake.selected_level.ToString();
			levelFailedPrompt.transform.FindChild("prompt/TargetValue").gameObject.GetComponent<UILabel>().text = manager.levelTarget.ToString();
		}

		pauseBtn.SetActive(false);
		StartCoroutine("startAdd");
		StartCoroutine("levelFail_routine");
		
	}
	/// <summary>
	/// After 0.5 s, bumps AdsManager.showFullAddCounter once per finished level, win or loss.
	/// </summary>
	IEnumerator startAdd()
	{
		yield return new WaitForSeconds(0.5f);
		AdsManager.showFullAddCounter += 1;
		StopCoroutine ("startAdd");
	}

	/// <summary>
	/// Freezes the game 0.7 s after it starts. The wait has to come first, because a scaled wait
	/// never finishes once timeScale is 0.
	/// </summary>
	IEnumerator pause_game_intut()
	{
		yield return new WaitForSeconds(0.7f);
		Time.timeScale = 0;
		StopCoroutine ("pause_game_intut");
	}


	/// <summary>
	/// Volume and timeScale are global and persist across scene loads, so both are restored before
	/// reloading.
	/// </summary>
	public void reloadBtn()
	{
		AudioListener.volume = 1;
		Time.timeScale = 1;
		
		// The completed prompt's level label holds only the number, as levelComplete_routine
		// writes it without a prefix, so Convert.ToInt32 can parse it back. The other prompts use
		// "Level N" and are not read here.
		if(levelCompletePrompt.activeSelf)
		{
			level_cupcake.selected_level=System.Convert.ToInt32( levelCompletePrompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text );
		}
		
		NewSoundController.Static.Play_btnclick();
		// Reloads the current scene index after 0.5 s. Start then resets all per-play state.
		StartCoroutine("reloadCoroutine");
	}

	
	
	/// <summary>
	/// Reads the finished level from the completed prompt, steps to the next level and lets
	/// chkLevel choose between loading it and showing a purchase prompt.
	/// </summary>
	public void nextBtn()
	{

		AudioListener.volume = 1;
		
		NewSoundController.Static.Play_btnclick();
		

		Time.timeScale = 1;
		levelstardata_cupcake.Level_no_arrayCupcake = (PlayerPrefsX.GetIntArray("Level_no_arrayCupcake"));


		level_cupcake.selected_level=System.Convert.ToInt32( levelCompletePrompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text );
		level_cupcake.selected_level+=1;
		
        chkLevel();
        

	}
    /// <summary>
    /// Loads newGamePlay for the selected level if that level is unlocked and its ingredient
    /// requirement is met. Odd levels 3 to 39 each need a minimum purchase count of one ingredient;
    /// for example, level 7 needs baseBuyCount of at least 2 and level 23 needs 3. When the count
    /// is short, SLP is told which level's prompt to show instead.
    /// </summary>
    void chkLevel()
    {
        levelstardata_cupcake.Level_no_arrayCupcake = (PlayerPrefsX.GetIntArray("Level_no_arrayCupcake"));


        // The unlock flag is read at index selected_level-1, the slot call_levelComplete set for
        // it. Zero means locked, and then neither a prompt nor a load happens.
        if (levelstardata_cupcake.Level_no_arrayCupcake[level_cupcake.selected_level - 1] != 0)
        {
            if (level_cupcake.selected_level == 3)
            {
                if (PlayerPrefs.GetInt("creamBuyCount") < 1)
                {
                    NewSoundController.Static.Play_popUpin();
                    // prompt_no tells the buy panel which level's requirement to show; setting
                    // is_show_levelprompt hands control over to it.
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 5)
            {
                if (PlayerPrefs.GetInt("icingBuyCount") < 1)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 7)
            {
                if (PlayerPrefs.GetInt("baseBuyCount") < 2)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 9)
            {
                if (PlayerPrefs.GetInt("fruitBuyCount") < 1)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            } 
            else if (level_cupcake.selected_level == 11)
            {
                if (PlayerPrefs.GetInt("toppingsBuyCount") < 1)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 13)
            {
                if (PlayerPrefs.GetInt("baseFillBuyCount") < 2)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 15)
            {
                if (PlayerPrefs.GetInt("icingBuyCount") < 2)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 17)
            {
                if (PlayerPrefs.GetInt("fruitBuyCount") < 2)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 19)
            {
                if (PlayerPrefs.GetInt("PuddingBuyCount") < 1)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 21)
            {
                if (PlayerPrefs.GetInt("toppingsBuyCount") < 1)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 23)
            {
                if (PlayerPrefs.GetInt("baseBuyCount") < 3)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            } 
            else if (level_cupcake.selected_level == 25)
            {
                if (PlayerPrefs.GetInt("creamBuyCount") < 2)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 27)
            {
                if (PlayerPrefs.GetInt("PuddingBuyCount") < 2)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 29)
            {
                if (PlayerPrefs.GetInt("baseFillBuyCount") < 3)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 31)
            {
                if (PlayerPrefs.GetInt("icingBuyCount") < 3)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            } 
            else if (level_cupcake.selected_level == 33)
            {
                if (PlayerPrefs.GetInt("fruitBuyCount") < 3)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 35)
            {
                if (PlayerPrefs.GetInt("PuddingBuyCount") < 3)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            }

            else if (level_cupcake.selected_level == 37)
            {
                if (PlayerPrefs.GetInt("creamBuyCount") < 3)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            } 
            else if (level_cupcake.selected_level == 39)
            {
                if (PlayerPrefs.GetInt("toppingsBuyCount") < 3)
                {
                    NewSoundController.Static.Play_popUpin();
                    SLP.prompt_no = level_cupcake.selected_level;
                    SLP.is_show_levelprompt = true;
                }else{NewSoundController.Static.Play_btnclick();Application.LoadLevel("newGamePlay");}


            } 
            else
            {
                // Levels without an ingredient requirement load directly.
                NewSoundController.Static.Play_btnclick();
                Application.LoadLevel("newGamePlay");
            }



        }

    }

	IEnumerator nextCoroutine()
	{
		yield return new WaitForSeconds (0.3f);
		// The scene build index minus one is kept in the static lastModeLoaded before the home
		// scene replaces this one.
		int temp = Application.loadedLevel;
		loadLevelsCupcake.lastModeLoaded = temp - 1;
		Application.LoadLevel("home_cupcake");
		StopCoroutine("nextCoroutine");
	}
	IEnumerator reloadCoroutine()
	{
		yield return new WaitForSeconds (0.5f);
		int temp = Application.loadedLevel;
		Application.LoadLevel(temp);
		StopCoroutine("reloadCoroutine");
	}
	/// <summary>
	/// Restores the global volume and timeScale, so the home scene does not start muted or frozen.
	/// The 0.4 s scaled wait in homeCoroutine depends on timeScale being 1 here.
	/// </summary>
	public void homeBtn()
	{
		AudioListener.volume = 1;
		Time.timeScale = 1;

		NewSoundController.Static.Play_btnclick();
		
		StartCoroutine("homeCoroutine");
		// Shows the banner again, since Start hid it for gameplay.
		AdsManager.bannerShowAds();
		
	}

	IEnumerator homeCoroutine()
	{
		yield return new WaitForSeconds (0.4f);

		Application.LoadLevel("home_cupcake");
		StopCoroutine("homeCoroutine");
	}


	public void pause_btn()
	{
		if(!levelCompletePrompt.activeSelf || !levelFailedPrompt.activeSelf)
		{

			NewSoundController.Static.Play_popUpin();
			paused_prompt.transform.FindChild("black").gameObject.SetActive(true);
			StartCoroutine("pauseCoroutine");
		}
	}

	/// <summary>
	/// Fills and shows the pause prompt and mutes audio globally, then freezes time after 0.4 s.
	/// The freeze comes last, because this coroutine's own scaled wait would never end once
	/// timeScale is 0. While time is frozen, timer's one-second wait also stops, which is what
	/// halts the countdown.
	/// </summary>
	IEnumerator pauseCoroutine()
	{
		// A zero wait defers the rest of the routine to the next frame.
		yield return new WaitForSeconds (0f);
        pauseBtn.SetActive(false);
        blk_bg.SetActive(true);
		paused_prompt.transform.FindChild("prompt/level_no").gameObject.GetComponent<UILabel>().text = "Level "+level_cupcake.selected_level.ToString();
		paused_prompt.transform.FindChild("prompt/TargetValue").gameObject.GetComponent<UILabel>().text = manager.levelTarget.ToString();


		paused_prompt.SetActive(true);
		AudioListener.volume = 0;	

		yield return new WaitForSeconds (0.4f);
		Time.timeScale = 0;

		StopCoroutine("pauseCoroutine");
	}

	/// <summary>
	/// timeScale goes back to 1 before resumeCoroutine starts, because its 0.1 s scaled wait would
	/// stall at 0. The pause button only returns after that wait.
	/// </summary>
	public void resume_btn()
	{
		paused_prompt.transform.FindChild("black").gameObject.SetActive(false);
		AudioListener.volume = 1;	
		Time.timeScale = 1;
		NewSoundController.Static.Play_popUpclose();
		StartCoroutine("resumeCoroutine");
		blk_bg.SetActive(false);
        AdsManager.bannerhideAds();
	}
	
	IEnumerator resumeCoroutine()
	{
		yield return new WaitForSeconds (0.1f);


		pauseBtn.SetActive(true);paused_prompt.SetActive(false);
		
		Time.timeScale = 1;
		StopCoroutine("resumeCoroutine");
	}
	
	/// <summary>
	/// Shows the win prompt, awards stars and bonuses in timed steps, then saves the best star
	/// count. Every step uses scaled waits, so it relies on call_levelComplete having set timeScale
	/// to 1.
	/// </summary>
	IEnumerator levelComplete_routine()
	{

        if (level_cupcake.selected_level == 1)
        {
            PlayerPrefsX.SetBool("complete_1Level", true);
        }
        // This flag is saved whenever a level is won with no customer lost; nothing here clears
        // it.
        if (customersCupcake.customerLost==0)
		{
            PlayerPrefs.SetInt("level_witoutLosingACustomer", (1));
		}

        paused_prompt.SetActive(false);
        Time.timeScale = 1;

        PuddingBtn.SetActive(false);
        PuddingBuy_inGame.SetActive(false);
        paused_prompt.SetActive(false);
        pauseBtn.SetActive(false);
		levelCompletePrompt.SetActive(true);
		levelCompletePrompt.transform.FindChild ("prompt/level_no").gameObject.GetComponent<UILabel>().text = level_cupcake.selected_level.ToString();
		levelCompletePrompt.transform.FindChild ("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text = onCashClickCupcake.currentCashAmount.ToString();


		// On level 60 Replay takes Next's position and Next is hidden.
		if (level_cupcake.selected_level == 60) {
			// Hiding Next at level 60 keeps nextBtn from asking chkLevel for level 61.
			levelCompletePrompt.transform.FindChild ("prompt/replay").gameObject.transform.position = levelCompletePrompt.transform.FindChild ("prompt/next").gameObject.transform.position;
			levelCompletePrompt.transform.FindChild ("prompt/next").gameObject.SetActive (false);
		}

		yield return new WaitForSeconds (0.5f);

        // Every win earns at least one star.
        NewSoundController.Static.Play_star1();
        levelCompletePrompt.transform.FindChild("prompt/star1").gameObject.SetActive(true);
        currentLevelStar = 1;
		// Type 6 has no cash target, so a type 6 win always shows three stars.
		if (dataEntry_cupcake.targetType == 6) {
			yield return new WaitForSeconds (0.3f);
			NewSoundController.Static.Play_star2();
            levelCompletePrompt.transform.FindChild("prompt/star2").gameObject.SetActive(true);

			yield return new WaitForSeconds (0.3f);
			NewSoundController.Static.Play_star3();
            levelCompletePrompt.transform.FindChild("prompt/star3").gameObject.SetActive(true);
            currentLevelStar = 3;
		} 
		else {
			// The other types grade by cash against the target: at least 1.5 times the target
			// earns a second star, and at least 1.7 times earns a third. With a target of 200, 300
			// gives two stars and 340 gives three. Both checks run in turn, so a third star plays
			// the second one first.
			if (onCashClickCupcake.currentCashAmount>=manager.levelTarget*1.5f) 
			{
				yield return new WaitForSeconds (0.3f);
				NewSoundController.Static.Play_star2();
                levelCompletePrompt.transform.FindChild("prompt/star2").gameObject.SetActive(true);
                currentLevelStar = 2;
			}
            if (onCashClickCupcake.currentCashAmount >= manager.levelTarget*1.7f)
			{
				yield return new WaitForSeconds (0.3f);
				NewSoundController.Static.Play_star3();
                levelCompletePrompt.transform.FindChild("prompt/star3").gameObject.SetActive(true);
				currentLevelStar=3;
			}
		}


		yield return new WaitForSeconds (0f);

		if (PlayerPrefsX.GetBool ("isPack4Bought")) 
		{
			// Pack4BuyingTime holds a DateTime.ToBinary value stored as text, which FromBinary
			// turns back into a date.
			long temp = System.Convert.ToInt64 (PlayerPrefs.GetString ("Pack4BuyingTime"));
			
			installationDate = DateTime.FromBinary (temp);
			
			currentDate = System.DateTime.Now.Date;
			// Both dates are cut to midnight, so the difference is a whole number of days
			// expressed in minutes: 0 on the purchase day and 1440 the day after. Only the
			// purchase day passes the 240-minute check; any later day clears isPack4Bought.
			TimeSpan difference = currentDate.Subtract (installationDate.Date);
			int get_mint = System.Convert.ToInt32 (difference.TotalMinutes);
			
			if (get_mint <= 240) {
				// The bonus works from the label, not from currentCashAmount. The label shows four
				// times the earned cash while Total_Cash gains three times it; for example, 100
				// shows 400 and adds 300.
				int temp_coin = System.Convert.ToInt32( levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text);
				levelCompletePrompt.transform.FindChild ("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text = (temp_coin*4).ToString();

                PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash", 0) + (temp_coin * 3)));
			}
			else {
				PlayerPrefsX.SetBool("isPack4Bought",false);			
			}
		}



		manager.totalCash=PlayerPrefs.GetInt("Total_Cash");

        // The multiplier also reads the label, which may already include the pack bonus, so the
        // two bonuses stack. With a multiplier of 2, 100 becomes 400 and then 800, and Total_Cash
        // gains 300 and then 400 more. Total_Cash always receives the label value times the
        // multiplier minus one.
        if (PlayerPrefs.GetInt("AddMultiplier") > 0)
        {
            int temp_coin = System.Convert.ToInt32(levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text);
            levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text = (temp_coin * (PlayerPrefs.GetInt("AddMultiplier"))).ToString();
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash", 0) + (temp_coin * (PlayerPrefs.GetInt("AddMultiplier") - 1))));
        }


        yield return new WaitForSeconds(0.1f);
        // Stars are saved only for levels up to 60, and only when they beat the best stored for
        // that level. Index selected_level-1 is that level's slot.
        if (level_cupcake.selected_level <= 60 && currentLevelStar>levelstardata_cupcake.Level_star_arrayCupcake[level_cupcake.selected_level-1])
		{
			levelstardata_cupcake.Level_star_arrayCupcake = (PlayerPrefsX.GetIntArray ("Level_star_arrayCupcake"));
			
			levelstardata_cupcake.Level_star_arrayCupcake [level_cupcake.selected_level-1] =currentLevelStar;
			PlayerPrefsX.SetIntArray ("Level_star_arrayCupcake", levelstardata_cupcake.Level_star_arrayCupcake);
		}

		StartCoroutine("startAdd");
		StopCoroutine ("levelComplete_routine");

        if (levelCompletePrompt.activeSelf && !(PlayerPrefsX.GetBool("isPack4Bought")) && PlayerPrefs.GetInt("AddMultiplier") < 0)
        {
            levelCompletePrompt.transform.FindChild("prompt/YourscoreValue").gameObject.GetComponent<UILabel>().text = onCashClickCupcake.currentCashAmount.ToString();
        }
	}


	/// <summary>
	/// After 0.5 s, fills the fail prompt. The unserved count is total customers minus served
	/// customers; for example, 20 total and 14 served shows 6. The cash label shows what was
	/// earned.
	/// </summary>
	IEnumerator levelFail_routine()
	{
		yield return new WaitForSeconds (0.5f);
		pauseBtn.SetActive(false);
		levelFailedPrompt.SetActive(true);
		lost_customer_fail.GetComponent<UILabel> ().text = (manager.totalCustomers - customersCupcake.customerServed).ToString ();
		coins_fail.GetComponent<UILabel> ().text = onCashClickCupcake.currentCashAmount.ToString ();
		StopCoroutine ("levelFail_routine");

	}



	
	/// <summary>
	/// A one-second countdown that starts itself again by name each tick instead of looping.
	/// WaitForSeconds uses scaled time, so pausing with timeScale 0 halts it. At zero seconds it
	/// takes a minute: the seconds go to 59 and the minutes drop by one, with a zero-padded minute
	/// label. Trace from 1:00: the first tick rolls to 00:59, 59 more ticks reach 00:00, and the
	/// next tick drops the minute to -1. That shows 00:00, sets manager.isTimeOut and calls
	/// levelCompleteConditons.
	/// </summary>
	IEnumerator timer()
	{
		yield return new WaitForSeconds(1f);

		if (tym_sec > 0 || isStoreOpenInGamePlay) {
            // While the hold is on, the clock only ticks on, so at zero seconds the minute is not
            // rolled over behind the overlay either.
            if (!isStoreOpenInGamePlay)
            { tym_sec -= 1; }
			
			// Seconds under 10 get a leading zero; for example, 7 shows as 07.
			if (tym_sec >= 10) {
				sec.GetComponent<UILabel>().text = tym_sec.ToString();
			} else if (tym_sec < 10) {
				sec.GetComponent<UILabel> ().text = ("0" + tym_sec.ToString ());
			}
			
			
			StartCoroutine ("timer");
		} else if (tym_sec == 0) {
			tym_sec = 60;
			sec.GetComponent<UILabel> ().text = tym_sec.ToString ();
			if (tym_mint >= 0) {
				tym_mint -= 1;
				tym_sec -= 1;
				// At -1 no new tick is started, and the block below ends the level instead.
				if (tym_mint != -1) {
					mint.GetComponent<UILabel> ().text = ("0" + tym_mint.ToString ());
					sec.GetComponent<UILabel> ().text = tym_sec.ToString ();
					StartCoroutine ("timer");
				}
			}

		}
		
		
		if (tym_mint == -1) {
			
			mint.GetComponent<UILabel> ().text = "00";
			sec.GetComponent<UILabel> ().text = "00";
			manager.isTimeOut = true;
			
			
			levelCompleteConditons();
			StopCoroutine ("timer");
		}


	}

	/// <summary>
	/// Loads the home scene directly, without the delay or the timeScale reset that homeBtn
	/// applies.
	/// </summary>
	void home_btn_prompt(){
		AudioListener.volume = 1;	

		Application.LoadLevel ("home_cupcake");

	}

	public void store_btn()
	{
		
		Application.LoadLevel ("storeCupcake");
	}


	/// <summary>
	/// Checks the current state against the level's goal type and ends the level once the outcome
	/// is settled. When the outcome is still open, it returns without ending anything. timer calls
	/// it on time out, and it is public so other code can call it as well.
	/// </summary>
	public void levelCompleteConditons()
	{
		//checking whether any bubbles is get cliked?
		int temp_count = 0;
		// Every object tagged cash has count_me set before the check runs; temp_count counts them.
		GameObject[] bubbles = GameObject.FindGameObjectsWithTag ("cash");
		foreach (GameObject g in bubbles) {
			temp_count++;
			g.GetComponent<onCashClickCupcake> ().count_me = true;
		}
		


		switch (dataEntry_cupcake.targetType) {

				
		case 1:
			// Type 1 is checked only at time out: cash at or above the target wins.
			if(manager.isTimeOut) // time complete only
			{
				if(onCashClickCupcake.currentCashAmount>=manager.levelTarget)
				{
					call_levelComplete ();
				}				
				else
				{
					call_levelFail();
				}
			}
			break;
			
		// Type 2 waits until dataEntry_cupcake.customersGenerated reaches manager.totalCustomers,
		// then wins or fails on cash alone.
		case 2:
			//target cash & customer without losing/servering them
			
			if (dataEntry_cupcake.customersGenerated>=manager.totalCustomers) {
				

				if(onCashClickCupcake.currentCashAmount>=manager.levelTarget)
				{
					call_levelComplete ();
				}	
				else
				{
					call_levelFail();
				}	
			}
			break;
			
		// Type 3 fails as soon as losses reach the allowance; for example, an allowance of 3 fails
		// on the third loss. Once every customer has been generated, enough cash wins. Because the
		// first check already catches losses at the allowance, the <= test below only passes when
		// losses are below it.
		case 3:
			//total cash & customer, losing them upto limit
            if (customersCupcake.customerLost >= dataEntry_cupcake.custtomerCanLost)
            {
                call_levelFail();
            }
            else if (manager.totalCustomers - dataEntry_cupcake.customersGenerated <= 0)
            {
                

                if (customersCupcake.customerLost <= dataEntry_cupcake.custtomerCanLost && onCashClickCupcake.currentCashAmount >= manager.levelTarget)
                {
                    call_levelComplete();
                }
                else
                {

                    call_levelFail();
                }
            }

		    break;
			
		// Type 4 is settled by whichever comes first, time out or all customers generated, and the
		// result then depends only on cash.
		case 4:
			// target cash or time toalcustomer without losings///No unwanted customers

			if(manager.isTimeOut || ((manager.totalCustomers - dataEntry_cupcake.customersGenerated)<=0))
            {
				if(onCashClickCupcake.currentCashAmount>=manager.levelTarget)
				{
					call_levelComplete ();
				}				
				else
				{
					call_levelFail();
				}
			}
			break;
			
		// Type 5 fails when losses reach the allowance. At time out it wins with losses within the
		// allowance and enough cash.
		case 5:
			//target time & cash, losing customer upto mentioned

            if (customersCupcake.customerLost >= dataEntry_cupcake.custtomerCanLost)
            {
                call_levelFail();
            }
            else if (manager.isTimeOut)
            {

                
                    if (customersCupcake.customerLost <= dataEntry_cupcake.custtomerCanLost && onCashClickCupcake.currentCashAmount >= manager.levelTarget)
                    {
                        call_levelComplete();
                    }
                    else
                    {
                        call_levelFail();
                    }
            }




			
		    break;

		
		// Type 6 wins only at time out with no customer lost. Any call before time out, or any
		// call with a loss, fails the level.
		case 6:
			//time limit with no losing
			
			if(manager.isTimeOut && customersCupcake.customerLost==0)
            {
                call_levelComplete();
            }
            else
            {
                call_levelFail();
            }
			break;
		}
	}



    /// <summary>
    /// Opens the in-game booster shop and freezes the game. The second and third items unlock by
    /// PuddingBuyCount, which the buy methods raise: 2 or more shows ItemR2's buy button, and 3 or
    /// more shows ItemR3's. Below those values, the item's lock is shown instead.
    /// </summary>
    void openPudding_prompt()
    {
        PuddingBuy_inGame.SetActive(true);
        if (PlayerPrefs.GetInt("PuddingBuyCount") >= 2)
        {
            PuddingBuy_inGame.transform.FindChild("bg/Panel/ItemR2/Lock").gameObject.SetActive(false);
            PuddingBuy_inGame.transform.FindChild("bg/Panel/ItemR2/buy_btn").gameObject.SetActive(true);
        }
        else
        {
            PuddingBuy_inGame.transform.FindChild("bg/Panel/ItemR2/Lock").gameObject.SetActive(true);
            PuddingBuy_inGame.transform.FindChild("bg/Panel/ItemR2/buy_btn").gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("PuddingBuyCount") >= 3)
        {
            PuddingBuy_inGame.transform.FindChild("bg/Panel/ItemR3/Lock").gameObject.SetActive(false);
            PuddingBuy_inGame.transform.FindChild("bg/Panel/ItemR3/buy_btn").gameObject.SetActive(true);
        }
        else
        {
            PuddingBuy_inGame.transform.FindChild("bg/Panel/ItemR3/Lock").gameObject.SetActive(true);
            PuddingBuy_inGame.transform.FindChild("bg/Panel/ItemR3/buy_btn").gameObject.SetActive(false);
        }

        // The timer's scaled wait stops while the shop is open.
        Time.timeScale = 0;
       
    }

    /// <summary>
    /// Time resumes only if the pause prompt is not showing, so closing the shop from a paused game
    /// keeps the game frozen.
    /// </summary>
    void cloasePudding_prompt()
    {
        PuddingBuy_inGame.SetActive(false);
        if (!paused_prompt.activeSelf)
        {
            Time.timeScale = 1;
        }
    }
    /// <summary>
    /// Copies the three booster counts into their shop labels. Start calls it before hiding the
    /// shop, because Find misses inactive objects.
    /// </summary>
    void setPuddings_value()
    {
        GameObject itemR1 = GameObject.Find("ItemR1");
        itemR1.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("sweetBallCount_cupcake").ToString();

        GameObject itemR2 = GameObject.Find("ItemR2");
        itemR2.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cookieCount_cupcake").ToString();

        GameObject itemR3 = GameObject.Find("ItemR3");
        itemR3.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("colorcandyCount_cupcake").ToString();
    }

    /// <summary>
    /// Each buy method charges a fixed price from Total_Cash, adds 10 of its booster and raises
    /// PuddingBuyCount to its tier without ever lowering it. With too little cash, nothing changes.
    /// Sweet balls cost 110 and set tier 1; for example, 150 cash leaves 40.
    /// </summary>
    void buy_sweetBalls()
    {
        int itemCost = 110;
        GameObject itemR1 = GameObject.Find("ItemR1");

        if (PlayerPrefs.GetInt("Total_Cash") >= itemCost)
        {
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - itemCost));
            PlayerPrefs.SetInt("sweetBallCount_cupcake", PlayerPrefs.GetInt("sweetBallCount_cupcake") + 10);

            if (PlayerPrefs.GetInt("PuddingBuyCount") < 1)
            {
                PlayerPrefs.SetInt("PuddingBuyCount", 1);
            }
            itemR1.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("sweetBallCount_cupcake").ToString();
        }
    }

    /// <summary>
    /// Cookies cost 140 and raise the tier to 2, which unlocks ItemR2 the next time the shop opens.
    /// </summary>
    void buy_cookie()
    {
        GameObject itemR2 = GameObject.Find("ItemR2");
        int itemCost = 140;
        if (PlayerPrefs.GetInt("Total_Cash") >= itemCost)
        {

            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - itemCost));
            PlayerPrefs.SetInt("cookieCount_cupcake", PlayerPrefs.GetInt("cookieCount_cupcake") + 10);
            if (PlayerPrefs.GetInt("PuddingBuyCount") < 2)
            {
                PlayerPrefs.SetInt("PuddingBuyCount", 2);
            }
            itemR2.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cookieCount_cupcake").ToString();
        }
    }

    /// <summary>
    /// Color candy costs 160 and raises the tier to 3, which unlocks ItemR3.
    /// </summary>
    void buy_colorCandy()
    {
        GameObject itemR3 = GameObject.Find("ItemR3");
        int itemCost = 160;
        if (PlayerPrefs.GetInt("Total_Cash") >= itemCost)
        {
            PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash") - itemCost));
            PlayerPrefs.SetInt("colorcandyCount_cupcake", PlayerPrefs.GetInt("colorcandyCount_cupcake") + 10);
            if (PlayerPrefs.GetInt("PuddingBuyCount") < 3)
            {
                PlayerPrefs.SetInt("PuddingBuyCount", 3);
            }
            itemR3.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("colorcandyCount_cupcake").ToString();
        }
    }

    /// <summary>
    /// Closes the tutorial welcome panel that target_setfalse opened, and clears the hold flag so
    /// the timer counts down again. Colliders on two named scene objects are also switched off
    /// here.
    /// </summary>
    void hide_welcomeTut()
    {
        blk_bg.SetActive(false);
        panel_tut.transform.FindChild("tut_welcome").gameObject.SetActive(false);
        isStoreOpenInGamePlay = false;
        pauseBtn.SetActive(true);
        GameObject.Find("0/baseGreen").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("1/baseFillGreen").GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Each inAppCoinBuy method passes one fixed product identifier to Billing_New.purchase; the
    /// six methods differ only in that string.
    /// </summary>
    public void inAppCoinBuy1()
    {
        Billing_New.purchase("cookingstory2016.games.pack1");
    }
    public void inAppCoinBuy2()
    {
        Billing_New.purchase("cookingstory2016.games.pack2");
    }
    public void inAppCoinBuy3()
    {
        Billing_New.purchase("cookingstory2016.games.pack3");
    }
    public void inAppCoinBuy4()
    {
        Billing_New.purchase("cookingstory2016.games.pack4");
    }
    public void inAppCoinBuy5()
    {
        Billing_New.purchase("cookingstory2016.games.pack5");
    }
    public void inAppCoinBuy6()
    {   
        Billing_New.purchase("cookingstory2016.games.pack6");
    }
}
