/*
 * Turret that turns toward the helicopter every frame and fires one machine bomb each time the
 * helicopter enters its trigger, at most once every two seconds. The trigger arms is_machin_fire,
 * Update spends that flag on a single shot, and time holds the earliest moment the next shot may
 * fire.
 */
using UnityEngine;

public class gun : MonoBehaviour {


	float targetAngle;
	GameObject go;
	float turnSpeed = 500;
	float interval = 2f;
	float time ;
	public GameObject posGun;
	GameObject machine_bomb;
	bool is_machin_fire;

	AudioSource BombSound;

	// Use this for initialization
	void Start () 
	{
		go = GameObject.Find ("heli_01");

		// The first shot can fire no sooner than two seconds after Start.
		time = Time.time + interval;

		BombSound = gameObject.AddComponent<AudioSource>();
		BombSound.clip = Resources.Load("bomb_explosion") as AudioClip ; 
		BombSound.volume = 1f; 
		BombSound.loop = false; 
		BombSound.playOnAwake = false;
	
	}

	// Update is called once per frame
	void Update () 
	{

	if (go != null)
			{
				Vector3 aim = Camera.main.ScreenToWorldPoint(go.transform.position);
				Vector2 directionVector = new Vector2(aim.x,aim.y)-(Vector2)Camera.main.ScreenToWorldPoint(transform.position);
				directionVector.Normalize();
				targetAngle =Mathf.Atan2(directionVector.y,(directionVector.x )) * Mathf.Rad2Deg;
				// Slerp clamps its factor to 1; at 60 fps, 500 × 0.0167 ≈ 8.3, so the turn happens
				// at once.
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0,0,targetAngle), turnSpeed*Time.deltaTime);


			// Entries during the wait leave the flag set, so the shot fires as soon as the delay
			// ends.
			if(Time.time >= time && is_machin_fire)
				{
				machine_bomb = Instantiate( Resources.Load("machine_bomb"))as GameObject;
				machine_bomb.transform.eulerAngles =new Vector3(0, 0, transform.eulerAngles.z);
				machine_bomb.transform.position = posGun.transform.position;
				Debug.Log("Time started");
				// Speed 5 along the aim angle; for example, 90° gives roughly (0, 5).
				machine_bomb.rigidbody2D.velocity = new Vector2((5 * Mathf.Cos(Mathf.Deg2Rad * (targetAngle))),(5 * Mathf.Sin(Mathf.Deg2Rad * (targetAngle))));
				time = Time.time + interval;
				is_machin_fire = false;

				BombSound.Play();
			}
		}

	}

	void OnTriggerEnter2D(Collider2D Coll)
	{
		if (Coll.gameObject.name == "heli_01")
		{
			is_machin_fire = true;
		}
		
	}
}
