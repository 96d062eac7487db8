/*
 * Moves an object right at 0.03 units a frame until its x reaches 79, then downward at the same
 * rate. It moves right again only while x is below both startPos and 79.
 */
using UnityEngine;

public class level5_mov_obj : MonoBehaviour {
	
	
	public float endPos;
	public float startPos = -2f;
	public bool IsMoveRight = true;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		//if our position is less than start position then move right
		if (transform.position.x < startPos) 
		{
			if(transform.position.x < 79)
			{
				IsMoveRight = true;
			}

		}
		

		
		//if we reach 79 then stop moving right
		if (transform.position.x >= 79) 
		{
			IsMoveRight = false;
		}
		
		
		if (IsMoveRight)
		{
			transform.Translate(0.03f,0,0);
		
		}
		if(!IsMoveRight)
		{
			// Downward movement has no lower bound.
			transform.Translate(0,-0.03f,0);
		}
	
	}
}
