/*
 * Removes a thrown bomb when it touches the boundary lines or the side collider. When it hits a
 * breakable bar or a machine gun, both the bomb and the target are removed. Boundaries are matched
 * by object name and targets by tag.
 */
using UnityEngine;

public class bombcollidewith : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	//Collision detection
	
	
	void OnTriggerEnter2D(Collider2D Coll)
	{
		//if this object collides with the horizontal line then destroy
		if (Coll.gameObject.name == "horizontal_line") 
		{
			Destroy(gameObject);
		}
		
		//if this object collides with the side_collider then destroy
		if (Coll.gameObject.name == "side_collider") 
		{
			Destroy(gameObject);
		}

		//if this object collides with the vertical_line then destroy
		if (Coll.gameObject.name == "vertical_line") 
		{
			Destroy(gameObject);
		}

		//if this object collides with the destroyable_bar
		if (Coll.gameObject.tag == "destroyable_bar") 
		{
			Destroy(gameObject);
			// Unity defers Destroy to the end of the frame, so this second call still sees a live
			// object.
			Destroy(Coll.gameObject);
		}
		//if this object collides with the machine_gun
		if (Coll.gameObject.tag == "machine_gun") 
		{
			Destroy(gameObject);
			Destroy(Coll.gameObject);
		}

	}

	void OnCollisionEnter2D(Collision2D Coll)
	{
		// Solid, non-trigger contact with another spawned bomb removes both bombs; the name match
		// relies on the "(Clone)" suffix Unity gives instantiated objects.
		if (Coll.gameObject.name == "bomb(Clone)") 
		{
			Destroy(gameObject);
			Destroy(Coll.gameObject);
		}
	}

}
