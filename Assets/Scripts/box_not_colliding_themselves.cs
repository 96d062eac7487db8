/*
 * Lets boxes tagged movable_box2 pass through this object: their box collider becomes a trigger on
 * entry and turns solid again on exit.
 */
using UnityEngine;

public class box_not_colliding_themselves : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "movable_box2") 
		{
			BoxCollider2D newbox =coll.gameObject.GetComponent<BoxCollider2D>();
			newbox.isTrigger = true;
		}

	}
	void OnCollisionEnter2D(Collision2D coll)
	{
		
	}
	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "movable_box2") 
		{
			BoxCollider2D newbox =coll.gameObject.GetComponent<BoxCollider2D>();
			newbox.isTrigger = false;
		}
		
	}
	
	
}
