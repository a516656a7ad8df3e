/*
 * Runs a clickable fryer that cooks batches of fries and serves them into up to three slots, with
 * the number of usable slots read from PlayerPrefs "frenchFryCount_saladBar". A click while idle
 * starts startMakingFries and fryLights, but only if an unlocked slot is free. startMakingFries
 * counts whole seconds up to "frenchFryTime_saladBar" and then sets isReady, swaps the sprite and
 * switches the lights. The next click calls generateFries, which spawns a fry into every free
 * unlocked slot. The slot anchors' tags ("empty"/"filled") and the fry references are the shared
 * state, and a slot is freed again once its fry reference becomes null.
 */
using UnityEngine;
using System.Collections;

public class frenchFries_generator_saladBar : MonoBehaviour
{
		/// <summary>
		/// The fry instance occupying place1 (and fry2/fry3 for the other slots); a null reference,
		/// which includes a destroyed object in Unity, marks the slot as reclaimable.
		/// </summary>
		private GameObject fry1;
		private GameObject fry2;
		private GameObject fry3;
		/// <summary>
		/// Scene anchors whose tag records occupancy; spawned fries copy their position, scale and
		/// sorting order.
		/// </summary>
		private GameObject place1;
		private GameObject place2;
		private GameObject place3;
		public GameObject frenchfry_P;
		/// <summary>
		/// Whole seconds counted by startMakingFries; reset to 0 when cooking finishes and when
		/// fries are served.
		/// </summary>
		int fryingSeconds;
		/// <summary>
		/// True from the end of cooking until the next serve; OnMouseDown uses it to choose between
		/// serving and starting a batch.
		/// </summary>
		public bool isReady;
		/// <summary>
		/// readyFry and makingFry are swapped onto the frySausages child to show the cooking state.
		/// </summary>
		public Sprite readyFry;
		public Sprite makingFry;

		void Start ()
		{
				isReady = false;
				fryingSeconds = 0;
				place1 = GameObject.Find ("frenchFriesPlaces/place1");
				place2 = GameObject.Find ("frenchFriesPlaces/place2");
				place3 = GameObject.Find ("frenchFriesPlaces/place3");

		}

		/// <summary>
		/// A click serves fries when cooking has finished, otherwise it tries to start a new batch
		/// unless one is already cooking (its animation on).
		/// </summary>
		void OnMouseDown ()
		{
				if (isReady) {
						generateFries ();
				} else if (!transform.FindChild ("fryanim").gameObject.activeSelf) {
						chkEmptyPlaces ();
				}
		}


		IEnumerator fryLights ()
		{
				// Blinks redLight off for 0.2 s and on for 0.2 s, then starts a fresh copy of
				// itself, so the blink repeats every 0.4 s until isReady is true.
				if (!isReady) {
						yield return new WaitForSeconds (0.2f);
						transform.FindChild ("redLight").gameObject.SetActive (false);
						yield return new WaitForSeconds (0.2f);
						transform.FindChild ("redLight").gameObject.SetActive (true);
						StartCoroutine ("fryLights");
				} else {
						StopCoroutine ("fryLights");
				}
		}

		void chkEmptyPlaces ()
		{

				// Frees slots whose fry is gone, so a fry removed elsewhere no longer blocks its
				// slot.
				if (place1.tag != "empty" && fry1 == null) {
						place1.tag = "empty";
				}
				if (place2.tag != "empty" && fry2 == null) {
						place2.tag = "empty";
				}
				if (place3.tag != "empty" && fry3 == null) {
						place3.tag = "empty";
				}


				// A batch starts only if a slot within the unlocked count is free; e.g. count 2
				// with fry1 present and fry2 null starts, count 2 with both present does nothing,
				// and counts outside 1–3 never start.
				if (PlayerPrefs.GetInt ("frenchFryCount_saladBar") == 1 && fry1 == null) {
						isReady = false;
						transform.FindChild ("fryanim").gameObject.SetActive (true);
						StartCoroutine ("startMakingFries");
						StartCoroutine ("fryLights");
						transform.FindChild ("fryanim").gameObject.SetActive (true);
				} else if (PlayerPrefs.GetInt ("frenchFryCount_saladBar") == 2 && (fry1 == null || fry2 == null)) {
						isReady = false;
						transform.FindChild ("fryanim").gameObject.SetActive (true);
						StartCoroutine ("startMakingFries");
						StartCoroutine ("fryLights");
						transform.FindChild ("fryanim").gameObject.SetActive (true);
				} else if (PlayerPrefs.GetInt ("frenchFryCount_saladBar") == 3 && (fry1 == null || fry2 == null || fry3 == null)) {
						isReady = false;
						transform.FindChild ("fryanim").gameObject.SetActive (true);
						StartCoroutine ("startMakingFries");
						StartCoroutine ("fryLights");
						transform.FindChild ("fryanim").gameObject.SetActive (true);
				}
		}


		IEnumerator startMakingFries ()
		{
				// Ticks by restarting itself after each 1 s wait; with a fry time of 5, the fifth
				// tick reaches 5 and the sixth wait ends cooking, about 6 s in all.
				yield return new WaitForSeconds (1.0f);

				if (fryingSeconds < PlayerPrefs.GetInt ("frenchFryTime_saladBar")) {
						// While the store is open the counter does not advance, but the one-second
						// loop keeps running, so cooking pauses rather than stops.
						if (!loadLevels_saladBar.isStoreOpenInGamePlay)
								fryingSeconds++;
						StartCoroutine ("startMakingFries");
				} else {
						// Cooking finished: hide the animation, show the ready sprite, stop
						// blinking and switch from red to green light.
						transform.FindChild ("fryanim").gameObject.SetActive (false);
						transform.FindChild ("frySausages").GetComponent<SpriteRenderer> ().sprite = readyFry;
						fryingSeconds = 0;
						isReady = true;
						StopCoroutine ("fryLights");
						transform.FindChild ("redLight").gameObject.SetActive (false);
						transform.FindChild ("greenLight").gameObject.SetActive (true);
						StopCoroutine ("startMakingFries");
				}
		}

		void generateFries ()
		{
				fryingSeconds = 0;
				// The same slot reclaiming as in chkEmptyPlaces, so slots freed since cooking
				// began can be filled now.
				if (place1.tag != "empty" && fry1 == null) {
						place1.tag = "empty";
				}
				if (place2.tag != "empty" && fry2 == null) {
						place2.tag = "empty";
				}
				if (place3.tag != "empty" && fry3 == null) {
						place3.tag = "empty";
				}


				// Every free slot within the unlocked count is filled in one serve; e.g. count 3
				// with only place2 occupied spawns fry1 and fry3.
				if (place1.tag == "empty" && PlayerPrefs.GetInt ("frenchFryCount_saladBar") >= 1) {
						place1.tag = "filled";

						fry1 = Instantiate (frenchfry_P) as GameObject;
						fry1.transform.position = place1.transform.position;
						// Copying the anchor's sorting order and scale makes the fry draw like its
						// slot; parenting keeps it under the fryer.
						fry1.GetComponent<SpriteRenderer> ().sortingOrder = place1.GetComponent<SpriteRenderer> ().sortingOrder;
						fry1.transform.localScale = place1.transform.localScale;
						fry1.name = "frenchFry";
						fry1.transform.parent = transform;
				}

				if (place2.tag == "empty" && PlayerPrefs.GetInt ("frenchFryCount_saladBar") >= 2) {
						place2.tag = "filled";

						fry2 = Instantiate (frenchfry_P) as GameObject;
						fry2.transform.position = place2.transform.position;
						fry2.GetComponent<SpriteRenderer> ().sortingOrder = place2.GetComponent<SpriteRenderer> ().sortingOrder;
						fry2.transform.localScale = place2.transform.localScale;
						fry2.name = "frenchFry";
						fry2.transform.parent = transform;
				}

				if (place3.tag == "empty" && PlayerPrefs.GetInt ("frenchFryCount_saladBar") >= 3) {
						place3.tag = "filled";

						fry3 = Instantiate (frenchfry_P) as GameObject;
						fry3.transform.position = place3.transform.position;
						fry3.GetComponent<SpriteRenderer> ().sortingOrder = place3.GetComponent<SpriteRenderer> ().sortingOrder;
						fry3.transform.localScale = place3.transform.localScale;
						fry3.name = "frenchFry";
						fry3.transform.parent = transform;
				}
				// Returning to not-ready with the cooking sprite means the next click goes through
				// chkEmptyPlaces to start another batch.
				isReady = false;
				transform.FindChild ("frySausages").GetComponent<SpriteRenderer> ().sprite = makingFry;
		}
}
