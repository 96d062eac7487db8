/*
 * Keeps the screen awake, plays the looping engine sound, and every frame moves this object to
 * posi's x and y at z -10. It also handles Escape. The static Heli_Sound is created in Start and
 * stopped by other scripts, so this Start must run before they do.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {

	public GameObject posi;
	public static AudioSource Heli_Sound;
	// Use this for initialization
	void Start () 
	{

		Heli_Sound = gameObject.AddComponent<AudioSource>();
		Heli_Sound.clip = Resources.Load("helicopter") as AudioClip ; 
		Heli_Sound.volume = 1f; 
		Heli_Sound.loop = true; 
		Heli_Sound.Play();

	}
	
	// Update is called once per frame
	void Update () 
	{

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// In level 9, or once heli_01 is gone, the object stops following and the engine sound is
		// silenced.
		if(Application.loadedLevel != 9 && GameObject.Find("heli_01") != null )
		{
			transform.position = new Vector3(posi.transform.position.x, posi.transform.position.y, -10f);

		}
		else
		{
			Heli_Sound.Stop();
		}

		//On Escap 
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{

			if(Application.loadedLevel >= 1)
			{
				Application.LoadLevel (10);
				// Resets the time scale, since game-over and success freeze it at 0.
				Time.timeScale = 1;
			}
		} 
	}
}
