/*
 * Drives one touch-screen GUITexture button, whose action is chosen by the GUITexture's name.
 * Update tracks each touch: a press that starts on the button highlights it and records its name.
 * A release over the same button stores that name in btn_type, plays the click sound and runs
 * ButtonClic_Action. That method loads levels, drops a bomb from the helicopter, shows
 * interstitial ads or toggles sound. The sound choice is kept in PlayerPrefs under "sound" and
 * applied again in Start.
 */
using UnityEngine;

public class buttonScript : MonoBehaviour {
	
	private string btn_type;
    /// <summary>
    /// Name recorded when a touch began on this button; a release only counts if it matches.
    /// </summary>
    private string btn_typeBegin;
   
	public Texture2D normalBtnImage;
    public Texture2D SelecterBtnImage;
	public GameObject HeloCopter;
	
private Texture2D temp; 	
public AudioSource audioSource;
	
private AdmobVNTIS_Interstitial interstitial;
	void  Start () {
	
	audioSource = gameObject.AddComponent<AudioSource>();
	audioSource.clip = Resources.Load("click") as AudioClip;
	interstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	// When sound was saved as off, the sound button swaps its two images so the normal one shows
	// the off state, and global audio is paused to match.
	if(PlayerPrefs.GetString("sound") == "false" && guiTexture.name == "sound_btn")
	{
		temp = normalBtnImage;
        normalBtnImage = SelecterBtnImage; 
        SelecterBtnImage = temp;
		guiTexture.texture = normalBtnImage ;
		
		AudioListener.pause = true;
	
		
		}
	
	}
	// Update is called once per frame 
	void  Update () 
	{

		    if (Input.touchCount>0)
		 		
			{
				foreach (Touch touch in Input.touches)
				{			
			
                     	
					if(touch.phase == TouchPhase.Began)
					{
						   if (guiTexture.HitTest (touch.position)   )
					 	 {
					 
		                     guiTexture.texture = SelecterBtnImage ;
							 btn_typeBegin = guiTexture.name   ;
						}
					}
				    else if(touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
					{
                   
		                				     
                                if ( guiTexture.HitTest (touch.position))
                                    {
										
                                       guiTexture.texture = SelecterBtnImage ;
                                    }
                                    else
                                    {
				                		  guiTexture.texture = normalBtnImage ;
                                    }
					}									   	
					 else if(touch.phase == TouchPhase.Ended )
						{
					   						
						   
								   // Matching btn_typeBegin stops a touch that began elsewhere and
								   // slid onto the button from triggering it.
								   if((guiTexture.HitTest (touch.position)) && btn_typeBegin == guiTexture.name  )
								 
				                    {
										btn_type = guiTexture.name ;
		                                StartCoroutine("ButtonClic_Action");
					                	guiTexture.texture = normalBtnImage ;
										audioSource.Play();
			        } 
					}
				else
				{
				// Canceled touches clear both names, so a later release cannot fire the action.
				btn_typeBegin = string.Empty;
				btn_type = string.Empty ;
				}
			 }                               
		    }
		    		 
		 else
		 {
		   // With no touches the normal image is restored.
		   guiTexture.texture = normalBtnImage ;
		 }   
		 
		if(Input.GetKeyDown(KeyCode.Escape)){
		
		
		// Escape returns to level 0 only from level 10; elsewhere it does nothing.
		if(Application.loadedLevel == 10) 
		{
		Application.LoadLevel(0);
		}
		
		
		}
		
		
		}
	
	void ButtonClic_Action()
	{
 		               
		  
				  if(btn_type == "Start_button")
				  {
		        Application.LoadLevel("level_selection");
				  }
					 else 	if(btn_type == "level_btn1")
			{
				
				Application.LoadLevel(1);
				
				}
				
				else  if(btn_type == "level_btn2")
				{
				
Application.LoadLevel(2);				
				
				}
				else  if(btn_type == "level_btn3")
				{
				
// Levels 3, 4 and 7 also show an interstitial ad as they load.
Application.LoadLevel(3);
interstitial.showInterstitial();				
				
				}
					
				else  if(btn_type == "level_btn4")
				{
				
Application.LoadLevel(4);
interstitial.showInterstitial();
				
				}
				else  if(btn_type == "level_btn5")
				{
				
Application.LoadLevel(5);				
				
				}
				else  if(btn_type == "level_btn6")
				{
				
Application.LoadLevel(6);				
				
				}
				else  if(btn_type == "level_btn7")
				{
				
Application.LoadLevel(7);
interstitial.showInterstitial();
				
				}
				else  if(btn_type == "level_btn8")
				{
				
Application.LoadLevel(8);				
				
				}
				else  if(btn_type == "level_btn9")
				{
				
Application.LoadLevel(9);				
				
				}
				
				
				
			
				  // This starts a separate if chain, but btn_type holds one name, so at most one
				  // branch runs across both chains.
				  if(btn_type == "bombButton")
				{
			
			GameObject clone = Instantiate(Resources.Load("bomb")) as GameObject ;
				clone.transform.position = HeloCopter.transform.position;
			// The bomb moves at twice the helicopter's horizontal speed and falls at 20; a
			// helicopter moving at 3 gives (6, -20).
			clone.rigidbody2D.velocity = new Vector2(HeloCopter.rigidbody2D.velocity.x * 2, -20) ;
				clone = null;
		}
		
			
		
		  else  if(btn_type == "sucess_ok_btn")
				  {
					
					int LevelNo = Application.loadedLevel;
                    // Levels up to 8 advance to the next one, so 8 goes to 9; from 9 up it returns
                    // to level 0. Time.timeScale is set back to 1 before either load.
                    if (LevelNo <= 8)
                    {
                        LevelNo++;
                        Time.timeScale = 1.0f;
                        Application.LoadLevel(LevelNo);
                    }
                    else
                    {
                        Time.timeScale = 1.0f;
                        Application.LoadLevel(0);
                    }
				  }
		  
		  
		   else  if(btn_type == "dead_retry_btn")
			{
			int LevelNo = Application.loadedLevel;
			Time.timeScale = 1.0f;
			// Reloads the current level index at normal time scale.
			Application.LoadLevel(LevelNo);
		  }
		 
		  
		  
		  
		  else  if(btn_type == "quit_btn")
			{
			Application.LoadLevel(10) ;
			Time.timeScale = 1.0f;
			interstitial.showInterstitial();
	      }
		  else  if(btn_type == "exit_btn")
			{
			
			Application.Quit() ;
			
	      }
		  
		 
		   else if(btn_type == "sound_btn")
		 {

		 // Swapping makes the normal image show the new state, the same swap Start does at launch
		 // when sound is off.
		 temp = normalBtnImage;
         normalBtnImage = SelecterBtnImage; 
         SelecterBtnImage = temp;
		 guiTexture.texture = normalBtnImage ;
		 // An unset preference reads as empty and is treated as on, so the first press turns sound
		 // off.
		 if(PlayerPrefs.GetString("sound") == "true" || PlayerPrefs.GetString("sound") == string.Empty)
		 {
		 PlayerPrefs.SetString("sound","false");
		 AudioListener.pause = true;
		 }
		 else if(PlayerPrefs.GetString("sound") == "false")
		 {
		 PlayerPrefs.SetString("sound","true");
		 AudioListener.pause = false;
		 }
           
		 }  
			
	
}
}
