/*
 * Empty behaviour with no start or per-frame logic.
 */
using UnityEngine;

public class machine_gun_collider : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
}
