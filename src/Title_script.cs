/*
 * Shows a bottom banner ad on the title screen and waits until the ad has loaded, or eight seconds
 * have passed, before showing asdf and accepting a tap. The first finished tap hides the banner,
 * plays a sound, queues the black-screen fade and disables this component.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class Title_script : MonoBehaviour {
	private bool is_AD_loaded;
	
	public static BannerView bannerView;

	public GameObject asdf;

	public GameObject Black_screen;

	void Awake () {
		asdf.SetActive(false);
		is_AD_loaded = false;
		
		bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
		
		// is_AD_loaded is set either by this AdLoaded handler or by For_not_online.
		bannerView.AdLoaded += HandleAdLoaded;
	}

	// Use this for initialization
	void Start () {
		Black_screen.animation.PlayQueued("Title_Black_screen_ani_A");
		// After 8 seconds the coroutine sets the same flag the ad event sets, so a device that
		// gets no ad still reaches the tap prompt.
		StartCoroutine("For_not_online");
	}
	
	// Update is called once per frame
	void Update () {
		
		if (is_AD_loaded) {
			asdf.SetActive(true);
		}
		
		if (Input.touchCount > 0 && is_AD_loaded) {
			// Only the first touch is checked, and only when it ends.
			if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				bannerView.Hide ();
				asdf.SetActive(false);

				audio.Play();

				Black_screen.animation.PlayQueued("Title_Black_screen_ani_B");

				// The title is done: the prompt stays hidden and later taps change nothing.
				enabled = false;
			}
		}

	}

	public void HandleAdLoaded (object sender, System.EventArgs args) {
		is_AD_loaded = true;
	}

	IEnumerator For_not_online () {
		yield return new WaitForSeconds(8.0f);
		is_AD_loaded = true;
	}
}
