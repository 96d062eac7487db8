/*
 * Slides an object right at 0.03 units a frame until it passes endPos, then left at 0.1 units a
 * frame until it passes startPos, so the return trip is more than three times faster.
 */
using UnityEngine;

public class level3_moving_obj : MonoBehaviour {
	

	public float endPos;
	public float startPos = -2f;
	/// <summary>
	/// This is static, so every instance shares and flips the same direction.
	/// </summary>
	public static bool IsMoveRight = true;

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
			IsMoveRight = true;
		}

		//is our posiition is greater than end position then move left
		if (transform.position.x > endPos) 
		{
			IsMoveRight = false;
		}



		//if is move right is true then move right
		if (IsMoveRight)
		{
			transform.Translate (0.03f, 0.0f, 0.0f); 
		}
		//if move right is false then move left
		else if(!IsMoveRight)
		{
			transform.Translate(-0.1f,0.0f,0.0f);
		}
      
	}
}
