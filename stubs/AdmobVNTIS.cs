/*
 * Stand-in for the AdmobVNTIS ad plugin, not the plugin itself: it shows no ads and prints what it
 * was asked.
 */
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour {

	public enum Rules { ALIGN_PARENT_LEFT, ALIGN_PARENT_BOTTOM, CENTER_VERTICAL }

	public void showBanner () { Debug.Log("banner shown"); }

	public void hideBanner () { Debug.Log("banner hidden"); }

	public void setMargins (float x, float y) { Debug.Log("banner margins " + x + " " + y); }

	// Only the first count rules are used.
	public void setRules (Rules[] rules, int count) { Debug.Log("banner rules " + string.Join(" ", rules.Take(count))); }
}

public class AdmobVNTIS_Interstitial : MonoBehaviour {

	public void showInterstitial () { Debug.Log("interstitial shown"); }

	public void showInterstitialImmediately () { Debug.Log("interstitial shown"); }
}
