/*
 * Moves a box up and down between startY and endY at 0.05 units a frame, reversing only after it
 * crosses a bound.
 */
using UnityEngine;

public class nonBreakable_moving_box : MonoBehaviour {
	
	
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
			// Translate works in local space, so rotating the box would change the axis it moves
			// along.
			transform.Translate(0.0f,0.05f,0.0f);
			
			
		}
		//if can move up is false then move down
		else if(!canMovUp)
		{
			transform.Translate(0.0f,-0.05f,0.0f);
		}
		
	}
}
