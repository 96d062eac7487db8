/*
 * Once no object named tank1 remains, spawns the success dialog, freezes time, stops the engine
 * loop and removes itself, so this happens once.
 */
using UnityEngine;

public class level9_success : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (GameObject.Find ("tank1") == null) 
		{
			Instantiate(Resources.Load("success_dialog"));
			Time.timeScale = 0;
			ExitGame.Heli_Sound.Stop();
			Destroy(this);
		}
	}
}
