using UnityEngine;

public class tank3_outCollider : MonoBehaviour {
	
	// Use this for initialization
	void  Start () {}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
	
	    void OnTriggerEnter2D(Collider2D Coll)
    {
	 if(Coll.gameObject.name == "heli_01"){
		 Tank3.is_tank3_fire = true;
		 }
		
    }
	
	    void OnTriggerStay2D(Collider2D Coll)
    {
	 if(Coll.gameObject.name == "heli_01"){
		 Tank3.is_tank3_fire = true;
		 }
		
    }
	
	
}
