/*
 * Counts hits on the helicopter and grows its smoke until it is destroyed. Trigger hits from
 * machine-gun and tank bombs, and any solid collision, all raise one shared counter, hitCount. At
 * set counts the particle size grows. At the last count the sprite is swapped, time is frozen, the
 * engine loop stops and the static isHelicopterDestroy flag is raised so Explosion plays the
 * blast. A coroutine then shows the interstitial ad and the game-over dialog.
 */
using UnityEngine;
using System.Collections;

public class expolide : MonoBehaviour {
	
	private AudioSource HeliCollideSound;
	private AudioSource HeliExploySound;
	public ParticleSystem myParticles;
	/// <summary>
	/// Hit count, starting at 0; only bomb triggers and collisions increase it.
	/// </summary>
	private int hitCount;
	public static bool isHelicopterDestroy = false;
	
	AdmobVNTIS_Interstitial interstitialObject;
	
	
	
	// Use this for initialization
	void Start () 
	{
		myParticles.enableEmission = false;

		interstitialObject = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");


		HeliExploySound = gameObject.AddComponent<AudioSource>();
		HeliExploySound.clip = Resources.Load("heli_exployed") as AudioClip ; 
		HeliExploySound.volume = 1f; 
		HeliExploySound.loop = false; 
		HeliExploySound.playOnAwake = false;


		HeliCollideSound = gameObject.AddComponent<AudioSource>();
		HeliCollideSound.clip = Resources.Load("heli_collide") as AudioClip ; 
		HeliCollideSound.volume = 1f; 
		HeliCollideSound.loop = false; 
		HeliCollideSound.playOnAwake = false;
		
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	//Collistion detection 

	void OnTriggerEnter2D(Collider2D Coll)
	{
		if (Coll.gameObject.name == "machine_bomb(Clone)"
		    || Coll.gameObject.name == "tankbombl(Clone)" 
		    || Coll.gameObject.name == "tankbombr(Clone)") 
		{

			// The checks run before the increment. Smoke therefore starts on the third hit
			// (hitCount 2), and the final stage runs on the eighteenth hit (hitCount 17). Later hits
			// only replay the collide sound.
			if(hitCount == 2)
			{
				myParticles.startSize =0.3f;
				myParticles.enableEmission = true;
			}
			else if(hitCount == 7)
			{
				myParticles.startSize =0.9f;
			}
			else if(hitCount == 12)
			{
				myParticles.startSize =1.2f;
			}
			else if(hitCount == 15)
			{
				myParticles.startSize =2f;
			}
			else if(hitCount == 17)
			{
				myParticles.startSize =2.5f;
				Destroy(gameObject.GetComponent<Animator>()); 
				gameObject.GetComponent<SpriteRenderer>().sprite =Resources.Load<Sprite> ("helicopter_d");
				// StartCoroutine runs waitFor up to its first yield right away, so the ad and the
				// dialog are created during this same call.
				StartCoroutine ("waitFor");
				// A time scale of 0 halts physics and scaled time for the whole game until another
				// script resets it, as ExitGame does on Escape.
				Time.timeScale = 0;
				ExitGame.Heli_Sound.Stop();
				isHelicopterDestroy = true;
				myParticles.enableEmission = false;
			}

				hitCount++;
			HeliCollideSound.Play();

		}

		// Logs on every trigger contact, whether or not it matched a bomb.
		Debug.Log ("Tank/Machine Bomb colliding with Helicopter");
	}


	/// <summary>
	/// Any solid contact counts as a hit, using the same stages as the trigger path and the same
	/// counter.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision)
	{	
		if(hitCount == 2)
		{
			myParticles.startSize =0.3f;
			myParticles.enableEmission = true;
		}
		else if(hitCount == 7)
		{
			myParticles.startSize =0.9f;
		}
		else if(hitCount == 12)
		{
			myParticles.startSize =1.2f;
		}
		else if(hitCount == 15)
		{
			myParticles.startSize =2f;
		}
		else if(hitCount == 17)
		{
			myParticles.startSize =2.5f;
			Destroy(gameObject.GetComponent<Animator>()); 
			gameObject.GetComponent<SpriteRenderer>().sprite =Resources.Load<Sprite> ("helicopter_d");
			StartCoroutine ("waitFor");
			Time.timeScale = 0;
			ExitGame.Heli_Sound.Stop();
			isHelicopterDestroy = true;
			myParticles.enableEmission = false;
		}
		
		hitCount++;
		
		HeliCollideSound.Play();
		Debug.Log("Machine Bomb colliding with Helicopter CollisionEnter");
	}


	
	public IEnumerator waitFor()
	{
		
		interstitialObject.showInterstitial();
		Instantiate(Resources.Load("dead_dialog"));
		Debug.Log("Dead Called");
		
		yield return new WaitForSeconds(5);
		
	}
}
