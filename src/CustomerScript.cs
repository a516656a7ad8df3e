/*
 * Renders a customer's order onto two request bubbles. CustomerOrderGenerate receives two lists of
 * item names, copies them into Order1 and Order2, and draws each list on its bubble. A list with
 * several items is matched onto hidden child sprites by name, then some layers are repositioned,
 * and the bubble is renamed to its children's names joined with underscores. A single item is
 * drawn on child 6 and becomes the bubble's name. An empty list only tags the bubble "ordered".
 * The two bubbles are handled by identical blocks of code.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomerScript : MonoBehaviour
{
	private cupCakeImages CCI ;
	public GameObject CustomerRequest_1;
	public GameObject CustomerRequest_2;
	/// <summary>
	/// These lists only grow in this class. Nothing here clears them, so each call appends to what
	/// earlier calls added.
	/// </summary>
	public List<string> Order1;
	public List<string> Order2;
	private GaamePlayController GPC ;

	void Awake ()
	{
		// Both lookups depend on objects with these exact names existing when Awake runs.
		CCI = GameObject.Find ("cupCakeImages").gameObject.GetComponent<cupCakeImages> ();
		GPC = GameObject.Find ("Main Camera").gameObject.GetComponent<GaamePlayController> ();
	}

	public void CustomerOrderGenerate(List<string> _order1 ,List<string> _order2)
	{
		// The items are copied because GaamePlayController clears the passed lists right after
		// this method returns.
		for (int a = 0; a < _order1.Count; a++) 
		{
			Order1.Add (_order1 [a]);
		}

		for (int b = 0; b < _order2.Count; b++) 
		{
			Order2.Add (_order2 [b]);
		}

		if(_order1.Count > 1)
		{
			
			int j = 0;
			for(int i=0; i<_order1.Count; i++)
			{
				// Starting j at i means the i-th item is matched only against child i or later. A
				// child matches when its sprite is disabled and the item name contains the child's
				// name.
				j = i;
				for(; j<CustomerRequest_1.transform.childCount; j++)
				{
					if(!CustomerRequest_1.transform.GetChild (j).gameObject.GetComponent<SpriteRenderer>().enabled &&
					   _order1[i].Contains(CustomerRequest_1.transform.GetChild (j).gameObject.name ) )
					{
						CCI.CustomerchangeImages (_order1 [i],CustomerRequest_1.transform.GetChild (j).gameObject.transform);
						CustomerRequest_1.transform.GetChild (j).gameObject.name = _order1 [i];
						// The break lets each item fill at most one child. An item with no
						// matching hidden child is skipped without error. The matched child takes
						// the full item name, which later bubble renaming and the "topingVoilet"
						// check both read.
						break;
					}
				}
			}
			// Child 4 moves to its own "pos1" anchor when it is shown and child 3 is hidden. Every
			// bubble needs at least six children, and the moved children need a child named
			// "pos1".
			if(CustomerRequest_1.transform.GetChild(4).GetComponent<SpriteRenderer>().enabled &&
			   !CustomerRequest_1.transform.GetChild(3).GetComponent<SpriteRenderer>().enabled)
			{
				CustomerRequest_1.transform.GetChild(4).gameObject.transform.position = CustomerRequest_1.transform.GetChild(4).transform.FindChild("pos1").transform.position;
			}
			if(CustomerRequest_1.transform.GetChild(5).GetComponent<SpriteRenderer>().enabled)
			{
				if(!CustomerRequest_1.transform.GetChild(3).GetComponent<SpriteRenderer>().enabled)
				{
					CustomerRequest_1.transform.GetChild(5).gameObject.transform.position = CustomerRequest_1.transform.GetChild(5).transform.FindChild("pos1").transform.position;
				}

				// This compares the full item name given at the matching step. A "topingVoilet"
				// layer moves to "pos2" and draws at sorting order 6, which overrides the pos1
				// move above. Any other item in child 5 draws at order 10.
				if(CustomerRequest_1.transform.GetChild(5).name == "topingVoilet")
				{
					CustomerRequest_1.transform.GetChild(5).gameObject.transform.position = CustomerRequest_1.transform.GetChild(5).transform.FindChild("pos2").transform.position;
					CustomerRequest_1.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
				}
				else
				{
				   CustomerRequest_1.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 10;
				}
			}

			string CustomerList = string.Empty;
			// The loop stops one short of childCount, so the last child is left out of the name.
			// With children named a to g, the bubble becomes "a_b_c_d_e_f_", including the
			// trailing underscore and any children that were not part of this order.
			for(int i=0; i<CustomerRequest_1.transform.childCount -1 ; i++)
			{
				CustomerList = CustomerList + CustomerRequest_1.transform.GetChild (i).gameObject.name.ToString () + "_" ; 
			}

			CustomerRequest_1.name = CustomerList ;

		}
		else if(_order1.Count == 1) 
		{
			// A single item always uses child 6, so bubbles need at least seven children.
			CCI.CustomerchangeImages (_order1 [0], CustomerRequest_1.transform.GetChild (6).gameObject.transform);
			CustomerRequest_1.name = _order1 [0];

			if(CustomerRequest_1.name == "ReadyToServe_3")
			{
				// Only the item named exactly "ReadyToServe_3" gets a doubled scale.
				CustomerRequest_1.transform.GetChild (6).gameObject.transform.localScale = new Vector3 (2f,2f,2f);
			}
		}
		else
		{
			CustomerRequest_1.tag = "ordered";
		}

		// This block applies the same matching, layout and naming rules to the second bubble,
		// using the second list.
		if(_order2.Count > 1)
		{
			int j = 0;
			for(int i=0; i<_order2.Count; i++)
			{
				j = i;
				for(; j<CustomerRequest_2.transform.childCount; j++)
				{
					if(!CustomerRequest_2.transform.GetChild (j).gameObject.GetComponent<SpriteRenderer>().enabled &&
					   _order2[i].Contains(CustomerRequest_2.transform.GetChild (j).gameObject.name ) )
					{
						CCI.CustomerchangeImages (_order2 [i],CustomerRequest_2.transform.GetChild (j).gameObject.transform);
						CustomerRequest_2.transform.GetChild (j).gameObject.name = _order2 [i];
						break;
					}
				}
			}
			if(CustomerRequest_2.transform.GetChild(4).GetComponent<SpriteRenderer>().enabled &&
			   !CustomerRequest_2.transform.GetChild(3).GetComponent<SpriteRenderer>().enabled)
			{
				CustomerRequest_2.transform.GetChild(4).gameObject.transform.position = CustomerRequest_2.transform.GetChild(4).transform.FindChild("pos1").transform.position;
			}
			if(CustomerRequest_2.transform.GetChild(5).GetComponent<SpriteRenderer>().enabled)
			{
				if(!CustomerRequest_2.transform.GetChild(3).GetComponent<SpriteRenderer>().enabled)
				{
					CustomerRequest_2.transform.GetChild(5).gameObject.transform.position = CustomerRequest_2.transform.GetChild(5).transform.FindChild("pos1").transform.position;
				}
				
				if(CustomerRequest_2.transform.GetChild(5).name == "topingVoilet")
				{
					CustomerRequest_2.transform.GetChild(5).gameObject.transform.position = CustomerRequest_2.transform.GetChild(5).transform.FindChild("pos2").transform.position;
					CustomerRequest_2.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
				}
				else
				{
					CustomerRequest_2.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 10;
				}
			}
			string CustomerList = string.Empty;
			for(int i=0; i<CustomerRequest_2.transform.childCount -1 ; i++)
			{
				CustomerList = CustomerList + CustomerRequest_2.transform.GetChild (i).gameObject.name.ToString () + "_" ; 
			}
			CustomerRequest_2.name = CustomerList ;
		}
		else if(_order2.Count == 1) 
		{
			CCI.CustomerchangeImages (_order2 [0], CustomerRequest_2.transform.GetChild (6).gameObject.transform);
			CustomerRequest_2.name = _order2 [0];

			if(CustomerRequest_2.name == "ReadyToServe_3")
			{
				CustomerRequest_2.transform.GetChild (6).gameObject.transform.localScale = new Vector3 (2f,2f,2f);
			}
		}
		else
		{
			CustomerRequest_2.tag = "ordered";
		}

	}
}
