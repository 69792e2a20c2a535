/*
 * Runs the main menu. Awake preloads banner, interstitial and rewarded video ads, and Start
 * configures the ad SDK only while MelrovikAds reports it is not initialized, then shows the
 * banner and an interstitial. Update turns clicks on named colliders into scene loads, store
 * links, the exit dialog or quitting. The network callbacks at the end hand the fetched data, or
 * null on failure, to MelrovikAds.init.
 */
using GssAdSdk;
using UnityEngine;
using UnityEngine.UI;

public class mainmenu : GSSNetworkHandlerDelegate
{

	AndroidJavaClass exitClass; // a java class that can stored inside the variable
	AndroidJavaObject exitClassObject; // obj is for calling

	Ray ray;
	RaycastHit hit;
	public AudioClip bsound;
	public static bool isBackToMainMenu = false;
	public GameObject Image, dialogexit;
	public GameObject fb, exit, play, moreapps;
	public GameObject icon1, icon2;
	void Awake(){
		MoPubAds.initBanner(MoPubAds._bannerAdUnitId,MoPubAdPosition.MoPubAdPosition_Top);
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
		MoPubAds.loadAd (MoPubAds._interstitialOnExit);
		MoPubAds.loadAd (MoPubAds._interstitialOnSelectionId);
		MoPubAds.initializeRewardVideo (MoPubAds._interstitialOnVideo);
		MoPubAds.requestRewardVideo (MoPubAds._interstitialOnVideo);
	}
	void Start()
	{
        bool isAppVersion = false;
        if (MelrovikAds.melrovikAdsSdk_initialized == false)
        {
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			// The handler answers through NetworkCallSuccess or NetworkCallFailure, which pass the
			// data or null to MelrovikAds.init.
			NetworkHandler networkHandler = new NetworkHandler(this);
            MelrovikAds.setConfig(isAppVersion, "com.solsario.bigairplane.flightpilot", "Big Airplane Flight Pilot Sim", "1", networkHandler, MelrovikAds.ScreenOrientation_Landscape);
        }
		MoPubAds.showBanner ();
		MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);
	}

	void Update()
	{
        // Escape on Android shows the exit interstitial without opening the in-menu exit dialog.
        if (Input.GetKeyDown(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
        {
			MoPubAds.showAd(MoPubAds._interstitialOnExit);
        }
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Each click plays the button sound and is then checked against every name below in turn,
		// and fly plays the sound a second time.
		if (Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0))
		{
			{
				GetComponent<AudioSource>().PlayOneShot(bsound);
				Debug.Log(hit.collider.name);
				if (hit.collider.name == "fly") 
				{
					GetComponent<AudioSource>().PlayOneShot(bsound);
					isBackToMainMenu = true;
					// Loads the scene after this one and sets the static isBackToMainMenu flag,
					// which stays true across the load.
					Application.LoadLevel(Application.loadedLevel+1);
				}
				
				if (hit.collider.name == "moreapps")
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=TheSolsario!&hl=en");
				}
				if (hit.collider.name == "feedback")
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.solsario.bigairplane.flightpilot");
				}
				// Exit swaps the menu buttons for the confirm dialog and the alternate icon, and
				// no reverses this.
				if (hit.collider.name == "exit")
				{
					MoPubAds.showAd (MoPubAds._interstitialOnExit);
					dialogexit.SetActive(true);
					fb.SetActive(false);
					exit.SetActive(false);
					play.SetActive(false);
					moreapps.SetActive(false);
					icon2.SetActive(true);
					icon1.SetActive(false);
				}
				if (hit.collider.name == "yes")
				{
					Application.Quit();
				}
				if (hit.collider.name == "no")
				{
					icon1.SetActive(true);
					icon2.SetActive(false);
					Debug.Log("quit");
					dialogexit.SetActive(false);
					fb.SetActive(true);
					exit.SetActive(true);
					play.SetActive(true);
					moreapps.SetActive(true);
				}
				if (hit.collider.name == "icon")
				{
					// Concatenating with an empty string turns a null miniicon_url into an empty
					// string rather than passing null.
					Application.OpenURL ("" + MiniADdIcon_script.miniicon_url);
				}
				// These three names load the fixed build indices 1, 2 and 3.
				if (hit.collider.name == "planeSelection")
				{
					Application.LoadLevel(1);
				}
				if (hit.collider.name == "moodSelection")
				{
					Application.LoadLevel(2);
				}
				if (hit.collider.name == "airportSelection")
				{
					Application.LoadLevel(3);
				}
				if (hit.collider.name == "yes")
				{
					Application.Quit();
				}
				if (hit.collider.name == "no")
				{
					Image.SetActive(false);
				}

			}
		}
	}

	/// <summary>
	/// Failure still initializes the SDK, passing null in place of fetched data.
	/// </summary>
	public override void NetworkCallFailure (string errorMsg)
	{

		MelrovikAds.init (null);
	}

	public override void NetworkCallSuccess (string data)
	{
        MelrovikAds.init (data);
	}

}
