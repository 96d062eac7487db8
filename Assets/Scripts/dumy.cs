/*
 * Empty behaviour; its Update only polls an input button and does nothing with it.
 */
using UnityEngine;

public class dumy : MonoBehaviour {
	
	// Use this for initialization
	public dumy ()
	{
	}

	void Start () 
	{

	}
	// Update is called once per frame
	void Update () 
	{

		if (Input.GetButtonDown ("0")) 
		{
		
		} 
		
	}

}
