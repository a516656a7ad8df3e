/*
 * Each frame, shows one lips sprite on whichever child is active, "customer" first and then
 * "customer2", based on customersCupcake.currentTym. Values above 60 show happy lips, above 20 up
 * to 60 show sad lips, and 20 or less show angry lips; for example, 45 shows sad.
 */
using UnityEngine;

public class lipselected : MonoBehaviour 
{
	public Sprite happyLips ;
	public Sprite sadLips ;
	public Sprite angryLips ;
	
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// FindChild returns null when the child is missing, and this line would then throw, so the
		// child paths and the customersCupcake component must exist.
		if(transform.FindChild ("customer").gameObject.activeSelf == true)
		{
			if(GetComponent<customersCupcake>().currentTym > 60)
			{
				transform.FindChild ("customer/body_face/lips").gameObject.GetComponent<SpriteRenderer> ().sprite = happyLips ;
			}
			else if(GetComponent<customersCupcake>().currentTym <= 60  && GetComponent<customersCupcake>().currentTym > 20)
			{
				transform.FindChild ("customer/body_face/lips").gameObject.GetComponent<SpriteRenderer> ().sprite = sadLips ;
			}
			else if(GetComponent<customersCupcake>().currentTym <= 20)
			{
				transform.FindChild ("customer/body_face/lips").gameObject.GetComponent<SpriteRenderer> ().sprite = angryLips ;
			}

		}
		else if(transform.FindChild ("customer2").gameObject.activeSelf == true)
		{
			if(GetComponent<customersCupcake>().currentTym > 60)
			{
				transform.FindChild ("customer2/body_face/lips").gameObject.GetComponent<SpriteRenderer> ().sprite = happyLips ;
			}
			else if(GetComponent<customersCupcake>().currentTym <= 60  && GetComponent<customersCupcake>().currentTym > 20)
			{
				transform.FindChild ("customer2/body_face/lips").gameObject.GetComponent<SpriteRenderer> ().sprite = sadLips ;
			}
			else if(GetComponent<customersCupcake>().currentTym <= 20)
			{
				transform.FindChild ("customer2/body_face/lips").gameObject.GetComponent<SpriteRenderer> ().sprite = angryLips ;
			}
		}
	}
}
