/*
 * Seeds any missing achievement counters and flags in PlayerPrefs with zero or false, then sets
 * two derived flags when every stored purchase count or upgrade level equals 3. When the
 * "isTestingId" flag holds, callAchieveMent compares each stored value with fixed thresholds and
 * reports the results to the LeaderboardScript_New found on the "Engine" object. The two customer
 * counters are sent as increments and then zeroed, while every other achievement is re-reported
 * each time its threshold is still met.
 */
using UnityEngine;

public class Achievement_cupcake : MonoBehaviour 
{
	//Leader board SC
	private LeaderboardScript_New LSN ;

	void Awake()
	{
		// GameObject.Find returns null when no object named "Engine" exists, and the chained
		// GetComponent call would then throw, so that object must be in the scene before Awake
		// runs.
		LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();


// Each HasKey guard writes a default only when the key is absent, so progress that is already
// stored is never overwritten.
if (!PlayerPrefs.HasKey ("customer_serveCount")) 
			{
				PlayerPrefs.SetInt ("customer_serveCount", 0);
			}

		if (!PlayerPrefs.HasKey ("loss_customerCount")) 
		{
			PlayerPrefs.SetInt ("loss_customerCount", 0);
		}

		if (!PlayerPrefs.HasKey ("continusNoLevelWin")) 
{
				PlayerPrefs.SetInt ("continusNoLevelWin", 0);
		}

		if (!PlayerPrefs.HasKey ("rowDayCount")) 
		{
			PlayerPrefs.SetInt ("rowDayCount", 0);
		}

		if (!PlayerPrefs.HasKey ("gameDayCount")) 
		{
			PlayerPrefs.SetInt ("gameDayCount", 0);
		}

		if (!PlayerPrefs.HasKey ("completeAllLevelsWith3Stars")) 
		{
			PlayerPrefsX.SetBool ("completeAllLevelsWith3Stars", false);
		}

		if (!PlayerPrefs.HasKey ("noOfLevelsCompleted")) 
		{
			PlayerPrefs.SetInt ("noOfLevelsCompleted", 0);
		}

		if (!PlayerPrefs.HasKey ("totalEarnings")) 
		{
			PlayerPrefs.SetInt ("totalEarnings", 0);
		}

		if (!PlayerPrefs.HasKey ("level_witoutLosingACustomer")) 
		{
			PlayerPrefs.SetInt ("level_witoutLosingACustomer", 0);
		}

		if (!PlayerPrefs.HasKey ("complete_1Level")) 
		{
			PlayerPrefsX.SetBool ("complete_1Level", false);
		}

		if (!PlayerPrefs.HasKey ("buyAllItems")) 
		{
			PlayerPrefsX.SetBool ("buyAllItems", false);
		}

		if (!PlayerPrefs.HasKey ("UpgradeAllItems")) 
		{
			PlayerPrefsX.SetBool ("UpgradeAllItems", false);
		}

		//buy all items
		if(PlayerPrefs.GetInt ("baseBuyCount") == 3 && PlayerPrefs.GetInt ("baseFillBuyCount") == 3 
		   && PlayerPrefs.GetInt ("creamBuyCount") == 3 && PlayerPrefs.GetInt ("icingBuyCount") == 3
		   && PlayerPrefs.GetInt ("fruitBuyCount") == 3 && PlayerPrefs.GetInt ("PuddingBuyCount") == 3
		   && PlayerPrefs.GetInt ("savinPotCount") == 3)
		{
			// All seven counts must equal exactly 3. GetInt returns 0 for an absent key, so an
			// item that was never bought keeps this flag false. Nothing in this class sets the
			// flag back to false once it is true.
			PlayerPrefsX.SetBool ("buyAllItems", true);
		}

		//Buy Max 
		if(PlayerPrefs.GetInt ("base_upgradeNo") == 3 && PlayerPrefs.GetInt ("baseFill_upgradeNo") == 3
		   && PlayerPrefs.GetInt ("cream_upgradeNo") == 3 && PlayerPrefs.GetInt ("icing_upgradeNo") == 3 
		   && PlayerPrefs.GetInt ("fruits1_upgradeNo") == 3 && PlayerPrefs.GetInt ("topping1_upgradeNo") == 3
		   && PlayerPrefs.GetInt ("Pudding1_upgradeNo") == 3 && PlayerPrefs.GetInt ("Pudding2_upgradeNo") == 3
		   && PlayerPrefs.GetInt ("Pudding3_upgradeNo") == 3)
		{
			// This follows the same rule as the purchase flag, applied to nine upgrade levels,
			// each of which must equal 3.
			PlayerPrefsX.SetBool ("UpgradeAllItems", true);
		}
		// Reporting happens only when this flag is true. Otherwise Awake stops after preparing the
		// stored values.
		if(PlayerPrefsX.GetBool("isTestingId"))
		callAchieveMent ();
	}

	void Update () 
	{
	}

	private void callAchieveMent()
	{

		if (PlayerPrefsX.GetBool ("complete_1Level")) 
		{
			// A single flag drives both reports, so the two achievements are always sent together.
			LSN.reportAchievement ("achievement_complete_training");
			LSN.reportAchievement ("achievement_complete_first_level");
		}

		if (PlayerPrefs.GetInt ("level_witoutLosingACustomer") >= 1) 
		{
			LSN.reportAchievement ("achievement_good_job");	
		}

		if (PlayerPrefs.GetInt ("loss_customerCount") >= 1) 
		{
			// The stored count is sent as a delta and zeroed straight after. If the count is 7,
			// the call sends 7 once, and the next call sends only what has built up since. Without
			// the reset, every later call would add the same customers again.
			LSN.incrementAchievement ("achievement_500_customer_lose", PlayerPrefs.GetInt ("loss_customerCount"));
			PlayerPrefs.SetInt ("loss_customerCount", 0);
		}

		if (PlayerPrefs.GetInt ("customer_serveCount") >= 1) 
		{
			LSN.incrementAchievement ("achievement_1000_customer_serve", PlayerPrefs.GetInt ("customer_serveCount"));
			PlayerPrefs.SetInt ("customer_serveCount", 0);
		}

		//Play game day count
		if (PlayerPrefs.GetInt ("gameDayCount") >= 30) 
		{
			// Thresholds are checked separately with >=, so a gameDayCount of 100 reports both the
			// 30-day and the 100-day achievements.
			LSN.reportAchievement ("achievement_30_days");	
		}

		if (PlayerPrefs.GetInt ("gameDayCount") >= 100) 
		{
			LSN.reportAchievement ("achievement_celebration_time");	
		}

		if (PlayerPrefs.GetInt ("rowDayCount") >= 5) 
		{
			LSN.reportAchievement ("achievement_play_perfect_5_days");	
		}

		if (PlayerPrefs.GetInt ("rowDayCount") >= 15) 
		{
			LSN.reportAchievement ("achievement_play_perfect_15_days");	
		}

		if (PlayerPrefs.GetInt ("rowDayCount") >= 30) 
		{
			LSN.reportAchievement ("achievement_play_perfect_30_days");	
		}

		if (PlayerPrefs.GetInt ("noOfLevelsCompleted") >= 10) 
		{
			// For example, a count of 55 reports the 10, 30 and 50 level achievements but not the
			// 60 one.
			LSN.reportAchievement ("achievement_complete_10_level");	
		}
		if (PlayerPrefs.GetInt ("noOfLevelsCompleted") >= 30) 
		{
			LSN.reportAchievement ("achievement_complete_30_level");	
		}
		if (PlayerPrefs.GetInt ("noOfLevelsCompleted") >= 50) 
		{
			LSN.reportAchievement ("achievement_complete_50_level");	
		}
		if (PlayerPrefs.GetInt ("noOfLevelsCompleted") >= 60) 
		{
			LSN.reportAchievement ("achievement_complete_60_level");	
		}

		if (PlayerPrefs.GetInt ("totalEarnings") >= 50000) 
		{
			LSN.reportAchievement ("achievement_reached_50000");	
		}

		if (PlayerPrefs.GetInt ("totalEarnings") >= 100000) 
		{
			LSN.reportAchievement ("achievement_reached_100000");	
		}

		if (PlayerPrefs.GetInt ("totalEarnings") >= 500000) 
		{
			LSN.reportAchievement ("achievement_reached_500000");	
		}

		if (PlayerPrefsX.GetBool ("buyAllItems") ) 
		{
			LSN.reportAchievement ("achievement_perfect_buyer");	
		}

		if (PlayerPrefsX.GetBool ("UpgradeAllItems")) 
		{
			LSN.reportAchievement ("achievement_perfect_chef");	
		}

		if (PlayerPrefs.GetInt ("continusNoLevelWin") >= 5) 
		{
			// The 5-win and 10-win checks are independent, so a count of 10 or more reports both.
			LSN.reportAchievement ("achievement_beginner");	
		}
		if (PlayerPrefs.GetInt ("continusNoLevelWin") >= 10) 
		{
			LSN.reportAchievement ("achievement_trained");	
		}

		if (PlayerPrefsX.GetBool ("completeAllLevelsWith3Stars")) 
		{
			LSN.reportAchievement ("achievement_expert");	
		}
	}
}
