/*
 * Test buttons for the banner and interstitial ads. In Start, each class finds a scene object by
 * name, fetches its ad component and keeps it; OnMouseDown then forwards one call to it. The named
 * object must therefore exist before Start runs, and the button needs a collider so that
 * OnMouseDown fires. The margin-then-align button calls setMargins before setRules.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	AdmobVNTIS admobObject;

	void Start () {
		admobObject = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown(){

		admobObject.hideBanner ();
	}
}

public class clickToShowBanner : MonoBehaviour {

	AdmobVNTIS admobObject;
	
	void Start () {
		admobObject = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown(){

		admobObject.showBanner ();
		// Writes 30% of the screen width and of the screen height to this object's text, separated
		// by a space.
		guiText.text = (0.3*(Screen.width)).ToString()+" "+(0.3*(Screen.height)).ToString();
	}
}


public class clickToShowMargin : MonoBehaviour {
	
	AdmobVNTIS admobObject;
	
	void Start () {
		admobObject = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown(){
		
		admobObject.setMargins (0.3f, 0.3f);
	}

}


public class clickToShowMarginAndThenAlign : MonoBehaviour {
	
	AdmobVNTIS admobObject;
	
	void Start () {
		admobObject = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown(){
		
		admobObject.setMargins (0.1f,0.0f);
		// The second argument to setRules is the number of rules passed, one here, matching the
		// array length.
		AdmobVNTIS.Rules[] rules = {AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM};
		admobObject.setRules (rules, 1);
	}
	
}


public class clickToShowRules : MonoBehaviour {
	
	AdmobVNTIS admobObject;
	
	void Start () {
		admobObject = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown(){
		
		AdmobVNTIS.Rules[] rules = {AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL};
		// Two rules are passed, so the count is 2.
		admobObject.setRules(rules,2);
	}
	
}


public class clicktoloadinterstitial : MonoBehaviour {
	
	AdmobVNTIS_Interstitial interstitialObject;
	
	
	
	void Start () {
		interstitialObject = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}
	
	void OnMouseDown(){
		interstitialObject.showInterstitialImmediately();
	}
}	
