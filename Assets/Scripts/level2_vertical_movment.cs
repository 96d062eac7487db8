/*
 * Moves an object up and down between startY and endY by 0.02 units a frame. It turns only after
 * passing a bound, and its speed depends on frame rate.
 */
using UnityEngine;

public class level2_vertical_movment : MonoBehaviour {
	

	public float startY;
	public float endY;
	public bool canMovUp = true; 
		

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		//if we go below min number then move up
		if(transform.position.y < startY)
		{
			canMovUp = true;
		}

		//if we reach maxnumber then move down to min number
		if(transform.position.y>endY)
		{
			canMovUp = false;
		}


		//if can move up is true then move up
		if(canMovUp)
		{
			// Rising from startY 0 to endY 3 takes about 151 frames.
			transform.Translate(0.0f,0.02f,0.0f);

		
		}
		//if can move up is false then move down
		else if(!canMovUp)
		{
			transform.Translate(0.0f,-0.02f,0.0f);
		}
	
	}
}
