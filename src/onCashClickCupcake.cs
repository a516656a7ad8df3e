using UnityEngine;
using System;

/// <summary>
/// A customer's payment, named after the seat it paid for ("1" to "4"). Tapped, or flagged
/// count_me when the level is judged, it is collected once: the amount and tip go onto this
/// level's cash and Total_Cash, the seat is freed so its customer leaves, and the payment goes.
/// </summary>
public class onCashClickCupcake : MonoBehaviour {

	public static int currentCashAmount;
	bool collected;

	/// <summary>
	/// Setting it collects at once, so the cash counts for the judgement that follows.
	/// </summary>
	public bool count_me {
		get { return collected; }
		set { if (value) collectCash (); }
	}

	void OnMouseDown () {
		collectCash ();
	}

	void collectCash () {
		if (collected)
			return;
		collected = true;
		int amount = Convert.ToInt32 (GetComponent<GUIText> ().text) + Convert.ToInt32 (transform.FindChild ("tip").GetComponent<GUIText> ().text);
		currentCashAmount += amount;
		PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + amount);
		manager.totalCash = PlayerPrefs.GetInt ("Total_Cash");
		GameObject.Find ("InGamePanels/InGamePanel" + dataEntry_cupcake.targetType + "/cash_img_current/current_cash").GetComponent<UILabel> ().text = currentCashAmount.ToString ();
		NewSoundController.Static.Play_coinCollect ();
		if (transform.name == "1") {
			customer_generatorCupcake.customer1.tag = "empty";
		} else if (transform.name == "2") {
			customer_generatorCupcake.customer2.tag = "empty";
		} else if (transform.name == "3") {
			customer_generatorCupcake.customer3.tag = "empty";
		} else if (transform.name == "4") {
			customer_generatorCupcake.customer4.tag = "empty";
		}
		Destroy (gameObject);
	}
}
