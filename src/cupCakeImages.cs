using UnityEngine;

/// <summary>
/// Holds the cupcake item images in child order: bases 0-2, fills 3-5, creams 6-8, fruits 9-11,
/// icings 12-14, toppings 15-17 and puddings 18-20. Orders are drawn on the request boards from
/// these sprites.
/// </summary>
public class cupCakeImages : MonoBehaviour {

	public GameObject[] allChild;

	void Awake () {
		allChild = new GameObject[transform.childCount];
		for (int i = 0; i < transform.childCount; i++) {
			allChild [i] = transform.GetChild (i).gameObject;
		}
	}

	/// <summary>
	/// Shows the named item's sprite on the target and turns its renderer on.
	/// </summary>
	public void CustomerchangeImages (string item, Transform target) {
		foreach (GameObject child in allChild) {
			if (child.name == item) {
				target.GetComponent<SpriteRenderer> ().sprite = child.GetComponent<SpriteRenderer> ().sprite;
				target.GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
	}
}
