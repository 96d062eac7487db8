/*
 * Plays the explosion sound once, when expolide raises its static isHelicopterDestroy flag.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	

	private AudioSource HeliExploySound;


	// Use this for initialization
	void Start () 
	{

		HeliExploySound = gameObject.AddComponent<AudioSource>();
		HeliExploySound.clip = Resources.Load("heli_exployed") as AudioClip ; 
		HeliExploySound.volume = 1f; 
		HeliExploySound.loop = false; 
		HeliExploySound.playOnAwake = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if(expolide.isHelicopterDestroy)
		{

			HeliExploySound.Play();
			// Update still runs at time scale 0, so the sound plays after the freeze; clearing the
			// flag keeps it to one play per destruction.
			expolide.isHelicopterDestroy = false;
		}


	
	}
}
