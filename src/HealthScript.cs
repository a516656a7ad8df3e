using UnityEngine;

public class HealthScript : MonoBehaviour {

	public float health, maxHealth;
	float redx = 1;
	public bool start_show = false;
	GameObject HealthBar;
	// Use this for initialization
	void Start () {
		health = 100;
		maxHealth = 100;

	}
	
	// Update is called once per frame
	void Update () {

		if (health > 0) {
			// At 50/100 it scales to 0.5; at 0 or less the bar is empty.
			redx = health / maxHealth;
		} else {
			redx = 0;
		}
		GetComponentInChildren<Transform> ().GetChild (0).localScale = new Vector3 (1, redx, 1);
	}
}
