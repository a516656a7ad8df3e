/*
 * Drives one customer seat in the cupcake level. It counts the items on the customer's order, runs
 * a patience countdown shown as a shrinking bar, and closes the customer out in one of three
 * cases: every item is served, patience runs out, or the level times out. Each close-out calls
 * chkAmount, which prices the served items through itemPrices_cupcake, sets the tip from the
 * remaining patience and records the customer as served or lost. The outcome is written to the
 * matching slot object on customer_generatorCupcake as a tag, and a detached payment object named
 * after the slot number shows the amount and tip.
 */
using UnityEngine;
using System.Collections;

public class customersCupcake : MonoBehaviour {
	private GameObject[] orderItems;
	GameObject tymBar;
	/// <summary>
	/// chkAmount adds to itemServed and totalAmount without clearing them; only Start resets them
	/// to zero.
	/// </summary>
	int itemServed,totalAmount,tipAmount;
	public static int customerServed=0,customerLost=0,bonus_amount;
	float maxTym=100f,customerWaitingTime;
	/// <summary>
	/// Remaining patience, counting down from 100; chkAmount turns it into the tip, and Update
	/// turns it into the bar's fill.
	/// </summary>
	public float currentTym=100f;
	float redx=1f;
	GameObject tymBar_tut;
	
	/// <summary>
	/// totalItem is the number of tagged children found on the order. After chkRemainingItems runs,
	/// currentItem is 0 or minus the number of items still pending; it starts at 2 so that check
	/// runs from the first frame.
	/// </summary>
	int totalItem,currentItem;
	/// <summary>
	/// One-shot guards. oneTym is 0 until the order items are counted, 1 while waiting and 2 once
	/// patience has expired. oneTym2 goes from 1 to 2 when every item is served. oneTym3 marks the
	/// countdown as started, and oneTym4 marks the level-timeout close-out as done.
	/// </summary>
	byte oneTym,oneTym2,oneTym3,oneTym4;
	itemPrices_cupcake ip;
	loadLevelsCupcake LLC;
	/// <summary>
	/// Shared by all customers; callLevelComplete sets it, and every customer's Start clears it
	/// again.
	/// </summary>
	public static bool isCustomerCompleted = false;

	/// <summary>
	/// Resets per-customer state and builds the patience bar from a Resources prefab under the
	/// order child, hidden until Update sees the order active. Levels 30 and above use a waiting
	/// time of 3 instead of 2, which slows the countdown in customerTymCounter.
	/// </summary>
	void Start () {
		isCustomerCompleted = false;
		LLC = GameObject.Find ("levelLoader").GetComponent<loadLevelsCupcake>();
		ip = GameObject.Find("levelLoader").GetComponent<itemPrices_cupcake>();
		oneTym = 0;
		oneTym2 = 1;
		oneTym4 = 0;
		totalItem = 0;
		currentItem = 2;
		totalAmount = 0;
		itemServed = 0;
		maxTym=100f;
		tipAmount=0;
		customerWaitingTime = 2f;
		if (level_cupcake.selected_level >= 30) {
			customerWaitingTime = 3f;
		}
		currentTym=100f;
		tymBar = Instantiate(Resources.Load("HealthBarNew/BaseHealthBar"),Vector3.zero,Quaternion.identity) as GameObject; 
		tymBar.transform.parent = gameObject.transform.FindChild("order").gameObject.transform;
		tymBar.transform.localPosition = new Vector3(-1.08f,-0.76f,transform.position.z);
		tymBar.SetActive(false);
	}

	/// <summary>
	/// Marks the customers as finished, then waits 0.2 seconds before asking the level loader to
	/// check its completion conditions.
	/// </summary>
	IEnumerator callLevelComplete(){
		isCustomerCompleted = true;
		yield return new WaitForSeconds(0.2f);
		LLC.levelCompleteConditons();
		StopCoroutine ("callLevelComplete");
	}

	void Update () {
		// Only a customer still waiting (currentTym above 0, not yet fully served) when the level
		// times out is closed here; oneTym4 keeps it from running more than once.
		if (manager.isTimeOut && oneTym4 == 0 && currentTym > 0 && oneTym2 == 1) {
			oneTym4 = 1;
			dataEntry_cupcake.customersGenerated++;
			// For target types 2, 3 and 4, the level ends once the count of closed-out customers
			// reaches manager.totalCustomers.
			if (dataEntry_cupcake.targetType == 2 || dataEntry_cupcake.targetType == 3 || dataEntry_cupcake.targetType == 4) {
				if (manager.totalCustomers <= dataEntry_cupcake.customersGenerated) {
					StartCoroutine ("callLevelComplete");
				}
			}
			
			// A payout happens here only when the priced total is above 8 and this seat's slot is
			// still tagged filled; a total of 8 or less changes nothing on the seat.
			chkAmount ();
			if (totalAmount > 8) {
				// Each seat branch tags its slot customerDone, disables the collider and hides the
				// order. It then detaches the customerPayment child so it outlives the hidden
				// order, names it after the slot number and shows the amount and tip.
				if (this.transform.name == "customer_1" && customer_generatorCupcake.customer1.tag == "filled") {
					customer_generatorCupcake.customer1.tag = "customerDone";
					this.transform.GetComponent<BoxCollider> ().enabled = false;
					this.transform.FindChild ("order").gameObject.SetActive (false);
					GameObject order = this.transform.FindChild ("customerPayment").gameObject;
					order.transform.parent = null;
					order.transform.name = "1";
					order.GetComponent<GUIText> ().text = totalAmount.ToString ();
					order.transform.FindChild ("tip").gameObject.GetComponent<GUIText> ().text = tipAmount.ToString ();
					order.SetActive (true);
				} else if (transform.name == "customer_2" && customer_generatorCupcake.customer2.tag == "filled") {
					customer_generatorCupcake.customer2.tag = "customerDone";
					this.transform.GetComponent<BoxCollider> ().enabled = false;
					this.transform.FindChild ("order").gameObject.SetActive (false);
					GameObject order = this.transform.FindChild ("customerPayment").gameObject;
					order.transform.parent = null;
					order.GetComponent<GUIText> ().text = totalAmount.ToString ();
					order.transform.FindChild ("tip").gameObject.GetComponent<GUIText> ().text = tipAmount.ToString ();
					order.transform.name = "2";
					order.SetActive (true);			
				} else if (transform.name == "customer_3" && customer_generatorCupcake.customer3.tag == "filled") {
					customer_generatorCupcake.customer3.tag = "customerDone";
					this.transform.GetComponent<BoxCollider> ().enabled = false;
					this.transform.FindChild ("order").gameObject.SetActive (false);
					GameObject order = this.transform.FindChild ("customerPayment").gameObject;
					order.transform.parent = null;
					order.transform.name = "3";
					order.GetComponent<GUIText> ().text = totalAmount.ToString ();
					order.transform.FindChild ("tip").gameObject.GetComponent<GUIText> ().text = tipAmount.ToString ();
					order.SetActive (true);			
				} else if (transform.name == "customer_4" && customer_generatorCupcake.customer4.tag == "filled") {
					customer_generatorCupcake.customer4.tag = "customerDone";
					this.transform.GetComponent<BoxCollider> ().enabled = false;
					this.transform.FindChild ("order").gameObject.SetActive (false);
					GameObject order = this.transform.FindChild ("customerPayment").gameObject;
					order.transform.parent = null;
					order.transform.name = "4";
					order.GetComponent<GUIText> ().text = totalAmount.ToString ();
					order.transform.FindChild ("tip").gameObject.GetComponent<GUIText> ().text = tipAmount.ToString ();
					order.SetActive (true);			
				}
			}
		}

		// This check runs before the bar is shown below, so on the first frame the order is
		// visible the bar is still inactive and the countdown starts one frame later. oneTym3
		// keeps the countdown from starting twice.
		if (transform.FindChild ("order").gameObject.activeSelf && oneTym3==0 && tymBar.activeSelf) {
			oneTym3=1;
			StartCoroutine("customerTymCounter");	
		}
		if (transform.FindChild ("order").gameObject.activeSelf) {
			tymBar.SetActive(true);

			if(tymBar!=null){
				if(currentTym>0){
					// The fill is the patience fraction: for example, a currentTym of 35 scales
					// the bar's first child to 0.35 on x.
					redx = currentTym/maxTym;
					tymBar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(redx,1f,1f);
				}else if (currentTym <= 0 && oneTym==1){
					oneTym=2;
					dataEntry_cupcake.customersGenerated ++;
					if(dataEntry_cupcake.targetType==2 || dataEntry_cupcake.targetType==3 || dataEntry_cupcake.targetType==4){
						if(manager.totalCustomers<=dataEntry_cupcake.customersGenerated){
							StartCoroutine ("callLevelComplete");
						}
					}
					chkAmount();
					// When nothing was served, the slot is freed as empty and no payment is shown.
					// Any earnings play the pay sound and leave a payment object, as in the
					// timeout path.
					if(totalAmount==0){
						if(this.transform.name=="customer_1"){
							customer_generatorCupcake.customer1.tag = "empty";
							this.transform.GetComponent<BoxCollider>().enabled = false;
							this.transform.FindChild("order").gameObject.SetActive(false);
						}else if(transform.name=="customer_2"){
							customer_generatorCupcake.customer2.tag = "empty";
							this.transform.GetComponent<BoxCollider>().enabled = false;
							this.transform.FindChild("order").gameObject.SetActive(false);
						}else if(transform.name == "customer_3"){
							customer_generatorCupcake.customer3.tag = "empty";
							this.transform.GetComponent<BoxCollider>().enabled = false;
							this.transform.FindChild("order").gameObject.SetActive(false);
						}else if(transform.name == "customer_4"){
							customer_generatorCupcake.customer4.tag = "empty";
							this.transform.GetComponent<BoxCollider>().enabled = false;
							this.transform.FindChild("order").gameObject.SetActive(false);
						}
					}else if(totalAmount!=0){
						NewSoundController.Static.Play_clientPay();
						
						if(this.transform.name == "customer_1"){
							customer_generatorCupcake.customer1.tag = "customerDone";
							this.transform.GetComponent<BoxCollider>().enabled = false;
							this.transform.FindChild("order").gameObject.SetActive(false);
							GameObject order = this.transform.FindChild("customerPayment").gameObject;
							
							order.transform.parent = null;
							order.transform.name = "1";
							order.GetComponent<GUIText>().text = totalAmount.ToString();
							order.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
							order.SetActive(true);
						}else if(transform.name == "customer_2"){
							customer_generatorCupcake.customer2.tag = "customerDone";
							this.transform.GetComponent<BoxCollider>().enabled = false;
							this.transform.FindChild("order").gameObject.SetActive(false);
							GameObject order = this.transform.FindChild("customerPayment").gameObject;
							order.transform.parent = null;
							order.GetComponent<GUIText>().text = totalAmount.ToString();
							order.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
							order.transform.name = "2";
							order.SetActive(true);
						}else if(transform.name == "customer_3"){
							customer_generatorCupcake.customer3.tag = "customerDone";
							this.transform.GetComponent<BoxCollider>().enabled = false;
							this.transform.FindChild("order").gameObject.SetActive(false);
							GameObject order = this.transform.FindChild("customerPayment").gameObject;
							order.transform.parent = null;
							order.transform.name = "3";
							order.GetComponent<GUIText>().text = totalAmount.ToString();
							order.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
							order.SetActive(true);
						}else if(transform.name == "customer_4"){
							customer_generatorCupcake.customer4.tag = "customerDone";
							this.transform.GetComponent<BoxCollider>().enabled = false;
							this.transform.FindChild("order").gameObject.SetActive(false);
							GameObject order = this.transform.FindChild("customerPayment").gameObject;
							order.transform.parent = null;
							order.transform.name = "4";
							order.GetComponent<GUIText>().text = totalAmount.ToString();
							order.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
							order.SetActive(true);
						}
					}
				}
			}
		}

		// Counts the order's tagged children once, and sets currentItem to the count so the
		// pending check below runs. With no tagged children, oneTym stays 0 and the count is
		// retried every frame.
		if(transform.FindChild("order").gameObject.activeSelf && oneTym==0){
			foreach (Transform child in gameObject.transform.FindChild("order").gameObject.transform){
				if(child.transform.tag != "Untagged"){
					totalItem++;
					currentItem = totalItem;
					oneTym=1;
				}
			}
		}
		// Once chkRemainingItems leaves currentItem at 0, it is not called again until a recount.
		// The close-out also needs the order visible, at least one counted item and oneTym2 still
		// at 1, so it fires once.
		if(currentItem!=0){
			chkRemainingItems();
		}else if(currentItem==0 && transform.FindChild("order").gameObject.activeSelf && (totalItem!=0) && oneTym2 == 1){
			// Stopping the countdown freezes currentTym, and with it the tip, at the moment the
			// last item is served.
			StopCoroutine("customerTymCounter");
			oneTym2 = 2;
			dataEntry_cupcake.customersGenerated ++;
			if(dataEntry_cupcake.targetType==2 || dataEntry_cupcake.targetType==3 || dataEntry_cupcake.targetType==4){
				if(manager.totalCustomers<=dataEntry_cupcake.customersGenerated){
					StartCoroutine ("callLevelComplete");
				}
			}
			chkAmount();
			if(totalAmount==0){
				if(this.transform.name=="customer_1"){
					customer_generatorCupcake.customer1.tag = "empty";
					this.transform.GetComponent<BoxCollider>().enabled = false;
					this.transform.FindChild("order").gameObject.SetActive(false);
				}else if(transform.name=="customer_2"){
					customer_generatorCupcake.customer2.tag = "empty";
					this.transform.GetComponent<BoxCollider>().enabled = false;
					this.transform.FindChild("order").gameObject.SetActive(false);
				}else if(transform.name == "customer_3"){
					customer_generatorCupcake.customer3.tag = "empty";
					this.transform.GetComponent<BoxCollider>().enabled = false;
					this.transform.FindChild("order").gameObject.SetActive(false);
				}else if(transform.name == "customer_4"){
					customer_generatorCupcake.customer4.tag = "empty";
					this.transform.GetComponent<BoxCollider>().enabled = false;
					this.transform.FindChild("order").gameObject.SetActive(false);
				}
			}else if(totalAmount!=0){
				if(this.transform.name == "customer_1"){
					customer_generatorCupcake.customer1.tag = "customerDone";
					this.transform.GetComponent<BoxCollider>().enabled = false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					GameObject order = this.transform.FindChild("customerPayment").gameObject;
					
					order.transform.parent = null;
					order.transform.name = "1";
					order.GetComponent<GUIText>().text = totalAmount.ToString();
					order.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
					order.SetActive(true);
				}else if(transform.name == "customer_2"){
					customer_generatorCupcake.customer2.tag = "customerDone";
					this.transform.GetComponent<BoxCollider>().enabled = false;
					this.transform.FindChild("order").gameObject.SetActive(false);
					GameObject order = this.transform.FindChild("customerPayment").gameObject;
					order.transform.parent = null;
					order.transform.name = "2";
					order.GetComponent<GUIText>().text = totalAmount.ToString();
					order.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
					order.SetActive(true);
				}else if(transform.name == "customer_3"){
					customer_generatorCupcake.customer3.tag = "customerDone";
					this.transform.FindChild("order").gameObject.SetActive(false);
					this.transform.GetComponent<BoxCollider>().enabled = false;
					GameObject order = this.transform.FindChild("customerPayment").gameObject;
					order.transform.parent = null;
					order.transform.name = "3";
					order.GetComponent<GUIText>().text = totalAmount.ToString();
					order.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
					order.SetActive(true);
				}else if(transform.name == "customer_4"){
					customer_generatorCupcake.customer4.tag = "customerDone";
					this.transform.FindChild("order").gameObject.SetActive(false);
					this.transform.GetComponent<BoxCollider>().enabled = false;
					GameObject order = this.transform.FindChild("customerPayment").gameObject;
					order.transform.parent = null;
					order.transform.name = "4";
					order.GetComponent<GUIText>().text = totalAmount.ToString();
					order.transform.FindChild("tip").gameObject.GetComponent<GUIText>().text = tipAmount.ToString();
					order.SetActive(true);
				}
			}
		}
	}

	
	/// <summary>
	/// Recounts the pending items as a negative number. Each child whose tag contains order but not
	/// ordered subtracts one, so served items drop out. With 3 items and 1 served the result is -2,
	/// and it reaches 0 once all are served.
	/// </summary>
	void chkRemainingItems(){
		currentItem=0;
		foreach (Transform child in gameObject.transform.FindChild("order").gameObject.transform){
			if(child.transform.tag.Contains("order") && !child.transform.tag.Contains("ordered") ){
				currentItem = currentItem-1;
			}
		}
	}

	/// <summary>
	/// Sets the tip tier from the remaining patience: 80 or more gives 0, 50 up to 80 gives 1, and
	/// below 50 gives 2. The tip is kept in tipAmount and never added to totalAmount.
	/// </summary>
	void chkAmount(){
		int setTip = 0;
		if(currentTym>=80){
			setTip = 0;
		}else if(currentTym<80 && currentTym>=50){
			setTip = 1;
		}else if (currentTym<50){
			setTip = 2;
		}
		tipAmount = setTip;

		// Each served item must have at least seven children, since GetChild throws when out of
		// range. Visible children 0 to 5 are priced by the child's own name, and child 6 by the
		// item's name. For example, an item showing only children 0 and 2 at upgrade level 0 adds
		// 5 + 5 = 10.
		foreach (Transform child in gameObject.transform.FindChild("order").gameObject.transform){
			if(child.transform.tag == "ordered"){
				itemServed = itemServed+1;
				for (int i=0;i<7;i++){
					if(child.GetChild(i).GetComponent<SpriteRenderer>().enabled){
						if(i<6){
							totalAmount = totalAmount+ip.cupcakePrice(i,child.GetChild(i).name);
						}
						else{
							totalAmount = totalAmount + ip.cupcakePrice(i,child.name);
						}
					}
				}
			}
		}
		// Any unserved item makes the customer lost and increments a saved counter. For target
		// types 3 and 5, the level ends once losses reach the allowed number; for type 6, it ends
		// on the first loss.
		if(itemServed == totalItem){
			customerServed ++;
			PlayerPrefs.SetInt("customer_serveCount", PlayerPrefs.GetInt("customer_serveCount")+1);
		}else{
			customerLost ++;
			PlayerPrefs.SetInt("loss_customerCount", PlayerPrefs.GetInt("loss_customerCount")+1);
			switch (dataEntry_cupcake.targetType){
			case 3:
				GameObject.Find("InGamePanels/InGamePanel3/customers_left/currentLoss").gameObject.GetComponent<UILabel>().text = customerLost.ToString();
				if(customerLost >= dataEntry_cupcake.custtomerCanLost){
					LLC.levelCompleteConditons();	
				}
				break;
			case 5:
				GameObject.Find("InGamePanels/InGamePanel5/customers_left/currentLoss").gameObject.GetComponent<UILabel>().text = customerLost.ToString();
				if(customerLost >= dataEntry_cupcake.custtomerCanLost){
					LLC.levelCompleteConditons();	
				}
				break;
			case 6:
				GameObject.Find("InGamePanels/InGamePanel6/customers_left/currentLoss").gameObject.GetComponent<UILabel>().text = customerLost.ToString();
				if(customerLost>0){
					LLC.levelCompleteConditons();
				}
				break;
			}
		}
	}

	/// <summary>
	/// Ticks every 0.1 seconds by restarting itself, subtracting 1/customerWaitingTime per tick
	/// unless the in-game store is open. With a waiting time of 2 that is 0.5 a tick, so a full bar
	/// lasts about 20 seconds; with 3 it lasts about 30.
	/// </summary>
	IEnumerator customerTymCounter(){
		yield return new WaitForSeconds(0.1f);
		if(currentTym>0){
			if(!loadLevelsCupcake.isStoreOpenInGamePlay){
				currentTym = currentTym-(1f/customerWaitingTime);
			}
			StartCoroutine("customerTymCounter");
		}else{
			StopCoroutine("customerTymCounter");
		}
	}
}
