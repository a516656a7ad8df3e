/*
 * Builds customer orders as lists of item names taken from CCI.allChild. findOrderItemsNo takes
 * the next item count from the level data and calls generateOrder_mode1, which takes a type code
 * for each item and lets ItemGenerate_new add the chosen names. The first call fills OrderIndex1
 * and every recursive call fills OrderIndex2. When the count reaches zero, both lists go to the
 * customer's CustomerScript and are cleared. GenerateCus1_new is a random variant that chooses
 * types from the unlock flags. State shared by the methods: the field r, both index lists, and
 * customerOrderItemCount.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GaamePlayController : MonoBehaviour
{
	GameObject customer1 ;
	GameObject customer2 ;
	GameObject customer3 ;
	GameObject customer4 ;

	private cupCakeImages CCI ;
	/// <summary>
	/// These lists are filled during one order, then handed over and cleared, so they are empty
	/// between orders.
	/// </summary>
	public List<string> OrderIndex1 = new List<string> ();
	public List<string> OrderIndex2 = new List<string> ();
	public List<string> MakingIndex1 = new List<string> ();
	public List<string> MakingIndex2 = new List<string> ();
	/// <summary>
	/// When custOrderNO is empty this keeps its previous value, so the last item count is reused.
	/// </summary>
	private int customerOrderItemCount ;
	private dataEntry_cupcake levelData ;

	
	void Awake ()
	{
		CCI = GameObject.Find ("cupCakeImages").gameObject.GetComponent<cupCakeImages> ();
		levelData = GameObject.Find ("Main Camera").gameObject.GetComponent<dataEntry_cupcake> ();
	}
	
	// Use this for initialization
	IEnumerator Start () 
	{
		yield return new WaitForSeconds (1f);
	}

	int r = 0 ;
	/// <summary>
	/// Each nonzero selector picks one random index from a fixed range of allChild, sized by a
	/// purchase count. Random.Range on ints excludes its maximum, so with baseBuyCount 3 the base
	/// index is 0, 1 or 2. When the count is 0 it returns the minimum. Names already in the list
	/// are skipped, so the list can end up shorter than the number of picks.
	/// </summary>
	private void ItemGenerate_new(int first, int sec, int third, int four, int serveItem , List<string> index_)
	{
		r = 0;
		if(serveItem == 0)
		{
			// Every cupcake gets one pick from the base range and one from the fill range.
			for(int i=0; i<2; i++)
			{
				if(i == 0)
				{
					r = Random.Range (0, 0 + PlayerPrefs.GetInt ("baseBuyCount"));
				}
				else if(i == 1)
				{
					r = Random.Range (3, 3 + PlayerPrefs.GetInt ("baseFillBuyCount"));
				}
				if(!index_.Contains(CCI.allChild [r].name.ToString()))
				{
					index_.Add ( CCI.allChild [r].name.ToString());
				}
			}

			// The codes 2, 3 and 4 select the ranges starting at 6, 12 and 9. Any other nonzero
			// code leaves r at the fill pick, which the Contains check then rejects.
			if(first != 0)
			{
				if(first == 2)
				{
					r = Random.Range (6, 6 + PlayerPrefs.GetInt ("creamBuyCount"));
				}
				else if(first == 3)
				{
					r = Random.Range (12, 12 + PlayerPrefs.GetInt ("icingBuyCount"));
				}
				else if(first == 4)
				{
					r = Random.Range (9, 9 + PlayerPrefs.GetInt ("fruitBuyCount"));
				}

				if(!index_.Contains(CCI.allChild [r].name.ToString()))
				{
					index_.Add ( CCI.allChild [r].name.ToString());
				}
			}
			
			if(sec != 0)
			{
				if(sec == 3)
				{
					r = Random.Range (12, 12 + PlayerPrefs.GetInt ("icingBuyCount"));
				}
				else if(sec == 4)
				{
					r = Random.Range (9, 9 + PlayerPrefs.GetInt ("fruitBuyCount"));
				}
				else if(sec == 5)
				{
					r = Random.Range (15, 15 + PlayerPrefs.GetInt ("toppingsBuyCount"));
				}
				if(!index_.Contains(CCI.allChild [r].name.ToString()))
				{
					index_.Add(CCI.allChild [r].name.ToString());
				}
			}
			
			if(third != 0)
			{
				if(third == 4)
				{
					r = Random.Range (9, 9 + PlayerPrefs.GetInt ("fruitBuyCount"));
				}
				else if(third == 5)
				{
					r = Random.Range (15, 15 + PlayerPrefs.GetInt ("toppingsBuyCount"));
				}
				

				if(!index_.Contains(CCI.allChild [r].name.ToString()))
				{
					index_.Add(CCI.allChild [r].name.ToString());
				}
			}
			
			if(four != 0)
			{
				// A nonzero four adds one pick from each of the four ranges starting at 6, 12, 9
				// and 15.
				for(int i=2; i<6; i++)
				{
					if(i == 2)
					{
						r = Random.Range (6, 6 + PlayerPrefs.GetInt ("creamBuyCount"));
					}
					else if(i == 3)
					{
						r = Random.Range (12, 12 + PlayerPrefs.GetInt ("icingBuyCount"));
					}
					else if(i == 4)
					{
						r = Random.Range (9, 9 + PlayerPrefs.GetInt ("fruitBuyCount"));
					}
					else if(i == 5)
					{
						r = Random.Range (15, 15 + PlayerPrefs.GetInt ("toppingsBuyCount"));
					}
					if(!index_.Contains(CCI.allChild [r].name.ToString()))
					{
						index_.Add(CCI.allChild [r].name.ToString());
					}
				}
			}
		}
		else if(serveItem == 1)
		{
			// A pudding order draws only from the range starting at 18, sized by PuddingBuyCount.
			r = Random.Range (18, 18 + PlayerPrefs.GetInt ("PuddingBuyCount"));
			
			if(!index_.Contains(CCI.allChild [r].name.ToString()))
			{
				index_.Add(CCI.allChild [r].name.ToString());
			}
		}
	}

	public void findOrderItemsNo(GameObject customer_)
	{
		if(levelData.custOrderNO.Count > 0)
		{
			// Counts are taken from the front of the queue and removed from it.
			customerOrderItemCount = levelData.custOrderNO[0];
			levelData.custOrderNO.RemoveAt(0);
		}

		generateOrder_mode1(customerOrderItemCount , OrderIndex1 , customer_);

	}

	public void generateOrder_mode1(int orderCount , List<string> index_1 , GameObject customer_)
	{
		int itemGenType = 0 ;
		if(levelData.custItemNO.Count > 0)
		{
			// Each call takes one type code from the front of the queue. Each code maps to a
			// selector tuple; for example, 5 gives (2, 5, 4), meaning one pick from each of the
			// ranges starting at 6, 15 and 9.
			itemGenType = levelData.custItemNO[0];
			levelData.custItemNO.RemoveAt(0);
		}

		switch(itemGenType)
		{
		case 1:
			ItemGenerate_new (0, 0, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 2: 
			ItemGenerate_new (2, 0, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 3: 
			ItemGenerate_new (2, 5, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 4: 
			ItemGenerate_new (2, 4, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 5: 
			ItemGenerate_new (2, 5, 4, 0, 0 ,index_1);
			orderCount --;
			break;
		case 6: 
			ItemGenerate_new (3, 0, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 7: 
			ItemGenerate_new (3, 5, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 8: 
			ItemGenerate_new (3, 4, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 9: 
			ItemGenerate_new (3, 5, 4, 0, 0 ,index_1);
			orderCount --;
			break;
		case 10: 
			ItemGenerate_new (2, 3, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 11: 
			ItemGenerate_new (2, 3, 4, 0, 0 ,index_1);
			orderCount --;
			break;
		case 12: 
			ItemGenerate_new (2, 3, 5, 0, 0 ,index_1);
			orderCount --;
			break;
		case 13: 
			ItemGenerate_new (0, 0, 0, 1, 0 ,index_1);
			orderCount --;
			break;
		case 14: 
			ItemGenerate_new (4, 0, 0, 0, 0 ,index_1);
			orderCount --;
			break;
		case 15: 
			ItemGenerate_new (0, 0, 0, 0, 1 ,index_1);
			orderCount --;
			break;
		default:
			// An empty queue or an unknown code adds no item but still counts, so the order ends.
			orderCount --;
			break;
		}


		// orderCount drops by one on each call. With a count of 3, the first item goes to
		// OrderIndex1 and the next two both go to OrderIndex2.
		if(orderCount != 0)
		{
			generateOrder_mode1(orderCount , OrderIndex2 , customer_);
		}
		else
		{
			// CustomerScript copies both lists into its own lists before they are cleared here.
			customer_.GetComponent<CustomerScript> ().CustomerOrderGenerate (OrderIndex1,OrderIndex2);
			
			OrderIndex1.Clear();
			OrderIndex2.Clear ();
		}
	}


	public void GenerateCus1_new (int orderCount ,List<string> index_1 , GameObject customer_)
	{
		Debug.Log (orderCount);
		if(orderCount != 0)
		{
			orderCount --;	
			// Random.Range(1, 8) yields 1 to 7, so a value of 7, one chance in seven, makes this
			// item a pudding.
			int topingOrPudding_int = Random.Range (1,8);
			int rand_ = Random.Range (1,8);
			int itemUnlockLen = PlayerPrefs.GetInt ("iscreamBought") + PlayerPrefs.GetInt ("isicingBought") + PlayerPrefs.GetInt ("isfruitBought") + PlayerPrefs.GetInt ("istoppingsBought")  ;
			// The type ranges from 0 up to the number of unlocked categories. With cream and icing
			// bought, itemUnlockLen is 2, so the type is 0, 1 or 2.
			int itemGenType = Random.Range (0, 1 + itemUnlockLen);
				
				if(topingOrPudding_int != 7)
				{
					if(itemGenType == 0)
					{
					ItemGenerate_new (0, 0, 0, 0, 0 ,index_1);
					}
					else if(itemGenType == 1)
					{
					int topping = 0 ;
					// With all three categories bought, the selector is 2, 3 or 4.
					topping = Random.Range (2,2+ PlayerPrefs.GetInt ("iscreamBought") + PlayerPrefs.GetInt ("isicingBought") + PlayerPrefs.GetInt ("isfruitBought"));
					ItemGenerate_new (topping, 0, 0, 0, 0 ,index_1);
					}
					else if(itemGenType == 2)
					{
						int chkFirst_ = 0 ;
						int chkSec_ = 0 ;
						chkForOrder2(out chkFirst_ ,out chkSec_ );
						ItemGenerate_new (chkFirst_, chkSec_, 0, 0, 0 ,index_1);
					}
					else if(itemGenType == 3)
					{
						int chkFirst_ = 0 ;
						int chkSec_ = 0 ;
						int chkThird_ = 0 ;
						chkForOrder3(out chkFirst_ ,out chkSec_ , out chkThird_);
						ItemGenerate_new (chkFirst_, chkSec_, chkThird_, 0, 0 ,index_1);
					}
					else if(itemGenType == 4)
					{
						ItemGenerate_new (0, 0, 0, 1, 0 ,index_1);
					}
				}
				else if(topingOrPudding_int == 7)
				{
				ItemGenerate_new (0, 0, 0, 0, 1 ,index_1);
				}
		}
		
		if(orderCount != 0)
		{
			GenerateCus1_new(orderCount , OrderIndex2 , customer_);
		}
		else
		{
			customer_.GetComponent<CustomerScript> ().CustomerOrderGenerate (OrderIndex1,OrderIndex2);
			
			OrderIndex1.Clear();
			OrderIndex2.Clear ();
		}
	}

	/// <summary>
	/// With neither fruit nor toppings bought, the pair is always (2, 3). With only fruit bought, a
	/// first pick of 3 forces 4 as the second, and a first pick of 2 gives 3 or 4. Every other case
	/// allows 4 or 5 after 3, and 3 to 5 after 2.
	/// </summary>
	private void chkForOrder2(out int firstTop, out int secTop)
	{
		if(PlayerPrefs.GetInt ("isfruitBought") == 0 && PlayerPrefs.GetInt ("istoppingsBought") == 0)
		{
			firstTop = 2;
			secTop = 3;
		}
		else if(PlayerPrefs.GetInt ("isfruitBought") == 1 && PlayerPrefs.GetInt ("istoppingsBought") == 0)
		{
			firstTop = Random.Range (2,4);
			if(firstTop == 3)
			{
				secTop = 4;
			}
			else
			{
				secTop = Random.Range (3,5);
			}
		}
		else
		{
			firstTop = Random.Range (2,4);
			secTop = 0 ;
			if(firstTop == 3)
			{
				secTop = Random.Range (4,6);
			}
			else
			{
				secTop = Random.Range (3,6);
			}
		}
	}

	private void chkForOrder3(out int firstTop, out int secTop , out int thirdTop)
	{
		firstTop= 0;
		secTop= 0;
		thirdTop= 0;

		if(PlayerPrefs.GetInt ("isfruitBought") == 1 && PlayerPrefs.GetInt ("istoppingsBought") == 0)
		{
			firstTop = 2;
			secTop = 3;
			thirdTop = 4;
		}
		else
		{
			firstTop = Random.Range (2,4);
			if(firstTop == 3)
			{
				secTop = Random.Range (4,6);
			}
			else
			{
				secTop = Random.Range (3,6);
			}
			// The third selector is never the same as the second. For example, a first pick of 2
			// and a second of 3 give a third of 4 or 5.
			if(secTop == 4)
			{
				thirdTop = 5;
			}
			else if(secTop == 5)
			{
				thirdTop = 4;
			}
			else if(secTop == 3)
			{
				thirdTop = Random.Range (4,6);
			}
		}
	}

	public void IsMethodCall()
	{
		
	}
}
