/*
 * Tank that patrols between StartPosition and EndPosition, flipping its x scale with its
 * direction, and launches a bomb on a frame cycle. Firing needs the shared static is_tank2_fire
 * flag, and each shot clears it, so the flag must be set again before the next shot.
 */
using UnityEngine;

public class Tank2 : MonoBehaviour {

	public static bool is_tank2_fire = false;
	

	public GameObject pos;
	public GameObject bombObjtL;
	public GameObject bombObjtR;
	public float StartPosition;
	public float EndPosition;
	GameObject leftBombObj;
	GameObject rightBombObj;
	/// <summary>
	/// True means moving right with scale (2,2,0); false means moving left with the x scale
	/// mirrored.
	/// </summary>
	public bool stopMove = true;
	int count=1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(transform.position.x < StartPosition)
		{
			stopMove = true;
		}
		
		//if we reach end position then move back to start position
		if(transform.position.x > EndPosition)
		{
			stopMove = false;
		}
			
			//if stop move is true then move right
				if(stopMove)
				{
			transform.Translate(0.01f,0.0f,0.0f);
			transform.localScale = new Vector3(2,2,0);
				}
					//if stop move is false then move left
					else if(!stopMove)
					{
			 transform.Translate(-0.01f,0.0f,0.0f);
			transform.localScale = new Vector3(-2,2,0);
				}


		// count runs from 1 to 210 and then wraps: at 210 it becomes 0 and then 1. Checks
		// therefore fall on counts 1, 70, 140 and 210, then on 1 again the very next frame.
		if(count == 1 || count == 70 || count == 140 || count == 210)
		{



		if(stopMove && is_tank2_fire)
		{		
					bombObjtL.transform.position = new Vector3(pos.transform.position.x, pos.transform.position.y, 0);
					leftBombObj = Instantiate( Resources.Load("tankbombl"))as GameObject;

					is_tank2_fire = false;
					// A tank moving right throws its bomb up and to the left; one moving left
					// throws up and to the right.
					leftBombObj.rigidbody2D.velocity = new Vector2(-2,1);
		}
		else if(!stopMove && is_tank2_fire)
		{
					bombObjtR.transform.position = new Vector3(pos.transform.position.x, pos.transform.position.y, 0);
					rightBombObj = Instantiate( Resources.Load("tankbombr"))as GameObject;
					rightBombObj.rigidbody2D.velocity = new Vector2(2,1);
					is_tank2_fire = false;
		}

					if(count == 210)
					{
						count = 0;
					}
		}
		count++;
	}



	void OnTriggerEnter2D(Collider2D Coll)
	{	
			// Any trigger contact removes both the tank and the other object.
			Destroy(gameObject);
			Destroy(Coll.gameObject);
		
	}
}
