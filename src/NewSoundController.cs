/*
 * Plays one-shot UI and gameplay clips through a static instance that is set in Start. Every Play_
 * method passes its clip to swithAudioSources. That method uses source 0 when it is idle and
 * source 1 when source 0 is busy, and plays nothing when gamelogic_engine.isBGSound is false.
 */
using UnityEngine;

public class NewSoundController : MonoBehaviour {
	public static NewSoundController Static;
	
	/// <summary>
	/// Indexes 0 and 1 are used directly, so at least two sources must be assigned.
	/// </summary>
	public AudioSource[] audioSources;
	public AudioSource bgAudio;
	
	public AudioClip foodReady;
	public AudioClip coinCollect;
	public AudioClip btnclick;
	public AudioClip clientPay;
	public AudioClip dustbinThrow;
	public AudioClip invalidItemTouch;
	public AudioClip platePlacing;
	public AudioClip star1;
	public AudioClip star2;
	public AudioClip star3;
	public AudioClip foodBurn;
	public AudioClip levelComplete;
	public AudioClip levelfail;
	
	public AudioClip itemBuy;
	public AudioClip itemUpgrade;
	
	public AudioClip popUpin;
	public AudioClip popUpclose;
	
	public AudioClip shutter_open;


	// Use this for initialization
	void Start () {
		// Static stays null until this object's Start runs, so callers must not use it before
		// then.
		Static = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Play_shutter_open()
	{
		swithAudioSources(shutter_open);
	}
	
	public void Play_itemBuy()
	{
		swithAudioSources(itemBuy);
	}
	
	public void Play_itemUpgrade()
	{
		swithAudioSources(itemUpgrade);
	}
	
	public void Play_popUpclose()
	{
		swithAudioSources(popUpclose);
	}
	
	public void Play_popUpin()
	{
		swithAudioSources(popUpin);
	}
	public void Play_levelfail()
	{
		swithAudioSources(levelfail);
	}
	
	public void Play_levelComplete()
	{
		swithAudioSources(levelComplete);
	}
	public void Play_foodReady()
	{
		swithAudioSources(foodReady);
	}
	public void Play_coinCollect()
	{
		swithAudioSources(coinCollect);
	}
	public void Play_btnclick()
	{
		swithAudioSources(btnclick);
	}
	public void Play_clientPay()
	{
		swithAudioSources(clientPay);
	}
	public void Play_dustbinThrow()
	{
		swithAudioSources(dustbinThrow);
	}
	
	public void Play_invalidItemTouch()
	{
		swithAudioSources(invalidItemTouch);
	}
	public void Play_platePlacing()
	{
		swithAudioSources(platePlacing);
	}	
	public void Play_star1()
	{
		swithAudioSources(star1);
	}
	public void Play_star2()
	{
		swithAudioSources(star2);
	}
	public void Play_star3()
	{
		swithAudioSources(star3);
	}
	public void Play_foodBurn()
	{
		swithAudioSources(foodBurn);
	}
	
	/// <summary>
	/// Stop cuts whatever clip is on either source, not only one particular sound.
	/// </summary>
	public void stopColdrinkSound()
	{
		audioSources[0].Stop();
		audioSources[1].Stop();
	}
	
	/// <summary>
	/// For example, when popUpin is requested while source 0 is still playing coinCollect, it plays
	/// on source 1. If both are busy, it is layered onto source 1 anyway.
	/// </summary>
	void swithAudioSources(AudioClip clip)
	{
		if(audioSources[0] != null && audioSources[0].isPlaying)
		{
			if(gamelogic_engine.isBGSound)
				audioSources[1].PlayOneShot(clip);
		}
		else
		{
			if(gamelogic_engine.isBGSound && audioSources[0] != null)
				audioSources[0].PlayOneShot(clip);
		}
		
	}
	
}
