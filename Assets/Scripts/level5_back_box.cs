/*
 * Pushes an object rightward every frame, slowly for the first 550 frames and faster after that.
 * It only ever sets the shared static direction to right, so it never turns back.
 */
using UnityEngine;

public class level5_back_box : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		time = Time.time + interval;
	}
	public float endPos;
	public float startPos = -2f;
	public static bool IsMoveRight = true;
	
	int count;
	float interval = 2f;
	float time ;

	// Update is called once per frame
	void Update () 
	{



		//if our position is less than start position then move right
		if (transform.position.x < startPos) 
		{
			IsMoveRight = true;
		}
		
		
			if(IsMoveRight)
			{
			// At 0.01 a frame, the first 550 frames cover 5.5 units before the speed rises to
			// 0.035.
			if(count < 550)
			{
				transform.Translate(0.01f,0,0);
				Debug.Log("Before 50");
			}
			else if(count >= 550)
			{
				transform.Translate(0.035f,0,0);
				Debug.Log("After 50");
			}
				count++;
			}
			
			
			}


}
