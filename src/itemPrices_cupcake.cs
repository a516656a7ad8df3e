/*
 * Looks up the price of one cupcake layer. The layer index picks an upgrade key in PlayerPrefs,
 * the stored upgrade level from 0 to 3 picks the price, and at index 6 the item name chooses among
 * three ready-made items.
 */
using UnityEngine;

public class itemPrices_cupcake : MonoBehaviour {
	
	void Awake () {
	}

	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// A missing key reads as level 0 through PlayerPrefs.GetInt. An index outside 0 to 6, a level
	/// outside 0 to 3, or an unmatched name at index 6 returns 0. For example, index 4 with
	/// fruits1_upgradeNo at 2 returns 18.
	/// </summary>
	public int cupcakePrice(int i, string name){
		int r = 0;
		switch (i){
		case 0:			
			switch (PlayerPrefs.GetInt("base_upgradeNo")) {
			case 0:
				r = 5;
				break;
			case 1:
				r = 6;
				break;
			case 2:
				r = 7;
				break;
			case 3:
				r = 9;
				break;
			}
			break;
		case 1:
			switch (PlayerPrefs.GetInt("baseFill_upgradeNo")) {
			case 0:
				r = 10;
				break;
			case 1:
				r = 12;
				break;
			case 2:
				r = 13;
				break;
			case 3:
				r = 15;
				break;
			}
			break;
		case 2:
			switch (PlayerPrefs.GetInt("cream_upgradeNo")) {
			case 0:
				r = 5;
				break;
			case 1:
				r = 6;
				break;
			case 2:
				r = 7;
				break;
			case 3:
				r = 9;
				break;
			}
			break;
		case 3:
			switch (PlayerPrefs.GetInt("icing_upgradeNo")) {
			case 0:
				r = 10;
				break;
			case 1:
				r = 12;
				break;
			case 2:
				r = 13;
				break;
			case 3:
				r = 15;
				break;
			}
			break;
		case 4:
			switch (PlayerPrefs.GetInt("fruits1_upgradeNo")) {
			case 0:
				r = 15;
				break;
			case 1:
				r = 17;
				break;
			case 2:
				r = 18;
				break;
			case 3:
				r = 20;
				break;
			}
			break;
		case 5:
			switch (PlayerPrefs.GetInt("topping1_upgradeNo")) {
			case 0:
				r = 7;
				break;
			case 1:
				r = 9;
				break;
			case 2:
				r = 10;
				break;
			case 3:
				r = 12;
				break;
			}
			break;
		case 6:
			if(name=="ReadyToServe_1"){
				switch (PlayerPrefs.GetInt("Pudding1_upgradeNo")) {
				case 0:
					r = 12;
					break;
				case 1:
					r = 14;
					break;
				case 2:
					r = 15;
					break;
				case 3:
					r = 17;
					break;
				}
			}else if(name=="ReadyToServe_2"){
				switch (PlayerPrefs.GetInt("Pudding2_upgradeNo")) {
				case 0:
					r = 15;
					break;
				case 1:
					r = 17;
					break;
				case 2:
					r = 19;
					break;
				case 3:
					r = 22;
					break;
				}
			}else if(name=="ReadyToServe_3"){
				switch (PlayerPrefs.GetInt("Pudding3_upgradeNo")) {
				case 0:
					r = 18;
					break;
				case 1:
					r = 20;
					break;
				case 2:
					r = 22;
					break;
				case 3:
					r = 25;
					break;
				}
			}
			break;
		}

		return r;
	}
}
