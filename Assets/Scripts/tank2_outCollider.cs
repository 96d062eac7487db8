using UnityEngine;

public class tank2_outCollider : MonoBehaviour {
	
	// Use this for initialization
	void  Start () {}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
	
	    void OnTriggerEnter2D(Collider2D Coll)
    {
	 if(Coll.gameObject.name == "heli_01"){
		 Tank2.is_tank2_fire = true;
		 }
		
    }
	
	    void OnTriggerStay2D(Collider2D Coll)
    {
	 if(Coll.gameObject.name == "heli_01"){
		 Tank2.is_tank2_fire = true;
		 }
		
    }
}
