/*
 * Runs one toaster through its cycle of toasting, ready, burnt and back to empty, with the
 * GameObject tag and sprite acting as state. When Update sees the tag "filled", it retags the
 * toaster "breadMaking" and starts a one-second timer that counts toastingSeconds up to the
 * "toaster_timer" preference. At that limit the toaster shows the ready sprite, sets isBreadReady
 * and starts a second timer that counts burnCounter up to "toaster_destroyTimer", after which the
 * bread burns. A click on ready bread runs breadReady_Movement, which hands the toast to a free
 * plate held by generate_breadPlates. A click on burnt bread runs breadBurn_routine, which empties
 * it into the dustbin, and tutorial prompts are switched on and off along the way.
 */
using UnityEngine;
using System.Collections;

public class toaster_functionality : MonoBehaviour {
	
	/// <summary>
	/// Stage sprites for this toaster's SpriteRenderer: the code sets ready_toaster when toasting
	/// finishes, burn_toaster when the burn timer runs out, and empty_toaster after the toast is
	/// served or dumped.
	/// </summary>
	public Sprite	empty_toaster;
	public Sprite	fill_toaster;
	public Sprite   ready_toaster;
	public Sprite   burn_toaster;

	/// <summary>
	/// Plate sprites; plate_toast is written onto the chosen plate once the hand-off wait in
	/// breadReady_Movement ends.
	/// </summary>
	public Sprite   plate_toast;
	public Sprite	plate_toast_butter;
	public Sprite	plate_toast_jam;
	public Sprite	plate_toast_salad;

	/// <summary>
	/// Swapped on the "dustBin" object when burnt bread is dumped: open first, then closed 0.1 s
	/// later.
	/// </summary>
	public Sprite	dustbin_open;
	public Sprite	dustbin_close;

	/// <summary>
	/// State read by OnMouseDown: a click serves when isBreadReady is true and dumps when only
	/// isBreadBurn is true. burnBread_routine moves the toaster from ready to burnt, and serving
	/// clears both flags.
	/// </summary>
	public bool		isBreadReady;
	public bool		isBreadBurn;

	/// <summary>
	/// Ticks counted by the two timer coroutines; Update zeroes both each time the toaster is
	/// refilled, so counts never carry over from the previous batch.
	/// </summary>
	private int 	toastingSeconds;
	private int 	burnCounter;

	/// <summary>
	/// Found by name once in Start and reused by the coroutines, so the scene needs objects named
	/// "dustBin" and "toasters" when this component starts.
	/// </summary>
	private GameObject 	dustbin;
	private GameObject	toasters;

    private byte once;

	public	AudioClip breadMakingSound;

    /// <summary>
    /// Puts the toaster into its idle state: the AudioSource is unmuted but silent, counters and
    /// flags are cleared, and every shared ready and burn animation under "toasters" is hidden.
    /// </summary>
    void Start () {

		// audio is the legacy shortcut to this object's AudioSource.
		audio.Stop ();
		transform.GetComponent<AudioSource> ().mute = false;
        once = 0;
		toastingSeconds = 0;
		burnCounter = 0;
		isBreadReady = false;
		isBreadBurn = false;

		dustbin 	= GameObject.Find ("dustBin");
		toasters	= GameObject.Find("toasters");

		// Ready animations are named bread_ready_anim followed by the toaster number and the plate
		// number, so toaster2 serving plate 3 uses bread_ready_anim23. breadReady_Movement shows
		// one of these 18 only for the length of a hand-off.
		toasters.transform.FindChild ("bread_ready_anim11").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim12").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim13").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim14").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim15").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim16").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim21").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim22").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim23").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim24").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim25").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim26").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim31").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim32").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim33").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim34").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim35").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_ready_anim36").gameObject.SetActive (false);

		// There is one burn animation per toaster, and breadBurn_routine shows it for 0.4 s.
		toasters.transform.FindChild ("bread_burn1").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_burn2").gameObject.SetActive (false);
		toasters.transform.FindChild ("bread_burn3").gameObject.SetActive (false);
			
	}

	/// <summary>
	/// Each frame checks for two events: level completion, which halts both timers, and a tag of
	/// "filled", which starts toasting.
	/// </summary>
	void Update () {

		// Stops the timers by name on every frame the flag is set. StopCoroutine(string) affects
		// only coroutines started with the string overload, and every coroutine here is started
		// that way.
		if (loadLevels.isLevelComplete) {
			StopCoroutine ("breadMaking_coroutine");
			StopCoroutine ("burnBread_routine");
			if (gamelogic_engine.isSound) {
				audio.Stop ();
			}
		}

		// The tag acts as a one-shot trigger. Renaming it to "breadMaking" in the same frame keeps
		// the timer from starting again on the next frame.
		if (transform.tag == "filled") {
			transform.tag = "breadMaking";
			// Zeroing both counters here lets a refilled toaster time a fresh batch.
			toastingSeconds		= 0;
			burnCounter = 0;
			if (gamelogic_engine.isSound) {
				audio.Stop ();
			}
			StartCoroutine ("breadMaking_coroutine");
			
		}
		
		// This check comes after the fill check, so when a fill happens in the same frame the
		// level completes, the new timer is stopped before it ticks. Here the sound stops whether
		// or not isSound is set.
		if (loadLevels.isLevelComplete) {
			StopCoroutine ("breadMaking_coroutine");
			StopCoroutine ("burnBread_routine");
			audio.Stop();
		}
	}

	/// <summary>
	/// Unity calls this when the toaster's collider is clicked. A ready toaster tries to serve, and
	/// a burnt one is emptied into the dustbin.
	/// </summary>
	void OnMouseDown (){

		// Serving is ignored while the "isbreadBurnTutorial" preference is true, so in that
		// tutorial a click on ready bread does nothing and the bread is left to burn.
		if(isBreadReady && !PlayerPrefsX.GetBool("isbreadBurnTutorial")) {
			StartCoroutine ("breadReady_Movement");

			// In the main tutorial, earlier prompts are hidden and "tut_toastReady" is shown
			// without its chef. Its background starts the "exit" animation, and tut_blkExit then
			// switches to the serve prompt.
			if(PlayerPrefsX.GetBool("isTutorial")) {

				GameObject tutPanel = GameObject.Find ("Panel_tutorial");
				
				tutPanel.transform.FindChild ("tut_plateTap").gameObject.SetActive (false);
				tutPanel.transform.FindChild ("tut_plateTap").gameObject.SetActive (false);
				tutPanel.transform.FindChild ("tut_breadTap").gameObject.SetActive (false);
				tutPanel.transform.FindChild ("tut_toastMaking").gameObject.SetActive (false);
				tutPanel.transform.FindChild ("tut_toastReady").gameObject.SetActive (true);
				tutPanel.transform.FindChild ("tut_toastReady/chef").gameObject.SetActive (false);
				tutPanel.transform.FindChild ("tut_toastReady/blkBg").gameObject.GetComponent<Animator>().SetBool ("exit",true);
				StartCoroutine ("tut_blkExit");

			}
		}

		else if(isBreadBurn && !isBreadReady) {
			
			// The first burnt-bread click in the burn tutorial ends that tutorial: both burn
			// tutorial preferences are cleared and the two generator colliders are enabled again.
			// The burn prompts are also hidden, the in-game store flag is cleared and the pause
			// button comes back.
			if(PlayerPrefsX.GetBool("isbreadBurnTutorial")) {
				PlayerPrefsX.SetBool("isbreadBurnTutorial",false);

				GameObject bread_platGen = GameObject.Find("bread_plateGenerator");
				bread_platGen.GetComponent<BoxCollider> ().enabled = true;
				GameObject bread_gen = GameObject.Find("bread_Generator");
				bread_gen.GetComponent<BoxCollider> ().enabled = true;
				GameObject toastThrow = GameObject.Find("Panel_tutorial");
				toastThrow.transform.FindChild("tut_burntoast_throw").gameObject.SetActive (false);

				GameObject oldTutPanel = GameObject.Find ("Panel_tutorial");
				PlayerPrefsX.SetBool ("isBurnTutorial", false);
				loadLevels.isStoreOpenInGamePlay = false;

				oldTutPanel.transform.FindChild ("tut_burn_tapPlate").gameObject.SetActive (false);
				oldTutPanel.transform.FindChild ("tut_tea_throw").gameObject.SetActive (false);

				GameObject InGamePnl = GameObject.Find ("InGamePanel");
				InGamePnl.transform.FindChild ("pause_btn").gameObject.SetActive (true);
			}

			// On any burnt-bread click the toaster looks empty at once. isBreadBurn is cleared
			// before the dump routine starts, so further clicks during its 0.5 s of waits match
			// neither branch and are ignored.
			transform.FindChild ("toaster_burn_anim").gameObject.SetActive (false);
			gameObject.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
			isBreadBurn = false;
			StartCoroutine ("breadBurn_routine");

		}
	}

	/// <summary>
	/// Waits 0.2 s after a serve click. If the tutorial is still on, it then replaces the ready
	/// prompt with "tut_toastserve".
	/// </summary>
	IEnumerator tut_blkExit() {
		yield return new WaitForSeconds (0.2f);
		if (PlayerPrefsX.GetBool ("isTutorial")) {

			GameObject Panel_tutorial = GameObject.Find ("Panel_tutorial");
			Panel_tutorial.transform.FindChild ("tut_toastReady").gameObject.SetActive (false);
			Panel_tutorial.transform.FindChild ("tut_toastserve").gameObject.SetActive (true);

		}
		StopCoroutine ("tut_blkExit");
	}

	/// <summary>
	/// Shows this toaster's burn animation for 0.4 s, opens the dustbin sprite for 0.1 s, writes
	/// "5" to its charge text and sets manager.isDustbinAnim. A toaster not named toaster1,
	/// toaster2 or toaster3 skips the animation but is still tagged empty.
	/// </summary>
	IEnumerator breadBurn_routine () {

		gameObject.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
			if (transform.name == "toaster2")
				toasters.transform.FindChild ("bread_burn2").gameObject.SetActive (true);
			else if (transform.name == "toaster1")
				toasters.transform.FindChild ("bread_burn1").gameObject.SetActive (true);
			else if (transform.name == "toaster3")
				toasters.transform.FindChild ("bread_burn3").gameObject.SetActive (true);

			// The tag is set to "empty" before the first wait, so code that reads the tag sees the
			// toaster as empty while the animation still plays.
			transform.tag = "empty";
			yield return new WaitForSeconds (0.4f);

			if (transform.name == "toaster2")
				toasters.transform.FindChild ("bread_burn2").gameObject.SetActive (false);
			else if (transform.name == "toaster1")
				toasters.transform.FindChild ("bread_burn1").gameObject.SetActive (false);
			else if (transform.name == "toaster3")
				toasters.transform.FindChild ("bread_burn3").gameObject.SetActive (false);

			dustbin.GetComponent<SpriteRenderer> ().sprite = dustbin_open;
			yield return new WaitForSeconds (0.1f);
			dustbin.GetComponent<SpriteRenderer> ().sprite = dustbin_close;

			// The path goes from dustBin to its child "dustbinCharges", then to that object's
			// child "charge", which carries a GUIText.
			GameObject charge = dustbin.transform.FindChild ("dustbinCharges").gameObject.transform.FindChild ("charge").gameObject;
			charge.GetComponent<GUIText> ().text = "5" ;

		manager.isDustbinAnim = true;
		StopCoroutine ("breadBurn_routine");
	}

	/// <summary>
	/// Toasting timer. It waits 1 s, counts, and starts a new copy of itself until toastingSeconds
	/// reaches "toaster_timer". Each copy runs once, so only one tick is pending at a time.
	/// </summary>
	IEnumerator breadMaking_coroutine () {

		yield return new WaitForSeconds (1f);

		// Example with toaster_timer 6: normal play adds 1 per tick, the check fails on the
		// seventh tick, and the bread is ready about 7 s after filling. In the burn tutorial with
		// the store closed, each tick adds 3 (0, 3, 6), so the bread is ready after 3 s. A missing
		// key reads as 0, which makes the bread ready after the first second.
		if (toastingSeconds < PlayerPrefs.GetInt ("toaster_timer")) {

			// While the in-game store is open outside the tutorial, a tick adds nothing but is
			// still rescheduled, so toasting pauses rather than stops.
			if(!loadLevels.isStoreOpenInGamePlay || PlayerPrefsX.GetBool("isTutorial")) {
				toastingSeconds++;
			}

			// The burn tutorial adds 2 more per tick on top of the normal step.
			if(PlayerPrefsX.GetBool("isbreadBurnTutorial")) {
				toastingSeconds+=2;
			} 

			StartCoroutine ("breadMaking_coroutine");
		}

		else {
			
			// Finishing silences the audio, shows the ready sprite, plays the ready sound and
			// marks the toaster ready for OnMouseDown.
			audio.Stop ();
			transform.GetComponent<SpriteRenderer> ().sprite = ready_toaster;

			NewSoundController.Static.Play_foodReady ();

			isBreadReady = true;
			StopCoroutine ("breadMaking_coroutine");

			//TUTORIAL

			if(PlayerPrefsX.GetBool ("isTutorial")) {
				
				// Makes the same prompt change as a ready click in OnMouseDown, without the exit
				// animation.
				GameObject Panel_tutorial = GameObject.Find ("Panel_tutorial");
				
				Panel_tutorial.transform.FindChild ("tut_plateTap").gameObject.SetActive (false);
				Panel_tutorial.transform.FindChild ("tut_plateTap").gameObject.SetActive (false);
				Panel_tutorial.transform.FindChild ("tut_breadTap").gameObject.SetActive (false);
				Panel_tutorial.transform.FindChild ("tut_toastMaking").gameObject.SetActive (false);
				Panel_tutorial.transform.FindChild ("tut_toastReady").gameObject.SetActive (true);
			}

			// The burn timer starts as soon as the bread is ready; serving the bread stops it in
			// breadReady_Movement.
			StartCoroutine ("burnBread_routine");
		}
	}

	/// <summary>
	/// A second timer with the same one-second, self-restarting pattern as breadMaking_coroutine,
	/// counting burnCounter up to the "toaster_destroyTimer" preference.
	/// </summary>
	IEnumerator burnBread_routine () {

		yield return new WaitForSeconds (1f);
		
		if (burnCounter < PlayerPrefs.GetInt ("toaster_destroyTimer")) {

			// Normal play adds 1 per tick and the burn tutorial adds 2. In the main tutorial
			// without the burn tutorial nothing is added, so the bread does not burn while that
			// preference stays true. Example with toaster_destroyTimer 4: normal play burns on the
			// fifth tick, 5 s after ready, while the burn tutorial goes 0, 2, 4 and burns on the
			// third tick.
			if(!PlayerPrefsX.GetBool("isbreadBurnTutorial") && !PlayerPrefsX.GetBool("isTutorial")) {
				burnCounter++;
			}

			else if(PlayerPrefsX.GetBool("isbreadBurnTutorial")) {
				burnCounter+=2;
			}
			StartCoroutine ("burnBread_routine");
		}
			
		else {

			// On burning, the ready flag is dropped so that a click now dumps the bread instead of
			// serving it.
			NewSoundController.Static.Play_foodBurn();

			isBreadReady = false;
			isBreadBurn = true;
			// This child of the toaster stays visible until the burnt bread is clicked.
			transform.FindChild ("toaster_burn_anim").gameObject.SetActive (true);
			transform.GetComponent<SpriteRenderer> ().sprite = burn_toaster;
			
			StopCoroutine ("burnBread_routine");

			//Burn bread tutorial
			if(PlayerPrefsX.GetBool ("isbreadBurnTutorial")) {
				
				// Shows the throw prompt, which the burnt-bread click in OnMouseDown hides again.
				GameObject Panel_tutorial = GameObject.Find ("Panel_tutorial");
				Panel_tutorial.transform.FindChild ("tut_burntoast_throw").gameObject.SetActive (true);
	}
}
}

	/// <summary>
	/// Hands ready toast to the first free plate among generate_breadPlates.omlatePlate1 to
	/// omlatePlate6, where a free plate is one that is not null and is tagged "empty". The same
	/// search is written out for toaster1, toaster2 and toaster3, differing only in the animation
	/// child and the wait.
	/// </summary>
	IEnumerator breadReady_Movement () {

		// Runs only while the toaster shows a sprite named "toster_bread_ready". Once a hand-off
		// swaps in empty_toaster, a repeated click finds no match.
		if (transform.name == "toaster1" && transform.GetComponent<SpriteRenderer> ().sprite.name == "toster_bread_ready") {
			// Plates are tried in order 1 to 6. In the scene "mode3_new" plates 2, 4, 5 and 6 are
			// never chosen, so only plates 1 and 3 receive toast. For example, in "mode3_new" with
			// plate 1 tagged "order+toast" and plate 2 empty, the second test fails on the scene
			// name and plate 3 is taken if it is empty.
			if (generate_breadPlates.omlatePlate1 != null && generate_breadPlates.omlatePlate1.tag == "empty") {
				transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim11").gameObject.SetActive (true);
				// The plate is tagged before the wait, so another toaster clicked during the
				// animation will not pick it. The burn timer is stopped so the bread cannot burn
				// mid hand-off.
				generate_breadPlates.omlatePlate1.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				// Each toaster and plate pair has its own wait. After it, the plate shows toast,
				// the toaster's tag becomes "empty" and the animation is hidden.
				yield return new WaitForSeconds (0.27f);
				generate_breadPlates.omlatePlate1.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim11").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if (generate_breadPlates.omlatePlate2 != null && generate_breadPlates.omlatePlate2.tag == "empty" && 
			         Application.loadedLevelName != "mode3_new") {
				// The plate 2 branch is skipped in "mode3_new".
				transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim12").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate2.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.31f);
				generate_breadPlates.omlatePlate2.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim12").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty"
			         || Application.loadedLevelName == "mode3_new")
			         && generate_breadPlates.omlatePlate3 != null && generate_breadPlates.omlatePlate3.tag == "empty") {
				// Plate 3 is taken when plates 1 and 2 are missing or not empty, or when plate 2
				// is excluded by the "mode3_new" scene.
				transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim13").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate3.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.33f);
				generate_breadPlates.omlatePlate3.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim13").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && generate_breadPlates.omlatePlate4 != null && generate_breadPlates.omlatePlate4.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {
				
					// Plates 4 to 6 follow the same pattern; each is taken only when every lower
					// plate is missing or not empty, and never in "mode3_new".
					transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
					toasters.transform.FindChild ("bread_ready_anim14").gameObject.SetActive (true);
					generate_breadPlates.omlatePlate4.tag = "order+toast";
					StopCoroutine ("burnBread_routine");
					isBreadBurn = false;
					isBreadReady = false;
					yield return new WaitForSeconds (0.33f);
					generate_breadPlates.omlatePlate4.GetComponent<SpriteRenderer> ().sprite = plate_toast;
					transform.tag = "empty";
					toasters.transform.FindChild ("bread_ready_anim14").gameObject.SetActive (false);
					StopCoroutine ("breadReady_Movement");
				
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && (generate_breadPlates.omlatePlate4 == null || generate_breadPlates.omlatePlate4.tag != "empty")
			         && generate_breadPlates.omlatePlate5 != null && generate_breadPlates.omlatePlate5.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {
				
					transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
					toasters.transform.FindChild ("bread_ready_anim15").gameObject.SetActive (true);
					generate_breadPlates.omlatePlate5.tag = "order+toast";
					StopCoroutine ("burnBread_routine");
					isBreadBurn = false;
					isBreadReady = false;
					yield return new WaitForSeconds (0.33f);
					generate_breadPlates.omlatePlate5.GetComponent<SpriteRenderer> ().sprite = plate_toast;
					transform.tag = "empty";
					toasters.transform.FindChild ("bread_ready_anim15").gameObject.SetActive (false);
					StopCoroutine ("breadReady_Movement");
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && (generate_breadPlates.omlatePlate4 == null || generate_breadPlates.omlatePlate4.tag != "empty")
			         && (generate_breadPlates.omlatePlate5 == null || generate_breadPlates.omlatePlate5.tag != "empty")
			         && generate_breadPlates.omlatePlate6 != null && generate_breadPlates.omlatePlate6.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {
				
					// Plate 6 is the last choice. If it is also taken, the final else ends the
					// routine with the toaster still ready and its burn timer still running.
					transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
					toasters.transform.FindChild ("bread_ready_anim16").gameObject.SetActive (true);
					generate_breadPlates.omlatePlate6.tag = "order+toast";
					StopCoroutine ("burnBread_routine");
					isBreadBurn = false;
					isBreadReady = false;
					yield return new WaitForSeconds (0.33f);
					generate_breadPlates.omlatePlate6.GetComponent<SpriteRenderer> ().sprite = plate_toast;
					transform.tag = "empty";
					toasters.transform.FindChild ("bread_ready_anim16").gameObject.SetActive (false);
					StopCoroutine ("breadReady_Movement");
			}

			else 
				StopCoroutine ("breadReady_Movement");
		}

		// The same search for toaster2, using the bread_ready_anim2 children and its own waits.
		if (transform.name == "toaster2" && transform.GetComponent<SpriteRenderer> ().sprite.name == "toster_bread_ready") {
			if (generate_breadPlates.omlatePlate1 != null && generate_breadPlates.omlatePlate1.tag == "empty") {
				transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim21").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate1.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.32f);
				generate_breadPlates.omlatePlate1.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim21").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if (generate_breadPlates.omlatePlate2 != null && generate_breadPlates.omlatePlate2.tag == "empty" 
			         && Application.loadedLevelName != "mode3_new") {
				// Plate 2 for toaster2, excluded in "mode3_new" as for toaster1.
				transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim22").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate2.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.36f);
				generate_breadPlates.omlatePlate2.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim22").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty"
			         || Application.loadedLevelName == "mode3_new")
			         && generate_breadPlates.omlatePlate3 != null && generate_breadPlates.omlatePlate3.tag == "empty") {
				// Plate 3 for toaster2 is the fallback when plates 1 and 2 are unavailable or
				// excluded by the scene.
				transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim23").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate3.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.30f);
				generate_breadPlates.omlatePlate3.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim23").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && generate_breadPlates.omlatePlate4 != null && generate_breadPlates.omlatePlate4.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {

					// Plates 4 to 6 for toaster2 each require every lower plate to be missing or
					// not empty and the scene not to be "mode3_new".
					transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
					toasters.transform.FindChild ("bread_ready_anim24").gameObject.SetActive (true);
					generate_breadPlates.omlatePlate4.tag = "order+toast";
					StopCoroutine ("burnBread_routine");
					isBreadBurn = false;
					isBreadReady = false;
					yield return new WaitForSeconds (0.30f);
					generate_breadPlates.omlatePlate4.GetComponent<SpriteRenderer> ().sprite = plate_toast;
					transform.tag = "empty";
					toasters.transform.FindChild ("bread_ready_anim24").gameObject.SetActive (false);
					StopCoroutine ("breadReady_Movement");
				
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && (generate_breadPlates.omlatePlate4 == null || generate_breadPlates.omlatePlate4.tag != "empty")
			         && generate_breadPlates.omlatePlate5 != null && generate_breadPlates.omlatePlate5.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {

					transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
					toasters.transform.FindChild ("bread_ready_anim25").gameObject.SetActive (true);
					generate_breadPlates.omlatePlate5.tag = "order+toast";
					StopCoroutine ("burnBread_routine");
					isBreadBurn = false;
					isBreadReady = false;
					yield return new WaitForSeconds (0.30f);
					generate_breadPlates.omlatePlate5.GetComponent<SpriteRenderer> ().sprite = plate_toast;
					transform.tag = "empty";
					toasters.transform.FindChild ("bread_ready_anim25").gameObject.SetActive (false);
					StopCoroutine ("breadReady_Movement");
				
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && (generate_breadPlates.omlatePlate4 == null || generate_breadPlates.omlatePlate4.tag != "empty")
			         && (generate_breadPlates.omlatePlate5 == null || generate_breadPlates.omlatePlate5.tag != "empty")
			         && generate_breadPlates.omlatePlate6 != null && generate_breadPlates.omlatePlate6.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {
					transform.GetComponent<SpriteRenderer> ().sprite = empty_toaster;
					toasters.transform.FindChild ("bread_ready_anim26").gameObject.SetActive (true);
					generate_breadPlates.omlatePlate6.tag = "order+toast";
					StopCoroutine ("burnBread_routine");
					isBreadBurn = false;
					isBreadReady = false;
					yield return new WaitForSeconds (0.30f);
					generate_breadPlates.omlatePlate6.GetComponent<SpriteRenderer> ().sprite = plate_toast;
					transform.tag = "empty";
					toasters.transform.FindChild ("bread_ready_anim26").gameObject.SetActive (false);
					StopCoroutine ("breadReady_Movement");
			}

			else 
				StopCoroutine ("breadReady_Movement");

		}

		// The same search for toaster3, using the bread_ready_anim3 children and its own waits.
		if (transform.name == "toaster3" && transform.GetComponent<SpriteRenderer> ().sprite.name == "toster_bread_ready") {
			if(generate_breadPlates.omlatePlate1 != null && generate_breadPlates.omlatePlate1.tag == "empty") {
				transform.GetComponent<SpriteRenderer>().sprite  = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim31").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate1.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.32f);
				generate_breadPlates.omlatePlate1.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim31").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if (generate_breadPlates.omlatePlate2 != null && generate_breadPlates.omlatePlate2.tag == "empty" 
			         && Application.loadedLevelName != "mode3_new") {
				// Plate 2 for toaster3, excluded in "mode3_new".
				transform.GetComponent<SpriteRenderer>().sprite  = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim32").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate2.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.35f);
				generate_breadPlates.omlatePlate2.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim32").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty"
			         || Application.loadedLevelName == "mode3_new")
			         && generate_breadPlates.omlatePlate3 != null && generate_breadPlates.omlatePlate3.tag == "empty") {
				// Plate 3 for toaster3, which in "mode3_new" is the only choice after plate 1.
				transform.GetComponent<SpriteRenderer>().sprite  = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim33").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate3.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.29f);
				generate_breadPlates.omlatePlate3.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim33").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && generate_breadPlates.omlatePlate4 != null && generate_breadPlates.omlatePlate4.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {
				// Plates 4 to 6 for toaster3 follow the same rule as for the other toasters.
				transform.GetComponent<SpriteRenderer>().sprite  = empty_toaster;
				toasters.transform.FindChild ("bread_ready_anim34").gameObject.SetActive (true);
				generate_breadPlates.omlatePlate4.tag = "order+toast";
				StopCoroutine ("burnBread_routine");
				isBreadBurn = false;
				isBreadReady = false;
				yield return new WaitForSeconds (0.30f);
				generate_breadPlates.omlatePlate4.GetComponent<SpriteRenderer> ().sprite = plate_toast;
				transform.tag = "empty";
				toasters.transform.FindChild ("bread_ready_anim34").gameObject.SetActive (false);
				StopCoroutine ("breadReady_Movement");
				
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && (generate_breadPlates.omlatePlate4 == null || generate_breadPlates.omlatePlate4.tag != "empty")
			         && generate_breadPlates.omlatePlate5 != null && generate_breadPlates.omlatePlate5.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {
				transform.GetComponent<SpriteRenderer>().sprite  = empty_toaster;
					toasters.transform.FindChild ("bread_ready_anim35").gameObject.SetActive (true);
					generate_breadPlates.omlatePlate5.tag = "order+toast";
					StopCoroutine ("burnBread_routine");
					isBreadBurn = false;
					isBreadReady = false;
					yield return new WaitForSeconds (0.30f);
					generate_breadPlates.omlatePlate5.GetComponent<SpriteRenderer> ().sprite = plate_toast;
					transform.tag = "empty";
					toasters.transform.FindChild ("bread_ready_anim35").gameObject.SetActive (false);
					StopCoroutine ("breadReady_Movement");
				
			}

			else if ((generate_breadPlates.omlatePlate1 == null || generate_breadPlates.omlatePlate1.tag != "empty")
			         && (generate_breadPlates.omlatePlate2 == null || generate_breadPlates.omlatePlate2.tag != "empty")
			         && (generate_breadPlates.omlatePlate3 == null || generate_breadPlates.omlatePlate3.tag != "empty")
			         && (generate_breadPlates.omlatePlate4 == null || generate_breadPlates.omlatePlate4.tag != "empty")
			         && (generate_breadPlates.omlatePlate5 == null || generate_breadPlates.omlatePlate5.tag != "empty")
			         && generate_breadPlates.omlatePlate6 != null && generate_breadPlates.omlatePlate6.tag == "empty"
			         && Application.loadedLevelName != "mode3_new") {
					// This is the last plate for toaster3. With no plate free the routine ends,
					// and the bread stays ready and may still burn.
					transform.GetComponent<SpriteRenderer>().sprite  = empty_toaster;
					toasters.transform.FindChild ("bread_ready_anim36").gameObject.SetActive (true);
					generate_breadPlates.omlatePlate6.tag = "order+toast";
					StopCoroutine ("burnBread_routine");
					isBreadBurn = false;
					isBreadReady = false;
					yield return new WaitForSeconds (0.30f);
					generate_breadPlates.omlatePlate6.GetComponent<SpriteRenderer> ().sprite = plate_toast;
					transform.tag = "empty";
					toasters.transform.FindChild ("bread_ready_anim36").gameObject.SetActive (false);
					StopCoroutine ("breadReady_Movement");
			}

			else
				StopCoroutine ("breadReady_Movement");

		}

	}
}
