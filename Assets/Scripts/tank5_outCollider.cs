using UnityEngine;

public class tank5_outCollider : MonoBehaviour {
	
	// Use this for initialization
	void  Start () {}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
