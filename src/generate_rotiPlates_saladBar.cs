/*
 * Places salad plates into up to six slots under rotiPlates_Parent, one plate per click. Each
 * click goes into the lowest empty slot, and slot n above 1 is allowed only when PlayerPrefs
 * "plateCount_saladBar" is at least n. Occupancy is held in two places: each anchor's tag
 * ("empty"/"filled") and the static saladPlateN references, which other classes can reach. A
 * placement spawns the plate hidden, shows that slot's plate_moveN animation and plays a sound.
 * After about 0.2 s, a per-slot coroutine reveals the plate and hides the animation. When no slot
 * is allowed, an invalid-touch sound plays instead.
 */
using UnityEngine;
using System.Collections;

public class generate_rotiPlates_saladBar : MonoBehaviour
{
		/// <summary>
		/// Static, so one set is shared by every instance and other classes can reach it; each
		/// Start overwrites the anchors.
		/// </summary>
		public static GameObject plate1;
		public static GameObject plate2;
		public static GameObject plate3;
		public static GameObject plate4;
		public static GameObject plate5;
		public static GameObject plate6;
		/// <summary>
		/// The plate in slot N; once it is null or destroyed, the next click reclaims that slot.
		/// </summary>
		public static GameObject saladPlate1;
		public static GameObject saladPlate2;
		public static GameObject saladPlate3;
		public static GameObject saladPlate4;
		public static GameObject saladPlate5;
		public static GameObject saladPlate6;
		/// <summary>
		/// Holds the plate_move1–6 animation children that are toggled while a plate is being
		/// placed.
		/// </summary>
		GameObject Plates_Parent;
		public GameObject saladPlate_P;


		void Start ()
		{
				//grab the palces in hierarchy
				plate1 = GameObject.Find ("rotiPlates_Parent/plate1");
				plate2 = GameObject.Find ("rotiPlates_Parent/plate2");
				plate3 = GameObject.Find ("rotiPlates_Parent/plate3");
				plate4 = GameObject.Find ("rotiPlates_Parent/plate4");
				plate5 = GameObject.Find ("rotiPlates_Parent/plate5");
				plate6 = GameObject.Find ("rotiPlates_Parent/plate6");
				Plates_Parent = GameObject.Find ("rotiPlates_Parent");

		}

				
		// Update is called once per frame
		void Update ()
		{
	
		}

		void OnMouseDown ()
		{
				chkEmptyField ();	//check wheather ther is any empty field.
		}

		//check if empty field and generate the plates and animate the placing

		void chkEmptyField ()
		{
				// Reclaiming runs before placement so a slot whose plate was removed can be reused
				// on this same click.
				if (plate1.tag != "empty" && saladPlate1 == null) {
						plate1.tag = "empty";
				}
				if (plate2.tag != "empty" && saladPlate2 == null) {
						plate2.tag = "empty";
				}
				if (plate3.tag != "empty" && saladPlate3 == null) {
						plate3.tag = "empty";
				}
				if (plate4.tag != "empty" && saladPlate4 == null) {
						plate4.tag = "empty";
				}
				if (plate5.tag != "empty" && saladPlate5 == null) {
						plate5.tag = "empty";
				}
				if (plate6.tag != "empty" && saladPlate6 == null) {
						plate6.tag = "empty";
				}

				// Freeing is finished by now, so the placement chain sees up-to-date tags.
				StartCoroutine ("generate_plate_movement");
		}


		//start the movemnet of the spoon and generate plates in hierarchy

		IEnumerator generate_plate_movement ()
		{

				//show the plate animation and instantiate the plate in its place, hidden until the animation finishes.

			
				if (plate1.tag == "empty") {
						// The tag is set at once rather than after the reveal, so a second click
						// during the 0.2 s animation goes to the next slot.
						plate1.tag = "filled";
						saladPlate1 = Instantiate (saladPlate_P) as GameObject;
						saladPlate1.transform.position = plate1.transform.position;
						saladPlate1.transform.localScale = plate1.transform.localScale;
						// The plate is positioned and registered now but stays invisible until
						// generate_plate_1 enables its renderer.
						saladPlate1.transform.GetComponent<SpriteRenderer> ().enabled = false;
						Plates_Parent.transform.FindChild ("plate_move1").gameObject.SetActive (true);
						saladPlate1.transform.parent = transform;
						saladPlate1.name = "plate1";
						NewSoundController.Static.Play_platePlacing ();
						StartCoroutine ("generate_plate_1");
								
			
				} else if (plate1.tag == "filled" && plate2.tag == "empty" && PlayerPrefs.GetInt ("plateCount_saladBar") > 1) {
						plate2.tag = "filled";
						saladPlate2 = Instantiate (saladPlate_P) as GameObject;
						saladPlate2.transform.position = plate2.transform.position;
						saladPlate2.transform.localScale = plate2.transform.localScale;
						saladPlate2.transform.GetComponent<SpriteRenderer> ().enabled = false;
						Plates_Parent.transform.FindChild ("plate_move2").gameObject.SetActive (true);
						saladPlate2.transform.parent = transform;
						saladPlate2.name = "plate2";
						NewSoundController.Static.Play_platePlacing ();
						StartCoroutine ("generate_plate_2");
				} else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "empty" && PlayerPrefs.GetInt ("plateCount_saladBar") > 2) {
						plate3.tag = "filled";
						saladPlate3 = Instantiate (saladPlate_P) as GameObject;
						saladPlate3.transform.position = plate3.transform.position;
						saladPlate3.transform.localScale = plate3.transform.localScale;
						saladPlate3.transform.GetComponent<SpriteRenderer> ().enabled = false;
						Plates_Parent.transform.FindChild ("plate_move3").gameObject.SetActive (true);
						NewSoundController.Static.Play_platePlacing ();
						saladPlate3.transform.parent = transform;
						saladPlate3.name = "plate3";
						StartCoroutine ("generate_plate_3");
				} else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "filled" && plate4.tag == "empty" && PlayerPrefs.GetInt ("plateCount_saladBar") > 3) {
						plate4.tag = "filled";
						saladPlate4 = Instantiate (saladPlate_P) as GameObject;
						saladPlate4.transform.position = plate4.transform.position;
						saladPlate4.transform.localScale = plate4.transform.localScale;
						saladPlate4.transform.GetComponent<SpriteRenderer> ().enabled = false;
						Plates_Parent.transform.FindChild ("plate_move4").gameObject.SetActive (true);
						NewSoundController.Static.Play_platePlacing ();
						saladPlate4.transform.parent = transform;
						saladPlate4.name = "plate4";
						StartCoroutine ("generate_plate_4");
				} else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "filled" && plate4.tag == "filled" && plate5.tag == "empty" && PlayerPrefs.GetInt ("plateCount_saladBar") > 4) {
						plate5.tag = "filled";
						saladPlate5 = Instantiate (saladPlate_P) as GameObject;
						saladPlate5.transform.position = plate5.transform.position;
						saladPlate5.transform.localScale = plate5.transform.localScale;
						saladPlate5.transform.GetComponent<SpriteRenderer> ().enabled = false;
						Plates_Parent.transform.FindChild ("plate_move5").gameObject.SetActive (true);
						NewSoundController.Static.Play_platePlacing ();
						saladPlate5.transform.parent = transform;
						saladPlate5.name = "plate5";
						StartCoroutine ("generate_plate_5");
				} else if (plate1.tag == "filled" && plate2.tag == "filled" && plate3.tag == "filled" && plate4.tag == "filled" && plate5.tag == "filled" && plate6.tag == "empty" && PlayerPrefs.GetInt ("plateCount_saladBar") > 5) {
						plate6.tag = "filled";
						saladPlate6 = Instantiate (saladPlate_P) as GameObject;
						saladPlate6.transform.position = plate6.transform.position;
						saladPlate6.transform.localScale = plate6.transform.localScale;
						saladPlate6.transform.GetComponent<SpriteRenderer> ().enabled = false;
						Plates_Parent.transform.FindChild ("plate_move6").gameObject.SetActive (true);
						NewSoundController.Static.Play_platePlacing ();
						saladPlate6.transform.parent = transform;
						saladPlate6.name = "plate6";
						StartCoroutine ("generate_plate_6");
				} else {
						NewSoundController.Static.Play_invalidItemTouch ();
				}

				// All placement work above has already happened on the click; this zero-length
				// wait only satisfies the coroutine form.
				yield return new WaitForSeconds (0.0f);
		
				StopCoroutine ("generate_plate_movement");
		}

		//show the generated plates after a short delay and hide the plate movement animation
		IEnumerator generate_plate_1 ()
		{
				// The plate appears when the move animation is hidden, 0.2 s after the click.
				yield return new WaitForSeconds (0.2f);
				saladPlate1.transform.GetComponent<SpriteRenderer> ().enabled = true;
				Plates_Parent.transform.FindChild ("plate_move1").gameObject.SetActive (false);
				StopCoroutine ("generate_plate_1");
		}

		IEnumerator generate_plate_2 ()
		{
				yield return new WaitForSeconds (0.2f);
				saladPlate2.transform.GetComponent<SpriteRenderer> ().enabled = true;
				Plates_Parent.transform.FindChild ("plate_move2").gameObject.SetActive (false);
				StopCoroutine ("generate_plate_2");
		}

		IEnumerator generate_plate_3 ()
		{
				yield return new WaitForSeconds (0.2f);
				saladPlate3.transform.GetComponent<SpriteRenderer> ().enabled = true;
				Plates_Parent.transform.FindChild ("plate_move3").gameObject.SetActive (false);
				StopCoroutine ("generate_plate_3");		
		}

		IEnumerator generate_plate_4 ()
		{
				yield return new WaitForSeconds (0.2f);
				saladPlate4.transform.GetComponent<SpriteRenderer> ().enabled = true;
				Plates_Parent.transform.FindChild ("plate_move4").gameObject.SetActive (false);
				StopCoroutine ("generate_plate_4");	
		}

		IEnumerator generate_plate_5 ()
		{
				// Slots 5 and 6 wait slightly longer, 0.22 s, before revealing.
				yield return new WaitForSeconds (0.22f);
				saladPlate5.transform.GetComponent<SpriteRenderer> ().enabled = true;
				Plates_Parent.transform.FindChild ("plate_move5").gameObject.SetActive (false);
				StopCoroutine ("generate_plate_5");	
		}

		IEnumerator generate_plate_6 ()
		{
				yield return new WaitForSeconds (0.22f);
				saladPlate6.transform.GetComponent<SpriteRenderer> ().enabled = true;
				Plates_Parent.transform.FindChild ("plate_move6").gameObject.SetActive (false);
				StopCoroutine ("generate_plate_6");	

		}
}
