/*
 * Connects a Unity game to an Android activity, reached through AndroidJavaClass, for sign-in,
 * leaderboards, achievements and two cloud save slots, and keeps game progress in PlayerPrefs.
 * Start seeds default prefs and a save counter. A save writes the prefs to a local text file of
 * marker-delimited sections and uploads it to one slot; onSaved then raises the counter and
 * uploads it to a second slot. On connect, a device whose counter is 0 loads the counter slot, and
 * a positive count there makes Update load the progress slot. Update writes the loaded text to
 * disk and merges it into the prefs.
 */
using System.IO;
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds the save counter and the working level arrays between calls. The component must be active
/// for Update to run; until it does, a load result waits in the static fields.
/// </summary>
public class LeaderboardScript_New: MonoBehaviour
{
    /// <summary>
    /// is_login holds the answer of the latest isLogin query and is overwritten before each use, so
    /// it never carries a stale value into a branch.
    /// </summary>
    bool isLeaderBoardLoad = false, is_login;
    string Name = string.Empty;
    int score = 0;
    //leaderboard
    public string stringFile, filePath;
    /// <summary>
    /// In-memory save counter. Its stored copies are a string under the prefs key of the same name
    /// and the contents of SaveGameRequest.txt. It stays 0 until a save with level data is counted,
    /// and a 0 at connect time is what starts the load of the counter slot.
    /// </summary>
    int CheckFileUpdateRequest = 0;
    //saveDATA to game
    public string fileNameLocal = "GameNewDATA", fileExt = ".txt";

    // level story
    int[] Level_no_arrayTemp = new int[50];
    /// <summary>
    /// Working copies for the story levels have 50 slots each, matching the loop bound in the
    /// merge. In the level array, an entry of 1 counts as an unlocked level.
    /// </summary>
    int[] Level_star_arrayTemp = new int[50];

    /// <summary>
    /// Cupcake and salad bar copies have 60 slots. chkPreFabStatus also uses these arrays as
    /// templates for first-run defaults, so their contents at that moment decide what gets stored.
    /// </summary>
    int[] Level_no_arrayTemp_cupcake = new int[60];
    int[] Level_star_arrayTemp_cupcake = new int[60];

    int[] Level_no_arrayTemp_saladBar = new int[60];
    int[] Level_star_arrayTemp_saladBar = new int[60];

    /// <summary>
    /// Set by onLoadGame and read by Update and by ReadGameDataLocally_afterLoading, which looks in
    /// it for the cupcake and salad bar markers. Because it is static, every instance of this
    /// component sees the same text.
    /// </summary>
    public static string loadedstring;
    /// <summary>
    /// Raised by onLoadGame and cleared by Update, so that each load result is handled on a frame
    /// of its own.
    /// </summary>
    public static bool onloadReturned = false;
    /// <summary>
    /// Defaults are seeded before anything reads the prefs. The counter string "0" is stored on
    /// first run so that later Convert.ToInt32 calls on it get a number; a missing key would return
    /// an empty string, and converting that throws FormatException.
    /// </summary>
    void Start()
    {
        chkPreFabStatus();

        if (!PlayerPrefs.HasKey("CheckFileUpdateRequest"))
        {
            PlayerPrefs.SetString("CheckFileUpdateRequest", CheckFileUpdateRequest.ToString());
        }

        // Both local files, the progress file and SaveGameRequest.txt, are built by plain
        // concatenation onto this path. It must therefore be set before any save or load runs.
        filePath = Application.persistentDataPath + "/";
    }
    /// <summary>
    /// Asks the activity whether the player is signed in. When signed out, it starts sign-in and
    /// shows nothing; when signed in, it opens the leaderboards. One press never does both, so
    /// after signing in the player must press again to see the boards.
    /// </summary>
    public void ConncetButtonPress()
    {
        // The activity's static ctx field is looked up afresh on every call. Both the class handle
        // and the object handle are disposed at the end of their using blocks.
        using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
        {
            using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
            {
                is_login = obj.Call<bool>("isLogin");
            }
        }

        if (is_login == false)
        {
            using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
            {
                using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
                {
                    obj.Call("onSignInButtonClicked");
                }
            }
        }
        else
        {
            using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
            {
                using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
                {
                    obj.Call("onShowLeaderboardsRequested");
                }
            }
        }
    }
    /// <summary>
    /// Handles each load callback once: loaded progress is written to the local file and merged,
    /// and a save count above 0 (from a device that has saved) has the progress slot loaded.
    /// </summary>
    void Update()
    {
        if (onloadReturned)
        {
            // Cleared before any handling, so a result is processed at most once even if the merge
            // below throws.
            onloadReturned = false;
            int saveCount;
            // Two kinds of result arrive here: progress text, recognised by its #LevelStatus#
            // marker, and the counter slot's text, which is a plain number. The text is written to
            // disk first because the merge reads the local file, not loadedstring.
            if (loadedstring != null && loadedstring.Contains("#LevelStatus#"))
            {
                savecloudData(loadedstring);
                ReadGameDataLocally_afterLoading();
            }
            else if (int.TryParse(loadedstring, out saveCount) && saveCount > 0)
            {
                using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
                {
                    using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                    {
                        activity.Call("loadGameState", "cookingstoryNew");
                    }
                }
            }
        }
    }
    /// <summary>
    /// Acts only when the PlayerPrefsX bool isTestingId is true; otherwise the call does nothing.
    /// </summary>
    public void showLeaderBoardsUI()                // show Score Board of everyone
    {
        if (PlayerPrefsX.GetBool("isTestingId"))
        {
            isLeaderBoardLoad = true;

            ConncetButtonPress();
        }
    }
    /// <summary>
    /// Passes straight through to submit_score with no isTestingId check, unlike the UI and
    /// achievement entry points.
    /// </summary>
    public void submitScore(int sc)
    {
        submit_score(sc);
    }
    /// <summary>
    /// Uses the same sign-in-or-show pattern as ConncetButtonPress, but for achievements, and only
    /// when isTestingId is true.
    /// </summary>
    public void showAchievementsUI()
    {
        if (PlayerPrefsX.GetBool("isTestingId"))
        {
            using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
            {
                using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
                {
                    is_login = obj.Call<bool>("isLogin");
                }
            }

            if (is_login == false)
            {
                using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
                {
                    using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
                    {
                        obj.Call("onSignInButtonClicked");
                    }
                }
            }
            else
            {
                using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
                {
                    using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
                    {
                        obj.Call("onShowAchievementsRequested");
                    }
                }
            }
        }
    }
    /// <summary>
    /// Submits to the "Best Score" board only when isLogin returns true. When the player is signed
    /// out, the score is dropped without a sign-in prompt.
    /// </summary>
    void submit_score(int get_score)
    {
        using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
        {
            using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
            {
                is_login = obj.Call<bool>("isLogin");
            }
        }
        if (is_login == true)
        {
            using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
            {
                using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
                {
                    obj.Call("submitScoreOnGBoard", get_score, "Best Score");
                }
            }
        }
    }
    /// <summary>
    /// Sends the unlock by ID without a sign-in check; the outcome while signed out depends on the
    /// activity.
    /// </summary>
    void unlock_achiv_non(string reportAchievementID)
    {
        using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
        {
            using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
            {
                obj.Call("CallUnlockAchievements", reportAchievementID);
            }
        }
    }
    /// <summary>
    /// Passes the ID and the step val to the activity as they stand; no range check is made on val
    /// here.
    /// </summary>
    void unlock_achiv_inc(string INC_ACHIEVEMENT_ID, int val)
    {
        using (var cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) // AndroidPlugin
        {
            using (var obj = cls.GetStatic<AndroidJavaObject>("ctx"))
            {
                obj.Call("CallUnlockIncrementalAchievements", INC_ACHIEVEMENT_ID, val);
            }
        }
    }
    /// <summary>
    /// Public entry point that only sends the unlock when isTestingId is true.
    /// </summary>
    public void reportAchievement(string reportAchievementID)
    {
        if (PlayerPrefsX.GetBool("isTestingId"))
        {
            unlock_achiv_non(reportAchievementID);
        }
    }
    /// <summary>
    /// Public entry point that only sends the increment when isTestingId is true; val is not
    /// checked.
    /// </summary>
    public void incrementAchievement(string INC_ACHIEVEMENT_ID, int val)
    {
        if (PlayerPrefsX.GetBool("isTestingId"))
        {
            unlock_achiv_inc(INC_ACHIEVEMENT_ID, val);
        }
    }
    /// <summary>
    /// Second half of savegameRequest. It reads the counter back from SaveGameRequest.txt into the
    /// field before the wait, then after one second uploads the counter's string form to the
    /// GameRequestNew slot. If the file holds non-numeric text, Convert.ToInt32 throws and the
    /// coroutine stops before the upload.
    /// </summary>
    IEnumerator MakeScreenshotAndSaveGameData_1()
    {
        getStringFile_1();
        yield return new WaitForSeconds(1f);
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                // A device that connects with a counter of 0 loads this slot in onGoogleConnected.
                // Update only asks whether it parses to a number above 0.
                activity.Call("saveGameState", "GameRequestNew", CheckFileUpdateRequest.ToString(), null, "saveData");
            }
        }
    }

    /// <summary>
    /// Waits one second, so the buy that started it has landed, then writes the local progress
    /// file from the prefs as they stand and uploads it under the "cookingstoryNew" slot.
    /// </summary>
    public IEnumerator MakeScreenshotAndSaveGameData()
    {
        yield return new WaitForSeconds(1f);
        // savegameLocally must run before getStringFile, because stringFile is read back from the
        // file that has just been written. In the other order, the previous file contents would be
        // uploaded.
        savegameLocally();
        getStringFile();
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                // The full text of the file is uploaded. When onSaved later receives text
                // containing #LevelStatus#, it counts the save and uploads the new counter.
                activity.Call("saveGameState", "cookingstoryNew", stringFile, null, "saveData");
            }
        }
    }

    /// <summary>
    /// Stores the current counter string in SaveGameRequest.txt, replacing the file's contents,
    /// then starts the coroutine that reads it back and uploads it.
    /// </summary>
    public void savegameRequest()
    {
        StreamWriter sw = new StreamWriter(filePath + "SaveGameRequest" + fileExt);
        sw.Write(PlayerPrefs.GetString("CheckFileUpdateRequest"));
        sw.Flush();
        sw.Close();
        StartCoroutine(MakeScreenshotAndSaveGameData_1());
    }

    /// <summary>
    /// Writes GameNewDATA.txt in the sections and field order that ReadGameDataLocally_afterLoading
    /// reads, each closed by "#end#", numbers as numbers and flags as True or False.
    /// </summary>
    public void savegameLocally()
    {
        // A StreamWriter opened with only a path overwrites any existing file, so each call
        // replaces the whole save rather than appending to it.
        StreamWriter sw = new StreamWriter(filePath + fileNameLocal + fileExt);
        // Level arrays are written as comma-joined integers. For example, story entries that begin
        // 1,1,0,0 mean two unlocked levels; the reader compares counts of 1s taken from these
        // lines.
        writeSection(sw, "#LevelStatus#", string.Join(",", PlayerPrefsX.GetIntArray("level_no_array")));
        writeSection(sw, "#LevelStarStatus#", string.Join(",", PlayerPrefsX.GetIntArray("level_star_array")));
        // This line holds 42 values: 28 ints at indexes 0 to 27, 12 flags at 28 to 39, then
        // AddTimer and AddMultiplier at 40 and 41. The merge reads by position, so adding or
        // moving a key here needs the same change in ReadGameDataLocally_afterLoading.
        writeSection(sw, "#AllPrefabsKey#", intKeys("Total_Cash", "leaderBoardScore", "ToasterMachine_Upgrade_No", "HoneyTeaMachine_Upgrade_No",
            "LemonTeaMachine_Upgrade_No", "DrinkMachine_Upgrade_No", "toast_Upgrade_No", "lemonTea_Upgrade_No", "honeyTea_Upgrade_No",
            "coldDrink_Upgrade_No", "yellowSas_Upgrade_No", "greenSas_Upgrade_No", "redSas_Upgrade_No", "cupcake_upgrade_No", "gujia_upgrade_No",
            "corn_upgrade_No", "cake_upgrade_No", "sandwich_upgrade_No", "breadPlate_Number", "ToasterMachine_quantity", "HoneyTeaMachine_quantity",
            "LemonTeaMachine_quantity", "DrinkMachine_quantity", "cupcake_quantity", "gujia_quantity", "corn_quantity", "cake_quantity",
            "sandwich_quantity") + "," + boolKeys("is_yellowSas_bought", "is_greenSas_bought", "is_redSas_bought", "isCupcakeBought",
            "isGujiaBought", "isCornBought", "isCakeBought", "isSandwichBought", "isTutorial", "isCoffeeTutorial", "isBurnTutorial",
            "isbreadBurnTutorial") + "," + intKeys("AddTimer", "AddMultiplier"));
        writeSection(sw, "#LevelCupcakeStatus#", string.Join(",", PlayerPrefsX.GetIntArray("Level_no_arrayCupcake")));
        writeSection(sw, "#LevelCupcakeStarStatus#", string.Join(",", PlayerPrefsX.GetIntArray("Level_star_arrayCupcake")));
        // This line holds 28 values: 24 ints at indexes 0 to 23, then 4 flags at 24 to 27.
        writeSection(sw, "#AllPrefabsKeyCupcake#", intKeys("totalItemTypeBought", "baseBuyCount", "baseFillBuyCount", "creamBuyCount",
            "icingBuyCount", "fruitBuyCount", "toppingsBuyCount", "PuddingBuyCount", "sweetBallCount_cupcake", "cookieCount_cupcake",
            "colorcandyCount_cupcake", "base_upgradeNo", "baseFill_upgradeNo", "cream_upgradeNo", "icing_upgradeNo", "fruits1_upgradeNo",
            "fruits2_upgradeNo", "fruits3_upgradeNo", "topping1_upgradeNo", "topping2_upgradeNo", "topping3_upgradeNo", "Pudding1_upgradeNo",
            "Pudding2_upgradeNo", "Pudding3_upgradeNo") + "," + boolKeys("removeAdd", "unlimitedPudding", "isTutorial_cupcake", "IsCupcakeStoryOpen"));
        writeSection(sw, "#LevelSaladStatus#", string.Join(",", PlayerPrefsX.GetIntArray("Level_no_arraySaladBar")));
        writeSection(sw, "#LevelSaladStarStatus#", string.Join(",", PlayerPrefsX.GetIntArray("Level_star_arraySaladBar")));
        // Flags come first in this section: 7 flags at indexes 0 to 6, then 23 ints at 7 to 29.
        writeSection(sw, "#AllPrefabsKeySaladBar#", boolKeys("isSaladBarBought", "isCandy1_Bought_saladBar", "isCandy2_Bought_saladBar",
            "isCandy3_Bought_saladBar", "isSalad_Bought_saladBar", "isNodle_Bought_saladBar", "isNacho_Bought_saladBar") + "," + intKeys(
            "plateCount_saladBar", "teaCount_saladBar", "hotTeaCount_saladBar", "coldrinkCount_saladBar", "frenchFryCount_saladBar",
            "stoveCount_saladBar", "isCandy1_count_saladBar", "isCandy2_count_saladBar", "isCandy3_count_saladBar", "stoveUpgradeNo_saladBar",
            "teaMachineUpgradeNo_saladBar", "hotTeaMachineUpgradeNo_saladBar", "fryMachineUpgradeNo_saladBar", "rotiUpgradeNo_saladBar",
            "teaUpgradeNo_saladBar", "hotTeaUpgradeNo_saladBar", "fryUpgradeNo_saladBar", "saladUpgradeNo_saladBar", "nodleUpgradeNo_saladBar",
            "nachoUpgradeNo_saladBar", "candy1UpgradeNo_saladBar", "candy2UpgradeNo_saladBar", "candy3UpgradeNo_saladBar"));
        sw.Flush();
        sw.Close();
    }

    /// <summary>
    /// Each section is three lines: the marker, one data line and #end#. The reader keeps only the
    /// last line before #end#, so a data line must never contain a newline.
    /// </summary>
    void writeSection(StreamWriter sw, string marker, string line)
    {
        sw.WriteLine(marker);
        sw.WriteLine(line);
        sw.WriteLine("#end#");
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so an absent key still fills its slot and
    /// the positions stay aligned.
    /// </summary>
    string intKeys(params string[] keys)
    {
        return string.Join(",", Array.ConvertAll(keys, k => PlayerPrefs.GetInt(k).ToString()));
    }

    /// <summary>
    /// bool.ToString gives "True" or "False", and Convert.ToBoolean on the reading side accepts
    /// either, whatever the case.
    /// </summary>
    string boolKeys(params string[] keys)
    {
        return string.Join(",", Array.ConvertAll(keys, k => PlayerPrefsX.GetBool(k).ToString()));
    }

    /// <summary>
    /// Loads the whole progress file into stringFile for upload. File.ReadAllText throws
    /// FileNotFoundException if the file has never been written.
    /// </summary>
    void getStringFile()
    {
        stringFile = File.ReadAllText(filePath + fileNameLocal + fileExt);
    }

    /// <summary>
    /// Convert.ToInt32 parses the file contents, which hold the prefs string that savegameRequest
    /// wrote just before.
    /// </summary>
    void getStringFile_1()
    {
        string fileGameRequest = File.ReadAllText(filePath + "SaveGameRequest" + fileExt);
        CheckFileUpdateRequest = Convert.ToInt32(fileGameRequest);
    }
    /// <summary>
    /// Merges the progress file, just written by savecloudData, into the prefs by reading it
    /// forward once with a single reader. A level array is replaced whole when the file unlocks at
    /// least as many levels; each int keeps the larger value; most flags can only be switched on,
    /// while the two tutorial flags can only be switched off. Cupcake and salad bar sections are
    /// merged only when loadedstring holds their markers, so loadedstring must be non-null. The
    /// method ends by reloading the current scene unless that scene is "engine".
    /// </summary>
    public void ReadGameDataLocally_afterLoading()
    {
        using StreamReader sr = new StreamReader(filePath + fileNameLocal + fileExt);
        // Starts empty rather than null, so the first marker search loop runs.
        string line = string.Empty;
        // Skips ahead to the story level section. If a marker is missing, its search stops at the
        // end of the file and reading the section then throws, so the merge stops there.
        while (line != null && line != "#LevelStatus#")
        {
            line = sr.ReadLine();
        }
        // Holds the split of the latest data line and is reused by each level section in turn.
        string[] ary = null;
        // Counts of unlocked levels, where 1 means unlocked: one from the cloud line and one from
        // local storage. Each section counts its own levels.
        int total_value_current = 0,total_value_storage = 0;
        // Reads up to the section's #end# and keeps only the last line seen.
        while ((line = sr.ReadLine()) != "#end#")
        {
            ary = line.Split(',');
        }
        // load level stuff
        Level_no_arrayTemp = PlayerPrefsX.GetIntArray("level_no_array");
        // Counts 1s on both sides over the first 50 entries. For example, a cloud line of
        // 1,1,1,0,... gives 3, and a local 1,1,0,... gives 2.
        for (int i = 0; i < 50; i++)
        {
            if (ary[i] == "1")
            {
                total_value_current++;
            }
            if (Level_no_arrayTemp[i] == 1)
            {
                total_value_storage++;
            }
        }
        // Ties go to the cloud copy: with 3 against 2, or 2 against 2, the whole array is
        // replaced, including any slot that is 1 locally and 0 in the cloud. With 2 against 3, the
        // local arrays stay and the star section is left unread.
        if (total_value_current >= total_value_storage)
        {
            for (int i = 0; i < 50; i++)
            {
                Level_no_arrayTemp[i] = Convert.ToInt32(ary[i]);
                // Storing inside the loop writes the full array on every pass; what remains after
                // the last pass holds all 50 copied entries.
                PlayerPrefsX.SetIntArray("level_no_array", Level_no_arrayTemp);
            }
            // The star section is read only on this branch, so stars always come from the same
            // side as the level array. Star values are copied as they stand, not compared level by
            // level.
            while (line != null && line != "#LevelStarStatus#")
            {
                line = sr.ReadLine();
            }
            while ((line = sr.ReadLine()) != "#end#")
            {
                ary = line.Split(',');
            }
            for (int i = 0; i < 50; i++)
            {
                Level_star_arrayTemp[i] = Convert.ToInt32(ary[i]);
                PlayerPrefsX.SetIntArray("level_star_array", Level_star_arrayTemp);
            }
        }

        // Runs after the level branch either way; this marker search steps over a star section
        // that was left unread.
        string[] all_keys = null;
        while (line != null && line != "#AllPrefabsKey#")
        {
            line = sr.ReadLine();
        }
        while ((line = sr.ReadLine()) != "#end#")
        {
            all_keys = line.Split(',');
        }
        // Each int keeps the larger of the cloud and local values. For example, a cloud Total_Cash
        // of 500 against a local 1200 keeps 1200, while a cloud 1500 replaces it. A non-numeric
        // entry makes Convert.ToInt32 throw, which stops the merge at that key.
        if (Convert.ToInt32(all_keys[0]) > PlayerPrefs.GetInt("Total_Cash"))
            PlayerPrefs.SetInt("Total_Cash", Convert.ToInt32(all_keys[0]));

        if (Convert.ToInt32(all_keys[1]) > PlayerPrefs.GetInt("leaderBoardScore"))
            PlayerPrefs.SetInt("leaderBoardScore", Convert.ToInt32(all_keys[1]));

        if (Convert.ToInt32(all_keys[2]) > PlayerPrefs.GetInt("ToasterMachine_Upgrade_No"))
        PlayerPrefs.SetInt("ToasterMachine_Upgrade_No", Convert.ToInt32(all_keys[2]));

        if (Convert.ToInt32(all_keys[3]) > PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No"))
            PlayerPrefs.SetInt("HoneyTeaMachine_Upgrade_No", Convert.ToInt32(all_keys[3]));

        if (Convert.ToInt32(all_keys[4]) > PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No"))
            PlayerPrefs.SetInt("LemonTeaMachine_Upgrade_No", Convert.ToInt32(all_keys[4]));

        if (Convert.ToInt32(all_keys[5]) > PlayerPrefs.GetInt("DrinkMachine_Upgrade_No"))
            PlayerPrefs.SetInt("DrinkMachine_Upgrade_No", Convert.ToInt32(all_keys[5]));

        if (Convert.ToInt32(all_keys[6]) > PlayerPrefs.GetInt("toast_Upgrade_No"))
            PlayerPrefs.SetInt("toast_Upgrade_No", Convert.ToInt32(all_keys[6]));

        if (Convert.ToInt32(all_keys[7]) > PlayerPrefs.GetInt("lemonTea_Upgrade_No"))
            PlayerPrefs.SetInt("lemonTea_Upgrade_No", Convert.ToInt32(all_keys[7]));

        if (Convert.ToInt32(all_keys[8]) > PlayerPrefs.GetInt("honeyTea_Upgrade_No"))
            PlayerPrefs.SetInt("honeyTea_Upgrade_No", Convert.ToInt32(all_keys[8]));

        if (Convert.ToInt32(all_keys[9]) > PlayerPrefs.GetInt("coldDrink_Upgrade_No"))
            PlayerPrefs.SetInt("coldDrink_Upgrade_No", Convert.ToInt32(all_keys[9]));

        if (Convert.ToInt32(all_keys[10]) > PlayerPrefs.GetInt("yellowSas_Upgrade_No"))
            PlayerPrefs.SetInt("yellowSas_Upgrade_No", Convert.ToInt32(all_keys[10]));

        if (Convert.ToInt32(all_keys[11]) > PlayerPrefs.GetInt("greenSas_Upgrade_No"))
            PlayerPrefs.SetInt("greenSas_Upgrade_No", Convert.ToInt32(all_keys[11]));

        if (Convert.ToInt32(all_keys[12]) > PlayerPrefs.GetInt("redSas_Upgrade_No"))
            PlayerPrefs.SetInt("redSas_Upgrade_No", Convert.ToInt32(all_keys[12]));

        if (Convert.ToInt32(all_keys[13]) > PlayerPrefs.GetInt("cupcake_upgrade_No"))
            PlayerPrefs.SetInt("cupcake_upgrade_No", Convert.ToInt32(all_keys[13]));

        if (Convert.ToInt32(all_keys[14]) > PlayerPrefs.GetInt("gujia_upgrade_No"))
            PlayerPrefs.SetInt("gujia_upgrade_No", Convert.ToInt32(all_keys[14]));

        if (Convert.ToInt32(all_keys[15]) > PlayerPrefs.GetInt("corn_upgrade_No"))
            PlayerPrefs.SetInt("corn_upgrade_No", Convert.ToInt32(all_keys[15]));

        if (Convert.ToInt32(all_keys[16]) > PlayerPrefs.GetInt("cake_upgrade_No"))
            PlayerPrefs.SetInt("cake_upgrade_No", Convert.ToInt32(all_keys[16]));

        if (Convert.ToInt32(all_keys[17]) > PlayerPrefs.GetInt("sandwich_upgrade_No"))
            PlayerPrefs.SetInt("sandwich_upgrade_No", Convert.ToInt32(all_keys[17]));

        if (Convert.ToInt32(all_keys[18]) > PlayerPrefs.GetInt("breadPlate_Number"))
            PlayerPrefs.SetInt("breadPlate_Number", Convert.ToInt32(all_keys[18]));

        if (Convert.ToInt32(all_keys[19]) > PlayerPrefs.GetInt("ToasterMachine_quantity"))
            PlayerPrefs.SetInt("ToasterMachine_quantity", Convert.ToInt32(all_keys[19]));

        if (Convert.ToInt32(all_keys[20]) > PlayerPrefs.GetInt("HoneyTeaMachine_quantity"))
            PlayerPrefs.SetInt("HoneyTeaMachine_quantity", Convert.ToInt32(all_keys[20]));

        if (Convert.ToInt32(all_keys[21]) > PlayerPrefs.GetInt("LemonTeaMachine_quantity"))
            PlayerPrefs.SetInt("LemonTeaMachine_quantity", Convert.ToInt32(all_keys[21]));

        if (Convert.ToInt32(all_keys[22]) > PlayerPrefs.GetInt("DrinkMachine_quantity"))
            PlayerPrefs.SetInt("DrinkMachine_quantity", Convert.ToInt32(all_keys[22]));

        if (Convert.ToInt32(all_keys[23]) > PlayerPrefs.GetInt("cupcake_quantity"))
            PlayerPrefs.SetInt("cupcake_quantity", Convert.ToInt32(all_keys[23]));

        if (Convert.ToInt32(all_keys[24]) > PlayerPrefs.GetInt("gujia_quantity"))
            PlayerPrefs.SetInt("gujia_quantity", Convert.ToInt32(all_keys[24]));

        if (Convert.ToInt32(all_keys[25]) > PlayerPrefs.GetInt("corn_quantity"))
            PlayerPrefs.SetInt("corn_quantity", Convert.ToInt32(all_keys[25]));

        if (Convert.ToInt32(all_keys[26]) > PlayerPrefs.GetInt("cake_quantity"))
            PlayerPrefs.SetInt("cake_quantity", Convert.ToInt32(all_keys[26]));

        if (Convert.ToInt32(all_keys[27]) > PlayerPrefs.GetInt("sandwich_quantity"))
            PlayerPrefs.SetInt("sandwich_quantity", Convert.ToInt32(all_keys[27]));

        // Bought flags are written only when the cloud value is True, so a purchase made on either
        // device survives and a True is never turned back to False here.
        if (Convert.ToBoolean(all_keys[28]))
            PlayerPrefsX.SetBool("is_yellowSas_bought", Convert.ToBoolean(all_keys[28]));

        if (Convert.ToBoolean(all_keys[29]))
            PlayerPrefsX.SetBool("is_greenSas_bought", Convert.ToBoolean(all_keys[29]));

        if (Convert.ToBoolean(all_keys[30]))
            PlayerPrefsX.SetBool("is_redSas_bought", Convert.ToBoolean(all_keys[30]));

        if (Convert.ToBoolean(all_keys[31]))
            PlayerPrefsX.SetBool("isCupcakeBought", Convert.ToBoolean(all_keys[31]));

        if (Convert.ToBoolean(all_keys[32]))
            PlayerPrefsX.SetBool("isGujiaBought", Convert.ToBoolean(all_keys[32]));

        if (Convert.ToBoolean(all_keys[33]))
            PlayerPrefsX.SetBool("isCornBought", Convert.ToBoolean(all_keys[33]));

        if (Convert.ToBoolean(all_keys[34]))
            PlayerPrefsX.SetBool("isCakeBought", Convert.ToBoolean(all_keys[34]));

        if (Convert.ToBoolean(all_keys[35]))
            PlayerPrefsX.SetBool("isSandwichBought", Convert.ToBoolean(all_keys[35]));

        // Inverse rule: isTutorial is written only when the cloud value is False, so a tutorial
        // finished on either device stays finished.
        if (!Convert.ToBoolean(all_keys[36]))
            PlayerPrefsX.SetBool("isTutorial", Convert.ToBoolean(all_keys[36]));//inverse

        if (Convert.ToBoolean(all_keys[37]))
            PlayerPrefsX.SetBool("isCoffeeTutorial", Convert.ToBoolean(all_keys[37]));

        if (Convert.ToBoolean(all_keys[38]))
            PlayerPrefsX.SetBool("isBurnTutorial", Convert.ToBoolean(all_keys[38]));

        if (Convert.ToBoolean(all_keys[39]))
            PlayerPrefsX.SetBool("isbreadBurnTutorial", Convert.ToBoolean(all_keys[39]));
        // Indexes 40 and 41 come after the 12 flags, matching the end of the line that
        // savegameLocally writes.
        if (Convert.ToInt32(all_keys[40]) > PlayerPrefs.GetInt("AddTimer"))
            PlayerPrefs.SetInt("AddTimer", Convert.ToInt32(all_keys[40]));
        if (Convert.ToInt32(all_keys[41]) > PlayerPrefs.GetInt("AddMultiplier"))
            PlayerPrefs.SetInt("AddMultiplier", Convert.ToInt32(all_keys[41]));

        // A cloud text without the cupcake marker skips this whole block, leaving every cupcake
        // pref as it is stored locally.
        if (loadedstring.Contains("#LevelCupcakeStatus#"))
        {
            while (line != null && line != "#LevelCupcakeStatus#")
            {
                line = sr.ReadLine();
            }
            while ((line = sr.ReadLine()) != "#end#")
            {
                ary = line.Split(',');
            }
            // This section has 60 slots, and the counters are reset because they still hold the
            // story totals.
            Level_no_arrayTemp_cupcake = PlayerPrefsX.GetIntArray("Level_no_arrayCupcake");
            total_value_current = 0; total_value_storage = 0;
            for (int i = 0; i < 60; i++)
            {
                if (ary[i] == "1")
                {
                    total_value_current++;
                }
                if (Level_no_arrayTemp_cupcake[i] == 1)
                {
                    total_value_storage++;
                }
            }

            // Same rule as the story levels.
            if (total_value_current >= total_value_storage)
            {
                for (int i = 0; i < 60; i++)
                {
                    Level_no_arrayTemp_cupcake[i] = Convert.ToInt32(ary[i]);
                    PlayerPrefsX.SetIntArray("Level_no_arrayCupcake", Level_no_arrayTemp_cupcake);
                }
                while (line != null && line != "#LevelCupcakeStarStatus#")
                {
                    line = sr.ReadLine();
                }
                while ((line = sr.ReadLine()) != "#end#")
                {
                    ary = line.Split(',');
                }
                for (int i = 0; i < 60; i++)
                {
                    Level_star_arrayTemp_cupcake[i] = Convert.ToInt32(ary[i]);
                    PlayerPrefsX.SetIntArray("Level_star_arrayCupcake", Level_star_arrayTemp_cupcake);
                }
            }
            while (line != null && line != "#AllPrefabsKeyCupcake#")
            {
                line = sr.ReadLine();
            }
            while ((line = sr.ReadLine()) != "#end#")
            {
                all_keys = line.Split(',');
            }

            // Uses the same larger-wins rule as the main keys, over the cupcake positions 0 to 23.
            if (Convert.ToInt32(all_keys[0]) > PlayerPrefs.GetInt("totalItemTypeBought"))
                PlayerPrefs.SetInt("totalItemTypeBought", Convert.ToInt32(all_keys[0]));
            if (Convert.ToInt32(all_keys[1]) > PlayerPrefs.GetInt("baseBuyCount"))
                PlayerPrefs.SetInt("baseBuyCount", Convert.ToInt32(all_keys[1]));
            if (Convert.ToInt32(all_keys[2]) > PlayerPrefs.GetInt("baseFillBuyCount"))
                PlayerPrefs.SetInt("baseFillBuyCount", Convert.ToInt32(all_keys[2]));
            if (Convert.ToInt32(all_keys[3]) > PlayerPrefs.GetInt("creamBuyCount"))
                PlayerPrefs.SetInt("creamBuyCount", Convert.ToInt32(all_keys[3]));
            if (Convert.ToInt32(all_keys[4]) > PlayerPrefs.GetInt("icingBuyCount"))
                PlayerPrefs.SetInt("icingBuyCount", Convert.ToInt32(all_keys[4]));
            if (Convert.ToInt32(all_keys[5]) > PlayerPrefs.GetInt("fruitBuyCount"))
                PlayerPrefs.SetInt("fruitBuyCount", Convert.ToInt32(all_keys[5]));
            if (Convert.ToInt32(all_keys[6]) > PlayerPrefs.GetInt("toppingsBuyCount"))
                PlayerPrefs.SetInt("toppingsBuyCount", Convert.ToInt32(all_keys[6]));
            if (Convert.ToInt32(all_keys[7]) > PlayerPrefs.GetInt("PuddingBuyCount"))
                PlayerPrefs.SetInt("PuddingBuyCount", Convert.ToInt32(all_keys[7]));
            if (Convert.ToInt32(all_keys[8]) > PlayerPrefs.GetInt("sweetBallCount_cupcake"))
                PlayerPrefs.SetInt("sweetBallCount_cupcake", Convert.ToInt32(all_keys[8]));
            if (Convert.ToInt32(all_keys[9]) > PlayerPrefs.GetInt("cookieCount_cupcake"))
                PlayerPrefs.SetInt("cookieCount_cupcake", Convert.ToInt32(all_keys[9]));
            if (Convert.ToInt32(all_keys[10]) > PlayerPrefs.GetInt("colorcandyCount_cupcake"))
                PlayerPrefs.SetInt("colorcandyCount_cupcake", Convert.ToInt32(all_keys[10]));
            if (Convert.ToInt32(all_keys[11]) > PlayerPrefs.GetInt("base_upgradeNo"))
                PlayerPrefs.SetInt("base_upgradeNo", Convert.ToInt32(all_keys[11]));
            if (Convert.ToInt32(all_keys[12]) > PlayerPrefs.GetInt("baseFill_upgradeNo"))
                PlayerPrefs.SetInt("baseFill_upgradeNo", Convert.ToInt32(all_keys[12]));
            if (Convert.ToInt32(all_keys[13]) > PlayerPrefs.GetInt("cream_upgradeNo"))
                PlayerPrefs.SetInt("cream_upgradeNo", Convert.ToInt32(all_keys[13]));
            if (Convert.ToInt32(all_keys[14]) > PlayerPrefs.GetInt("icing_upgradeNo"))
                PlayerPrefs.SetInt("icing_upgradeNo", Convert.ToInt32(all_keys[14]));
            if (Convert.ToInt32(all_keys[15]) > PlayerPrefs.GetInt("fruits1_upgradeNo"))
                PlayerPrefs.SetInt("fruits1_upgradeNo", Convert.ToInt32(all_keys[15]));
            if (Convert.ToInt32(all_keys[16]) > PlayerPrefs.GetInt("fruits2_upgradeNo"))
                PlayerPrefs.SetInt("fruits2_upgradeNo", Convert.ToInt32(all_keys[16]));
            if (Convert.ToInt32(all_keys[17]) > PlayerPrefs.GetInt("fruits3_upgradeNo"))
                PlayerPrefs.SetInt("fruits3_upgradeNo", Convert.ToInt32(all_keys[17]));
            if (Convert.ToInt32(all_keys[18]) > PlayerPrefs.GetInt("topping1_upgradeNo"))
                PlayerPrefs.SetInt("topping1_upgradeNo", Convert.ToInt32(all_keys[18]));
            if (Convert.ToInt32(all_keys[19]) > PlayerPrefs.GetInt("topping2_upgradeNo"))
                PlayerPrefs.SetInt("topping2_upgradeNo", Convert.ToInt32(all_keys[19]));
            if (Convert.ToInt32(all_keys[20]) > PlayerPrefs.GetInt("topping3_upgradeNo"))
                PlayerPrefs.SetInt("topping3_upgradeNo", Convert.ToInt32(all_keys[20]));
            if (Convert.ToInt32(all_keys[21]) > PlayerPrefs.GetInt("Pudding1_upgradeNo"))
                PlayerPrefs.SetInt("Pudding1_upgradeNo", Convert.ToInt32(all_keys[21]));
            if (Convert.ToInt32(all_keys[22]) > PlayerPrefs.GetInt("Pudding2_upgradeNo"))
                PlayerPrefs.SetInt("Pudding2_upgradeNo", Convert.ToInt32(all_keys[22]));
            if (Convert.ToInt32(all_keys[23]) > PlayerPrefs.GetInt("Pudding3_upgradeNo"))
                PlayerPrefs.SetInt("Pudding3_upgradeNo", Convert.ToInt32(all_keys[23]));
            // removeAdd, unlimitedPudding and IsCupcakeStoryOpen can only be switched on here;
            // isTutorial_cupcake below can only be switched off.
            if (Convert.ToBoolean(all_keys[24]))
                PlayerPrefsX.SetBool("removeAdd", Convert.ToBoolean(all_keys[24]));
            if (Convert.ToBoolean(all_keys[25]))
                PlayerPrefsX.SetBool("unlimitedPudding", Convert.ToBoolean(all_keys[25]));
            if (!Convert.ToBoolean(all_keys[26]))
                PlayerPrefsX.SetBool("isTutorial_cupcake", Convert.ToBoolean(all_keys[26]));//inverse
            if (Convert.ToBoolean(all_keys[27]))
                PlayerPrefsX.SetBool("IsCupcakeStoryOpen", Convert.ToBoolean(all_keys[27]));
        }

        // salad bar
        if (loadedstring.Contains("#LevelSaladStatus#"))
        {
            // Follows the same flow as the cupcake block over 60 slots, and only runs when
            // loadedstring holds the salad marker.
            while (line != null && line != "#LevelSaladStatus#")
            {
                line = sr.ReadLine();
            }
            while ((line = sr.ReadLine()) != "#end#")
            {
                ary = line.Split(',');
            }
            Level_no_arrayTemp_saladBar = PlayerPrefsX.GetIntArray("Level_no_arraySaladBar");
            total_value_current = 0; total_value_storage = 0;
            for (int i = 0; i < 60; i++)
            {
                if (ary[i] == "1")
                {
                    total_value_current++;
                }
                if (Level_no_arrayTemp_saladBar[i] == 1)
                {
                    total_value_storage++;
                }
            }

            // Ties again go to the cloud copy, and the star section is read only on this branch.
            if (total_value_current >= total_value_storage)
            {
                for (int i = 0; i < 60; i++)
                {
                    Level_no_arrayTemp_saladBar[i] = Convert.ToInt32(ary[i]);
                    PlayerPrefsX.SetIntArray("Level_no_arraySaladBar", Level_no_arrayTemp_saladBar);
                }
                while (line != null && line != "#LevelSaladStarStatus#")
                {
                    line = sr.ReadLine();
                }
                while ((line = sr.ReadLine()) != "#end#")
                {
                    ary = line.Split(',');
                }
                for (int i = 0; i < 60; i++)
                {
                    Level_star_arrayTemp_saladBar[i] = Convert.ToInt32(ary[i]);
                    PlayerPrefsX.SetIntArray("Level_star_arraySaladBar", Level_star_arrayTemp_saladBar);
                }
            }
            while (line != null && line != "#AllPrefabsKeySaladBar#")
            {
                line = sr.ReadLine();
            }
            // Starts from the previous keys so the variable is assigned before the read loop; the
            // section's data line then replaces it.
            string[] all_keys_saladBar = all_keys;
            while ((line = sr.ReadLine()) != "#end#")
            {
                all_keys_saladBar = line.Split(',');
            }
            
            // Salad bar flags sit at indexes 0 to 6 and can only be switched on; this section has
            // no inverse tutorial flag.
            if (Convert.ToBoolean(all_keys_saladBar[0]))
                PlayerPrefsX.SetBool("isSaladBarBought", Convert.ToBoolean(all_keys_saladBar[0]));
            if (Convert.ToBoolean(all_keys_saladBar[1]))
                PlayerPrefsX.SetBool("isCandy1_Bought_saladBar", Convert.ToBoolean(all_keys_saladBar[1]));
            if (Convert.ToBoolean(all_keys_saladBar[2]))
                PlayerPrefsX.SetBool("isCandy2_Bought_saladBar", Convert.ToBoolean(all_keys_saladBar[2]));
            if (Convert.ToBoolean(all_keys_saladBar[3]))
                PlayerPrefsX.SetBool("isCandy3_Bought_saladBar", Convert.ToBoolean(all_keys_saladBar[3]));
            if (Convert.ToBoolean(all_keys_saladBar[4]))
                PlayerPrefsX.SetBool("isSalad_Bought_saladBar", Convert.ToBoolean(all_keys_saladBar[4]));
            if (Convert.ToBoolean(all_keys_saladBar[5]))
                PlayerPrefsX.SetBool("isNodle_Bought_saladBar", Convert.ToBoolean(all_keys_saladBar[5]));
            if (Convert.ToBoolean(all_keys_saladBar[6]))
                PlayerPrefsX.SetBool("isNacho_Bought_saladBar", Convert.ToBoolean(all_keys_saladBar[6]));

            // Ints at indexes 7 to 29 keep the larger value, as in the other sections.
            if (Convert.ToInt32(all_keys_saladBar[7]) > PlayerPrefs.GetInt("plateCount_saladBar"))
                PlayerPrefs.SetInt("plateCount_saladBar", Convert.ToInt32(all_keys_saladBar[7]));
            if (Convert.ToInt32(all_keys_saladBar[8]) > PlayerPrefs.GetInt("teaCount_saladBar"))
                PlayerPrefs.SetInt("teaCount_saladBar", Convert.ToInt32(all_keys_saladBar[8]));
            if (Convert.ToInt32(all_keys_saladBar[9]) > PlayerPrefs.GetInt("hotTeaCount_saladBar"))
                PlayerPrefs.SetInt("hotTeaCount_saladBar", Convert.ToInt32(all_keys_saladBar[9]));
            if (Convert.ToInt32(all_keys_saladBar[10]) > PlayerPrefs.GetInt("coldrinkCount_saladBar"))
                PlayerPrefs.SetInt("coldrinkCount_saladBar", Convert.ToInt32(all_keys_saladBar[10]));
            if (Convert.ToInt32(all_keys_saladBar[11]) > PlayerPrefs.GetInt("frenchFryCount_saladBar"))
                PlayerPrefs.SetInt("frenchFryCount_saladBar", Convert.ToInt32(all_keys_saladBar[11]));
            if (Convert.ToInt32(all_keys_saladBar[12]) > PlayerPrefs.GetInt("stoveCount_saladBar"))
                PlayerPrefs.SetInt("stoveCount_saladBar", Convert.ToInt32(all_keys_saladBar[12]));
            if (Convert.ToInt32(all_keys_saladBar[13]) > PlayerPrefs.GetInt("isCandy1_count_saladBar"))
                PlayerPrefs.SetInt("isCandy1_count_saladBar", Convert.ToInt32(all_keys_saladBar[13]));
            if (Convert.ToInt32(all_keys_saladBar[14]) > PlayerPrefs.GetInt("isCandy2_count_saladBar"))
                PlayerPrefs.SetInt("isCandy2_count_saladBar", Convert.ToInt32(all_keys_saladBar[14]));
            if (Convert.ToInt32(all_keys_saladBar[15]) > PlayerPrefs.GetInt("isCandy3_count_saladBar"))
                PlayerPrefs.SetInt("isCandy3_count_saladBar", Convert.ToInt32(all_keys_saladBar[15]));
            if (Convert.ToInt32(all_keys_saladBar[16]) > PlayerPrefs.GetInt("stoveUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("stoveUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[16]));
            if (Convert.ToInt32(all_keys_saladBar[17]) > PlayerPrefs.GetInt("teaMachineUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("teaMachineUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[17]));
            if (Convert.ToInt32(all_keys_saladBar[18]) > PlayerPrefs.GetInt("hotTeaMachineUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("hotTeaMachineUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[18]));
            if (Convert.ToInt32(all_keys_saladBar[19]) > PlayerPrefs.GetInt("fryMachineUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("fryMachineUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[19]));
            if (Convert.ToInt32(all_keys_saladBar[20]) > PlayerPrefs.GetInt("rotiUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("rotiUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[20]));
            if (Convert.ToInt32(all_keys_saladBar[21]) > PlayerPrefs.GetInt("teaUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("teaUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[21]));
            if (Convert.ToInt32(all_keys_saladBar[22]) > PlayerPrefs.GetInt("hotTeaUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("hotTeaUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[22]));
            if (Convert.ToInt32(all_keys_saladBar[23]) > PlayerPrefs.GetInt("fryUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("fryUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[23]));
            if (Convert.ToInt32(all_keys_saladBar[24]) > PlayerPrefs.GetInt("saladUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("saladUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[24]));
            if (Convert.ToInt32(all_keys_saladBar[25]) > PlayerPrefs.GetInt("nodleUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("nodleUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[25]));
            if (Convert.ToInt32(all_keys_saladBar[26]) > PlayerPrefs.GetInt("nachoUpgradeNo_saladBar"))
                PlayerPrefs.SetInt("nachoUpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[26]));
            if (Convert.ToInt32(all_keys_saladBar[27]) > PlayerPrefs.GetInt("candy1UpgradeNo_saladBar"))
                PlayerPrefs.SetInt("candy1UpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[27]));
            if (Convert.ToInt32(all_keys_saladBar[28]) > PlayerPrefs.GetInt("candy2UpgradeNo_saladBar"))
                PlayerPrefs.SetInt("candy2UpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[28]));
            if (Convert.ToInt32(all_keys_saladBar[29]) > PlayerPrefs.GetInt("candy3UpgradeNo_saladBar"))
                PlayerPrefs.SetInt("candy3UpgradeNo_saladBar", Convert.ToInt32(all_keys_saladBar[29]));
        }
        // Reloads the active scene by index so that its objects start again from the merged prefs;
        // when the active scene is "engine", no reload happens.
        if (Application.loadedLevelName != "engine")
            Application.LoadLevel(Application.loadedLevel);
    }


    /// <summary>
    /// Writes a default for each listed key only when that key is missing, so existing progress is
    /// never overwritten. Start calls it before any save or merge reads these keys.
    /// </summary>
    void chkPreFabStatus()
    {
        //initial
        // level story
        Level_no_arrayTemp[0] = 1;
        // Slot 0 is set to 1 just before storing, so a fresh level array unlocks only the first
        // level.
        if (!PlayerPrefs.HasKey("level_no_array"))
        {
            PlayerPrefsX.SetIntArray("level_no_array", Level_no_arrayTemp);
        }
        // Clears slot 0 again so the working copy holds no unlock; the star array stored next is
        // all zeros.
        Level_no_arrayTemp[0] = 0;
        if (!PlayerPrefs.HasKey("level_star_array"))
        {
            PlayerPrefsX.SetIntArray("level_star_array", Level_star_arrayTemp);
        }
        // cupcake
        Level_no_arrayTemp_cupcake[0] = 1;
        // Cupcake defaults follow the same pattern with 60 slots.
        if (!PlayerPrefs.HasKey("Level_no_arrayCupcake"))
        {
            PlayerPrefsX.SetIntArray("Level_no_arrayCupcake", Level_no_arrayTemp_cupcake);
        }
        Level_no_arrayTemp_cupcake[0] = 0;
        if (!PlayerPrefs.HasKey("Level_star_arrayCupcake"))
        {
            PlayerPrefsX.SetIntArray("Level_star_arrayCupcake", Level_star_arrayTemp_cupcake);
        }
        // salad Bar
        Level_no_arrayTemp_saladBar[0] = 1;
        // Salad bar defaults follow the same pattern with 60 slots.
        if (!PlayerPrefs.HasKey("Level_no_arraySaladBar"))
        {
            PlayerPrefsX.SetIntArray("Level_no_arraySaladBar", Level_no_arrayTemp_saladBar);
        }
        Level_star_arrayTemp_saladBar[0] = 0;
        if (!PlayerPrefs.HasKey("Level_star_arraySaladBar"))
        {
            PlayerPrefsX.SetIntArray("Level_star_arraySaladBar", Level_star_arrayTemp_saladBar);
        }

        //main

        if (!PlayerPrefs.HasKey("Total_Cash"))
        {
            // The starting cash of 999 applies only on first run; the merge later keeps whichever
            // of cloud and local cash is larger.
            PlayerPrefs.SetInt("Total_Cash", 999);
        }
        if (!PlayerPrefs.HasKey("leaderBoardScore"))
        {
            PlayerPrefs.SetInt("leaderBoardScore", 0);
        }

        if (!PlayerPrefs.HasKey("ToasterMachine_Upgrade_No"))
        {
            PlayerPrefs.SetInt("ToasterMachine_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("HoneyTeaMachine_Upgrade_No"))
        {
            PlayerPrefs.SetInt("HoneyTeaMachine_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("LemonTeaMachine_Upgrade_No"))
        {
            PlayerPrefs.SetInt("LemonTeaMachine_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("DrinkMachine_Upgrade_No"))
        {
            PlayerPrefs.SetInt("DrinkMachine_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("toast_Upgrade_No"))
        {
            PlayerPrefs.SetInt("toast_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("lemonTea_Upgrade_No"))
        {
            PlayerPrefs.SetInt("lemonTea_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("honeyTea_Upgrade_No"))
        {
            PlayerPrefs.SetInt("honeyTea_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("coldDrink_Upgrade_No"))
        {
            PlayerPrefs.SetInt("coldDrink_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("yellowSas_Upgrade_No"))
        {
            PlayerPrefs.SetInt("yellowSas_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("greenSas_Upgrade_No"))
        {
            PlayerPrefs.SetInt("greenSas_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("redSas_Upgrade_No"))
        {
            PlayerPrefs.SetInt("redSas_Upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("cupcake_upgrade_No"))
        {
            PlayerPrefs.SetInt("cupcake_upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("gujia_upgrade_No"))
        {
            PlayerPrefs.SetInt("gujia_upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("corn_upgrade_No"))
        {
            PlayerPrefs.SetInt("corn_upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("cake_upgrade_No"))
        {
            PlayerPrefs.SetInt("cake_upgrade_No", 0);
        }
        if (!PlayerPrefs.HasKey("sandwich_upgrade_No"))
        {
            PlayerPrefs.SetInt("sandwich_upgrade_No", 0);
        }

        if (!PlayerPrefs.HasKey("breadPlate_Number"))
        {
            // A few counts start at 1 rather than 0: the bread plate and the toaster and honey tea
            // machines. Under the larger-wins merge, a cloud value of 0 never lowers them.
            PlayerPrefs.SetInt("breadPlate_Number", 1);
        }
        if (!PlayerPrefs.HasKey("ToasterMachine_quantity"))
        {
            PlayerPrefs.SetInt("ToasterMachine_quantity", 1);
        }
        if (!PlayerPrefs.HasKey("HoneyTeaMachine_quantity"))
        {
            PlayerPrefs.SetInt("HoneyTeaMachine_quantity", 1);
        }
        if (!PlayerPrefs.HasKey("LemonTeaMachine_quantity"))
        {
            PlayerPrefs.SetInt("LemonTeaMachine_quantity", 0);
        }
        if (!PlayerPrefs.HasKey("DrinkMachine_quantity"))
        {
            PlayerPrefs.SetInt("DrinkMachine_quantity", 0);
        }
        if (!PlayerPrefs.HasKey("cupcake_quantity"))
        {
            PlayerPrefs.SetInt("cupcake_quantity", 0);
        }
        if (!PlayerPrefs.HasKey("gujia_quantity"))
        {
            PlayerPrefs.SetInt("gujia_quantity", 0);
        }
        if (!PlayerPrefs.HasKey("corn_quantity"))
        {
            PlayerPrefs.SetInt("corn_quantity", 0);
        }
        if (!PlayerPrefs.HasKey("cake_quantity"))
        {
            PlayerPrefs.SetInt("cake_quantity", 0);
        }
        if (!PlayerPrefs.HasKey("sandwich_quantity"))
        {
            PlayerPrefs.SetInt("sandwich_quantity", 0);
        }

        if (!PlayerPrefs.HasKey("is_yellowSas_bought"))
        {
            PlayerPrefsX.SetBool("is_yellowSas_bought", false);
        }
        if (!PlayerPrefs.HasKey("is_greenSas_bought"))
        {
            PlayerPrefsX.SetBool("is_greenSas_bought", false);
        }
        if (!PlayerPrefs.HasKey("is_redSas_bought"))
        {
            PlayerPrefsX.SetBool("is_redSas_bought", false);
        }
        if (!PlayerPrefs.HasKey("isCupcakeBought"))
        {
            PlayerPrefsX.SetBool("isCupcakeBought", false);
        }
        if (!PlayerPrefs.HasKey("isGujiaBought"))
        {
            PlayerPrefsX.SetBool("isGujiaBought", false);
        }
        if (!PlayerPrefs.HasKey("isCornBought"))
        {
            PlayerPrefsX.SetBool("isCornBought", false);
        }
        if (!PlayerPrefs.HasKey("isCakeBought"))
        {
            PlayerPrefsX.SetBool("isCakeBought", false);
        }
        if (!PlayerPrefs.HasKey("isSandwichBought"))
        {
            PlayerPrefsX.SetBool("isSandwichBought", false);
        }
        if (!PlayerPrefs.HasKey("isTutorial"))
        {
            // isTutorial starts as True, and the merge can only turn it to False.
            PlayerPrefsX.SetBool("isTutorial", true);
        }
        if (!PlayerPrefs.HasKey("isCoffeeTutorial"))
        {
            PlayerPrefsX.SetBool("isCoffeeTutorial", false);
        }
        if (!PlayerPrefs.HasKey("isBurnTutorial"))
        {
            PlayerPrefsX.SetBool("isBurnTutorial", false);
        }
        if (!PlayerPrefs.HasKey("isbreadBurnTutorial"))
        {
            PlayerPrefsX.SetBool("isbreadBurnTutorial", false);
        }

        //cupcake

        if (!PlayerPrefs.HasKey("totalItemTypeBought"))
        {
            PlayerPrefs.SetInt("totalItemTypeBought", 0);
        }
        if (!PlayerPrefs.HasKey("baseBuyCount"))
        {
            // baseBuyCount and baseFillBuyCount start at 1; the other cupcake counts start at 0.
            PlayerPrefs.SetInt("baseBuyCount", 1);
        }
        if (!PlayerPrefs.HasKey("baseFillBuyCount"))
        {
            PlayerPrefs.SetInt("baseFillBuyCount", 1);
        }
        if (!PlayerPrefs.HasKey("creamBuyCount"))
        {
            PlayerPrefs.SetInt("creamBuyCount", 0);
        }
        if (!PlayerPrefs.HasKey("icingBuyCount"))
        {
            PlayerPrefs.SetInt("icingBuyCount", 0);
        }
        if (!PlayerPrefs.HasKey("fruitBuyCount"))
        {
            PlayerPrefs.SetInt("fruitBuyCount", 0);
        }
        if (!PlayerPrefs.HasKey("toppingsBuyCount"))
        {
            PlayerPrefs.SetInt("toppingsBuyCount", 0);
        }
        if (!PlayerPrefs.HasKey("PuddingBuyCount"))
        {
            PlayerPrefs.SetInt("PuddingBuyCount", 0);
        }
        if (!PlayerPrefs.HasKey("sweetBallCount_cupcake"))
        {
            PlayerPrefs.SetInt("sweetBallCount_cupcake", 0);
        }
        if (!PlayerPrefs.HasKey("cookieCount_cupcake"))
        {
            PlayerPrefs.SetInt("cookieCount_cupcake", 0);
        }
        if (!PlayerPrefs.HasKey("colorcandyCount_cupcake"))
        {
            PlayerPrefs.SetInt("colorcandyCount_cupcake", 0);
        }
        if (!PlayerPrefs.HasKey("base_upgradeNo"))
        {
            PlayerPrefs.SetInt("base_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("baseFill_upgradeNo"))
        {
            PlayerPrefs.SetInt("baseFill_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("cream_upgradeNo"))
        {
            PlayerPrefs.SetInt("cream_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("icing_upgradeNo"))
        {
            PlayerPrefs.SetInt("icing_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("fruits1_upgradeNo"))
        {
            PlayerPrefs.SetInt("fruits1_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("fruits2_upgradeNo"))
        {
            PlayerPrefs.SetInt("fruits2_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("fruits3_upgradeNo"))
        {
            PlayerPrefs.SetInt("fruits3_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("topping1_upgradeNo"))
        {
            PlayerPrefs.SetInt("topping1_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("topping2_upgradeNo"))
        {
            PlayerPrefs.SetInt("topping2_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("topping3_upgradeNo"))
        {
            PlayerPrefs.SetInt("topping3_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("Pudding1_upgradeNo"))
        {
            PlayerPrefs.SetInt("Pudding1_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("Pudding2_upgradeNo"))
        {
            PlayerPrefs.SetInt("Pudding2_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("Pudding3_upgradeNo"))
        {
            PlayerPrefs.SetInt("Pudding3_upgradeNo", 0);
        }
        if (!PlayerPrefs.HasKey("removeAdd"))
        {
            PlayerPrefsX.SetBool("removeAdd", false);
        }
        if (!PlayerPrefs.HasKey("unlimitedPudding"))
        {
            PlayerPrefsX.SetBool("unlimitedPudding", false);
        }
        if (!PlayerPrefs.HasKey("isPack4Bought"))
        {
            // isPack4Bought is seeded here but is not written to the save file, so the merge does
            // not carry it between devices.
            PlayerPrefsX.SetBool("isPack4Bought", false);
        }
        if (!PlayerPrefs.HasKey("isTutorial_cupcake"))
        {
            PlayerPrefsX.SetBool("isTutorial_cupcake", true);
        }

        // for salad bar

        if (!PlayerPrefs.HasKey("isSaladBarBought"))
        {
            PlayerPrefsX.SetBool("isSaladBarBought", false);
        }
        if (!PlayerPrefs.HasKey("isCandy1_Bought_saladBar"))
        {
            PlayerPrefsX.SetBool("isCandy1_Bought_saladBar", false);
        }
        if (!PlayerPrefs.HasKey("isCandy2_Bought_saladBar"))
        {
            PlayerPrefsX.SetBool("isCandy2_Bought_saladBar", false);
        }
        if (!PlayerPrefs.HasKey("isCandy3_Bought_saladBar"))
        {
            PlayerPrefsX.SetBool("isCandy3_Bought_saladBar", false);
        }
        if (!PlayerPrefs.HasKey("isSalad_Bought_saladBar"))
        {
            PlayerPrefsX.SetBool("isSalad_Bought_saladBar", false);
        }
        if (!PlayerPrefs.HasKey("isNodle_Bought_saladBar"))
        {
            PlayerPrefsX.SetBool("isNodle_Bought_saladBar", false);
        }
        if (!PlayerPrefs.HasKey("isNacho_Bought_saladBar"))
        {
            PlayerPrefsX.SetBool("isNacho_Bought_saladBar", false);
        }

        if (!PlayerPrefs.HasKey("plateCount_saladBar"))
        {
            PlayerPrefs.SetInt("plateCount_saladBar", 1);
        }
        if (!PlayerPrefs.HasKey("teaCount_saladBar"))
        {
            PlayerPrefs.SetInt("teaCount_saladBar", 1);
        }
        if (!PlayerPrefs.HasKey("hotTeaCount_saladBar"))
        {
            PlayerPrefs.SetInt("hotTeaCount_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("coldrinkCount_saladBar"))
        {
            PlayerPrefs.SetInt("coldrinkCount_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("frenchFryCount_saladBar"))
        {
            PlayerPrefs.SetInt("frenchFryCount_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("stoveCount_saladBar"))
        {
            PlayerPrefs.SetInt("stoveCount_saladBar",1);
        }
        if (!PlayerPrefs.HasKey("stoveMakingTime_saladBar"))
        {
            // The making and burning times are seeded at 8 but are not in the save file, so each
            // device keeps its own values.
            PlayerPrefs.SetInt("stoveMakingTime_saladBar", 8);
        }
        if (!PlayerPrefs.HasKey("stoveBurningTime_saladBar"))
        {
            PlayerPrefs.SetInt("stoveBurningTime_saladBar", 8);
        }
        if (!PlayerPrefs.HasKey("teaMakingTime_saladBar"))
        {
            PlayerPrefs.SetInt("teaMakingTime_saladBar",8);
        }
        if (!PlayerPrefs.HasKey("hotTeaMakingTime_saladBar"))
        {
            PlayerPrefs.SetInt("hotTeaMakingTime_saladBar", 8);
        }
        if (!PlayerPrefs.HasKey("coldrinkTime_saladBar"))
        {
            PlayerPrefs.SetInt("coldrinkTime_saladBar", 8);
        }
        if (!PlayerPrefs.HasKey("frenchFryTime_saladBar"))
        {
            PlayerPrefs.SetInt("frenchFryTime_saladBar", 8);
        }
        if (!PlayerPrefs.HasKey("isCandy1_count_saladBar"))
        {
            PlayerPrefs.SetInt("isCandy1_count_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("isCandy2_count_saladBar"))
        {
            PlayerPrefs.SetInt("isCandy2_count_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("isCandy3_count_saladBar"))
        {
            PlayerPrefs.SetInt("isCandy3_count_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("stoveUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("stoveUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("teaMachineUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("teaMachineUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("hotTeaMachineUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("hotTeaMachineUpgradeNo_saladBar",0);
        }
        if (!PlayerPrefs.HasKey("fryMachineUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("fryMachineUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("rotiUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("rotiUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("teaUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("teaUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("hotTeaUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("hotTeaUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("fryUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("fryUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("saladUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("saladUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("nodleUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("nodleUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("nachoUpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("nachoUpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("candy1UpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("candy1UpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("candy2UpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("candy2UpgradeNo_saladBar", 0);
        }
        if (!PlayerPrefs.HasKey("candy3UpgradeNo_saladBar"))
        {
            PlayerPrefs.SetInt("candy3UpgradeNo_saladBar", 0);
        }
    }
    void savecloudData(string Data)
    {
        // Overwrites the local progress file with the loaded text. The merge reads this file next,
        // and File.WriteAllText has finished writing when it returns.
        File.WriteAllText(filePath + fileNameLocal + fileExt, Data);
    }

    /// <summary>
    /// Counts a save only when data contains #LevelStatus#, the marker that opens progress text.
    /// For example, a stored counter of "2" becomes 3, is stored back as "3", and is uploaded by
    /// savegameRequest. If the key is missing, the field is stored as it is, without incrementing.
    /// </summary>
    void onSaved(string data)
    {
        if (data.Contains("#LevelStatus#"))
        {
            if (PlayerPrefs.HasKey("CheckFileUpdateRequest"))
            {
                CheckFileUpdateRequest = Convert.ToInt32(PlayerPrefs.GetString("CheckFileUpdateRequest"));
                CheckFileUpdateRequest++;
            }
            PlayerPrefs.SetString("CheckFileUpdateRequest", CheckFileUpdateRequest.ToString());
            savegameRequest();
        }
    }
    /// <summary>
    /// Only records the text and raises the flag; parsing, writing and merging wait for the next
    /// Update.
    /// </summary>
    public void onLoadGame(string data)
    {
        loadedstring = data;
        onloadReturned = true;
    }
    /// <summary>
    /// A counter of 0 means this device has no counted save yet, so it asks for the counter slot;
    /// the result arrives through onLoadGame, and Update uses it to decide whether to fetch the
    /// progress slot. A non-zero counter skips the load, and the data argument is not read. If the
    /// key were missing, GetString would return an empty string and Convert.ToInt32 would throw;
    /// Start seeds "0" so the key is present.
    /// </summary>
    void onGoogleConnected(string data)
    {
        if (Convert.ToInt32(PlayerPrefs.GetString("CheckFileUpdateRequest")) == 0)
        {
            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    activity.Call("loadGameState", "GameRequestNew");
                }
            }
        }
    }
}
