/*
 * Keeps the high score in a text file under persistentDataPath and syncs it with the cloud through
 * the Java bridge. saveGameState writes the file, reads it back into fileBytes and sends that
 * text. OnLoad requests the saved game, and Update handles adtest's result once onloadReturned is
 * set. If the loaded text holds the "#SaveScore#" marker, it overwrites the local file, which is
 * then parsed back into "ShowHighestScore".
 */
using UnityEngine;
using System.IO;
using System;

public class saveDataNew : MonoBehaviour {

	public string fileBytes;
	public string filePath;
	public string fileNameLocal = "GameData";
	public string fileExt = ".txt";




	void Start () {
		// The trailing slash is needed because file names are appended directly. File methods
		// called before Start see a null path and use the bare file name.
		filePath = Application.persistentDataPath + "/";
	}

	void Update () {

		if (adtest.onloadReturned) {
			// Cleared first, so the same result is not handled again next frame.
			adtest.onloadReturned = false;

			Debug.Log("on load data return......"+adtest.loadedstring);


			if (adtest.loadedstring == null) {
				Debug.Log ("file does not exist");
			} else {

				Debug.Log ("file exists");

				// Only cloud data holding the marker that savegameLocally_island1 writes replaces the
				// local file; any other text is ignored and the local file is kept.
				if (adtest.loadedstring.Contains ("#SaveScore#")) {
				

					Debug.Log ("file contain,,,,,");

					saveclouddata();

					ReadGameDataLocally_island1();



				}


			}




		}

	}


	void saveclouddata()
	{

		Debug.Log("gamelogic_engine.loadedstring,,,,,"+adtest.loadedstring);


		File.WriteAllText(filePath + fileNameLocal + fileExt, (adtest.loadedstring));

		Debug.Log("in save cloud");

	}

	void getFile () {

		fileBytes=File.ReadAllText(filePath + fileNameLocal + fileExt);
		Debug.Log ("filebytes    "+fileBytes);
	


	}

	bool CheckLocalSaveFile () {
		bool localSaveExists = File.Exists(filePath + fileNameLocal + fileExt);
		Debug.Log ("localSaveExists"+localSaveExists);
		return localSaveExists;
	}



	public void saveGameState () {
		Debug.Log ("SAVEgAMESTAT");

		savegameLocally_island1 ();
		getFile ();

		Debug.Log ("SAVEgAMESTAT.... after,,,,,"+fileBytes);

		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
			{
				
				// Saved under "BreakfastTest"; OnLoad must ask for the same name to get this data
				// back.
				activity.Call("saveGameState", "BreakfastTest", fileBytes, null,"saveData");

			}
		}


	}


	public void OnLoad () {
		Debug.Log ("in onload method");

		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
			{
				
				activity.Call("loadGameState", "BreakfastTest");
				
			}
		}


		Debug.Log ("in onload method1");

	}




	public void savegameLocally_island1()  						//////// for getting the file on phone
	{
		Debug.Log("data saved");

		StreamWriter file = new StreamWriter (filePath + fileNameLocal + fileExt);
		file.WriteLine ("#SaveScore#");
		// Writes three lines, marker, score and end marker: a score of 110 gives "#SaveScore#",
		// "110", "#end#".
		file.WriteLine (PlayerPrefs.GetInt ("ShowHighestScore",0));

		file.WriteLine ("#end#");

		file.Flush ();
		file.Close ();
	}



	public void ReadGameDataLocally_island1()
	{
		Debug.Log ("in read 1");

		StreamReader file = new StreamReader (filePath + fileNameLocal + fileExt);

		string text = String.Empty;

		Debug.Log(text);

		// Skips lines up to the marker. If the marker is absent, text becomes null and the next
		// loop reads nothing.
		while (text != null && text != "#SaveScore#") {
			text = file.ReadLine ();
			Debug.Log(",,,   "+text);
		}

		// Each line before "#end#" is parsed as an int and overwrites the score, so the last one
		// counts. A non-numeric line makes Convert.ToInt32 throw.
		while ((text = file.ReadLine ()) != null && text != "#end#") {
			Debug.Log (text);
			PlayerPrefs.SetInt ("ShowHighestScore", Convert.ToInt32(text));

		}

		file.Close ();

	}

}
