/*
 * Shows and hides two in-app purchase prompts over a shared overlay, and passes product
 * identifiers to Billing_New.purchase. Awake finds both prompts and hides them, so the open and
 * close handlers depend on it having run first. Each open handler turns on the overlay and its own
 * prompt, hides the other prompt, and fills four button labels with prices read from
 * StoreManagerScript.GooglePrice.
 */
using UnityEngine;

public class NewInApp : MonoBehaviour {
	
	public GameObject trans;
	private GameObject addTimePrompt;
	private GameObject MultipliersPrompt;
	// Use this for initialization
	void Awake () {
		// GameObject.Find only returns active objects, so both prompts must be active in the scene
		// at load; if either is missing, SetActive throws here.
		addTimePrompt = GameObject.Find("AddTimerPrompt");
		addTimePrompt.SetActive(false);
		
		MultipliersPrompt = GameObject.Find("MultipliersPrompt");
		MultipliersPrompt.SetActive(false);
	}
	public void openAddPrompt_btn()
	{
		NewSoundController.Static.Play_popUpin();	
		trans.SetActive(true);
		addTimePrompt.SetActive(true);	
		// The labels are refilled from GooglePrice slots 10 to 13 on every open, so prices that
		// load later still show. If a child path is missing, FindChild returns null and the call
		// throws.
		addTimePrompt.transform.FindChild("prompt2/2x_btn/Label").gameObject.GetComponent<UILabel>().text  = StoreManagerScript.GooglePrice[10];
		addTimePrompt.transform.FindChild("prompt2/3x_btn/Label").gameObject.GetComponent<UILabel>().text  = StoreManagerScript.GooglePrice[11];
		addTimePrompt.transform.FindChild("prompt2/5x_btn/Label").gameObject.GetComponent<UILabel>().text  = StoreManagerScript.GooglePrice[12];
		addTimePrompt.transform.FindChild("prompt2/10x_btn/Label").gameObject.GetComponent<UILabel>().text  = StoreManagerScript.GooglePrice[13];
		// This keeps only one prompt visible when switching straight from the multiplier prompt.
		MultipliersPrompt.SetActive(false);
	}
	
	public void openMultiplierPrompt_btn()
	{
		NewSoundController.Static.Play_popUpin();	
		trans.SetActive(true);
		addTimePrompt.SetActive(false);
		MultipliersPrompt.SetActive(true);
		// The multiplier buttons use slots 14 to 17, the four slots after the add-time ones.
		MultipliersPrompt.transform.FindChild("prompt2/2x_btn/Label").gameObject.GetComponent<UILabel>().text  = StoreManagerScript.GooglePrice[14];
		MultipliersPrompt.transform.FindChild("prompt2/3x_btn/Label").gameObject.GetComponent<UILabel>().text  = StoreManagerScript.GooglePrice[15];
		MultipliersPrompt.transform.FindChild("prompt2/5x_btn/Label").gameObject.GetComponent<UILabel>().text  = StoreManagerScript.GooglePrice[16];
		MultipliersPrompt.transform.FindChild("prompt2/10x_btn/Label").gameObject.GetComponent<UILabel>().text  = StoreManagerScript.GooglePrice[17];
	}
	public void crossBtn_new()
	{
		// This hides the overlay and both prompts whichever one was open.
		NewSoundController.Static.Play_popUpclose();
		trans.SetActive(false);
		addTimePrompt.SetActive(false);
		MultipliersPrompt.SetActive(false);
	}
	
	/// <summary>
	/// Each handler below only forwards a fixed product identifier string to Billing_New.purchase
	/// and changes no state here.
	/// </summary>
	void x2_btn()
	{
		Billing_New.purchase("privovan.foodtruck.games.2xcoins");
	}
	void x3_btn()
	{
		Billing_New.purchase("privovan.foodtruck.games.3xcoins");
	}
	void x5_btn()
	{
		Billing_New.purchase("privovan.foodtruck.games.5xcoins");
	}
	void x10_btn()
	{
		Billing_New.purchase("privovan.foodtruck.games.10xcoins");
	}
	void add_30sec()
	{
		Billing_New.purchase("privovan.foodtruck.games.10sec");
	}
	void add_60sec()
	{
		Billing_New.purchase("privovan.foodtruck.games.20sec");
	}
	void add_90sec()
	{
		Billing_New.purchase("privovan.foodtruck.games.30sec");
	}
	void add_120sec()
	{
		Billing_New.purchase("privovan.foodtruck.games.60sec");
	}
	public void removeAdds_btn()
	{
		Billing_New.purchase("privovan.foodtruck.games.removeads");
	}
}
