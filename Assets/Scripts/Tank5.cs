/*
 * Patrols an enemy tank along x between StartPosition and EndPosition, moving 0.01 units a frame
 * and mirroring its sprite to face its direction of travel. Its fire flag is a private field of
 * each instance. The tank's own trigger raises it when heli_01 enters or stays, and the next of
 * four fire slots in a 210-frame cycle uses it up. A physical collision with player_tank destroys
 * both objects.
 */
using UnityEngine;

public class Tank5 : MonoBehaviour {
	
public GameObject pos;

public GameObject bombObjtL;
public GameObject bombObjtR;
public float StartPosition;
public float EndPosition;
private GameObject leftBombObj;
private GameObject rightBombObj;
/// <summary>
/// After a shot this stays false until the trigger reports heli_01 again. OnTriggerStay2D raises it
/// again on each physics step that the helicopter remains.
/// </summary>
private  bool is_tank5_fire;
public bool stopMove=true;
private int count = 1;
	
	// Use this for initialization 
	void  Start () {
	is_tank5_fire = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	if(transform.position.x < StartPosition){
		stopMove = true;
	}
  	if(transform.position.x > EndPosition){
		stopMove = false;
	}
	if(stopMove){
			transform.Translate(0.01F, 0, 0);
    	    transform.localScale=new Vector3(2,2,0);
	}
	else if(!stopMove){

	    transform.Translate(-0.01F, 0, 0);
		transform.localScale=new Vector3(-2,2,0);
		}


	 // Count 210 resets to 0 and is bumped to 1 in the same frame, so slots 210 and 1 fall on
	 // consecutive frames.
	 if(count == 1 || count == 70 || count == 140 || count == 210){
			

			// Moving right it throws tankbombl left-up at (-2,1). Moving left it throws tankbombr
			// right-up at (2,1).
			if(stopMove && is_tank5_fire)
			{
				bombObjtL.transform.position = new Vector3(pos.transform.position.x,pos.transform.position.y,0);
				leftBombObj = Instantiate(Resources.Load("tankbombl")) as GameObject;
				 is_tank5_fire = false;
			leftBombObj.rigidbody2D.velocity = new Vector2(-2,1);
				}
				else if (!stopMove && is_tank5_fire ) {
		bombObjtR.transform.position = new Vector3(pos.transform.position.x,pos.transform.position.y,0);				
					rightBombObj = Instantiate(Resources.Load("tankbombr")) as GameObject;
		rightBombObj.rigidbody2D.velocity = new Vector2(2,1);
				 is_tank5_fire = false;
			
                }
				if(count == 210){
				count = 0;
				}
		
			
			}
		count++;
		}
		
	    void OnTriggerEnter2D(Collider2D Coll)
    {
	 if(Coll.gameObject.name == "heli_01"){
		is_tank5_fire = true;
		 }
    }
	
	    void OnTriggerStay2D(Collider2D Coll)
    {
	 if(Coll.gameObject.name == "heli_01"){
		is_tank5_fire = true;
		 }
		
    }
	
	 void OnCollisionEnter2D(Collision2D coll) {

     // Only the object named player_tank is matched; other collisions are ignored.
     if(coll.gameObject.name == "player_tank"){
	 Destroy(gameObject);		
    Destroy(coll.gameObject);	
     }		
	 }
}
