/*
 * Charges the player for a dustbin throw. Other code sets the static isDustbinAnim flag; Update
 * picks it up once, reads the charge from the charge child's text and starts charge_anim. The
 * charge is taken only when the session's cash covers it, and it is deducted from both the stored
 * Total_Cash and the cash label of the panel for the current target type.
 */
using UnityEngine;
using System.Collections;
using System;

public class dusbin_charges_Cupcake : MonoBehaviour {

	int charger_amount;
	GameObject current_cash,charge,total_Cash;
	public static bool isDustbinAnim = false;
	GameObject barFill;

	/// <summary>
	/// Hides the charge label and finds the cash label for target types 1 to 6; any other type
	/// leaves current_cash unset.
	/// </summary>
	void Awake () {
		charge = this.transform.FindChild("charge").gameObject;
		charge.SetActive(false);
		switch(dataEntry_cupcake.targetType){
		case 1:
			current_cash = GameObject.Find("InGamePanels/InGamePanel1/cash_img_current/current_cash");
			break;
		case 2:
			current_cash = GameObject.Find("InGamePanels/InGamePanel2/cash_img_current/current_cash");
			break;
		case 3:
			current_cash = GameObject.Find("InGamePanels/InGamePanel3/cash_img_current/current_cash");
			break;
		case 4:
			current_cash = GameObject.Find("InGamePanels/InGamePanel4/cash_img_current/current_cash");
			break;
		case 5:
			current_cash = GameObject.Find("InGamePanels/InGamePanel5/cash_img_current/current_cash");
			break;
		case 6:
			current_cash = GameObject.Find("InGamePanels/InGamePanel6/cash_img_current/current_cash");
			break;
		}
	}
	
	void Update () {
		if (isDustbinAnim) {
			switch(dataEntry_cupcake.targetType){
			case 1:
				current_cash = GameObject.Find("InGamePanels/InGamePanel1/cash_img_current/current_cash");
				break;
			case 2:
				current_cash = GameObject.Find("InGamePanels/InGamePanel2/cash_img_current/current_cash");
				break;
			case 3:
				current_cash = GameObject.Find("InGamePanels/InGamePanel3/cash_img_current/current_cash");
				break;
			case 4:
				current_cash = GameObject.Find("InGamePanels/InGamePanel4/cash_img_current/current_cash");
				break;
			case 5:
				current_cash = GameObject.Find("InGamePanels/InGamePanel5/cash_img_current/current_cash");
				break;
			case 6:
				current_cash = GameObject.Find("InGamePanels/InGamePanel6/cash_img_current/current_cash");
				break;
			}
			isDustbinAnim = false;
			NewSoundController.Static.Play_dustbinThrow();
			// Convert.ToInt32 throws if the charge text is not an integer.
			charger_amount = Convert.ToInt32(charge.transform.GetComponent<GUIText>().text);
			StartCoroutine("charge_anim");
		}
	}

	IEnumerator charge_anim(){
		yield return new WaitForSeconds(0f);
		if(onCashClickCupcake.currentCashAmount>=charger_amount){
			charge.SetActive (true);
			yield return new WaitForSeconds(0.6f);
			charge.SetActive (false);
			manager.totalCash = PlayerPrefs.GetInt("Total_Cash");
			manager.totalCash -= charger_amount;
			PlayerPrefs.SetInt("Total_Cash",manager.totalCash);

			// Counts the session cash down one unit at a time, all within one frame, so the label
			// only ever shows the final value.
			int i = charger_amount;
			while(i>0)
			{
				onCashClickCupcake.currentCashAmount --;
				current_cash.GetComponent<UILabel>().text = onCashClickCupcake.currentCashAmount.ToString();
				i--;
			}

		}
		StopCoroutine("charge_anim");
	}

}
