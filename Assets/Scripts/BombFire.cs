/*
 * Drops a bomb when a touch ends over the collider named "BombTexture", pushing it sideways in
 * step with the helicopter's horizontal speed and playing a firing sound. Start must run first,
 * since Update relies on the helicopter reference and the AudioSource it creates. The static flag
 * is set on each drop and cleared by the waitFor coroutine.
 */
using UnityEngine;
using System.Collections;

public class BombFire : MonoBehaviour {
	public GameObject posi;
	public GameObject bombObj;
	private AudioSource BombFireSound;
	GameObject HeloCopter;
	float asd;
	public int Rotation;
	/// <summary>
	/// Scales the helicopter's x velocity into a force, so a velocity of 0.5 gives 15000.
	/// </summary>
	int velocity=30000;
	public static bool instantiated= true;
	void Start () 
	{
		HeloCopter = GameObject.Find("heli_01");

		BombFireSound = gameObject.AddComponent<AudioSource>();
		BombFireSound.clip = Resources.Load("bomb_fire") as AudioClip;
		BombFireSound.volume = 1;
		BombFireSound.loop = false;
	}
	void Update () {
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Ended)
				{
					Vector2 touchPos =
						new Vector2(Camera.main.ScreenToWorldPoint(touch.position).x,
							Camera.main.ScreenToWorldPoint(touch.position).y);
					// Only the x and y of the world point are kept, because the hit test is 2D.
					Collider2D hit = Physics2D.OverlapPoint(touchPos);
					if (hit != null)
					{
						if (hit.gameObject.name == "BombTexture")
						{
							// Places bombObj one unit right of and 0.8 below posi, at a fixed z of
							// 2.
							bombObj.transform.position = new Vector3(posi.transform.position.x + 1, posi.transform.position.y - 0.8f, 2);
                            instantiated = true;
							GameObject newObject;
							newObject = Instantiate(Resources.Load("bomb"))as GameObject;	
							// Only a rightward drop tilts the bomb 80 degrees. When the helicopter
							// is still, the force is just the downward 4.
							if (HeloCopter.rigidbody2D.velocity.x > 0) {
								newObject.transform.eulerAngles = new Vector3(0, 0, 80);
								newObject.rigidbody2D.AddForce(new Vector2 (HeloCopter.rigidbody2D.velocity.x * velocity, -4));
							}else if(HeloCopter.rigidbody2D.velocity.x == 0){
								newObject.rigidbody2D.AddForce(
									new Vector2 (HeloCopter.rigidbody2D.velocity.x,
										-4));	
							}else{

								newObject.rigidbody2D.AddForce(new Vector2 (HeloCopter.rigidbody2D.velocity.x *velocity, -4));
							}

							BombFireSound.Play();
						}
					}

				}
			}
		}
				
	}
	public IEnumerator waitFor()
	{
		
		// Clears the flag after a very short delay.
		yield return new WaitForSeconds(0.0001f);
		instantiated=false;

	}

}
