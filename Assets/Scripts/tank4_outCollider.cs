using UnityEngine;

public class tank4_outCollider : MonoBehaviour {
	
	// Use this for initialization
	void  Start () {}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
	
	    void OnTriggerEnter2D(Collider2D Coll)
    {
	 if(Coll.gameObject.name == "heli_01"){
		 Tank4.is_tank4_fire = true;
		 }
		
    }
	
	    void OnTriggerStay2D(Collider2D Coll)
    {
	 if(Coll.gameObject.name == "heli_01"){
		 Tank4.is_tank4_fire = true;
		 }
		
    }
}
