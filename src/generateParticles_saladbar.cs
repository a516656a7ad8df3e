/*
 * When started, spawns up to ten particle_obj copies after a 0.041 s delay, one every 0.2 s, at
 * this object's x and y with z set to 0; nothing spawns unless this object is named "tea_anim".
 */
using UnityEngine;
using System.Collections;

public class generateParticles_saladbar : MonoBehaviour {

	public GameObject particle_obj;

	GameObject [] tea_particles;
		


	// Use this for initialization
	void Start () {
		tea_particles = new GameObject[10];

		StartCoroutine ("genrate_p_anim");
	}

	void OnEnable()
	{


	}

	void generate_p()
	{
		if(transform.name == "tea_anim")
		{
			GameObject particle = Instantiate (particle_obj) as GameObject;
			particle.transform.position = new Vector3(transform.position.x ,transform.position.y ,0);
			particle.name = "tea_particle";
		}



	}

	IEnumerator genrate_p_anim()
	{
		yield return new WaitForSeconds(0.041f);

		for(int i=0; i<10; i++)
		{
			generate_p();
			yield return new WaitForSeconds(0.2f);
		}
		StopCoroutine ("genrate_p_anim");


	}
}
