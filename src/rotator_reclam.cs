/*
 * Turns one-frame request flags, set as statics by other scripts such as evacuation, into ad
 * displays through AdColony and AdmobVNTIS_Interstitial. Start subscribes to the interstitial's
 * open event, sets the AdColony ids, configures AdColony and registers the availability callback,
 * then clears three request flags. Each Update checks five flags in turn, and every set flag is
 * handled once and cleared. The money and crystal requests pay their reward only when AdColony
 * reports a video available.
 */
using UnityEngine;

public class rotator_reclam : MonoBehaviour
{
    public static bool reclam_on_easy;
    public static bool reclam_on_hard;
    public static bool reclam_video_on;
    public static bool reclam_money_on;
    public static bool reclam_briliant_on;
    int random_reclam;
    /// <summary>
    /// Holds the last availability report for this zone, as set by OnAdAvailabilityChange.
    /// </summary>
    public static bool reclam;

	void Start() 
	{		
		AdmobVNTIS_Interstitial adInter = AdmobVNTIS_Interstitial._get();   // take current instance
		// The null check skips the subscription when _get returns no instance.
		if (adInter != null) adInter.OnAdOpened += callThisMethodWhenAdOpened;
		// ConfigureZoneString must run before Configure so that AdColony receives the ids it
		// assigns, which replace any Inspector values.
		ConfigureZoneString();
		AdColony.Configure(appVersion, appId, new string[] { zoneString });
		AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;

		// The flags are static and outlive a scene, so a request left set earlier would otherwise
		// fire on the first frame.
		reclam_on_easy = false;
        reclam_on_hard = false;
        reclam_video_on = false;
    }

	//adcolony
	public string appVersion = "0.12";
	public string appId      = "";
	public string zoneString = "";

	public void ConfigureZoneString()
	{
		appId      = "YOUR_ADCOLONY_APP_ID";
		zoneString = "YOUR_ADCOLONY_ZONE_ID";
	}

	public void OnAdAvailabilityChange(bool available, string zoneIdChanged)
	{
		//Called when new ad play availability information received from the server.
		//available: A boolean value specifying whether an ad play is available or not.
		//zoneIdChanged: The zone ID that the ad play availability is for.
		if(available && zoneString == zoneIdChanged){

			reclam = true;
            
		}else{
			
			reclam = false;
			
		}	
		
	}
	//adcolony
	void Update ()
	{
	
		if (reclam_on_easy)
		{
            // The integer Range excludes 5, so values 0 to 4 occur. A 1 tries an AdColony video if
            // one is available, a 3 shows an interstitial, and 0, 2 and 4 show nothing.
            random_reclam = Random.Range(0, 5);
            Debug.Log(random_reclam);
            if (random_reclam == 1)
            {
                if(AdColony.IsVideoAvailable(zoneString))
                {
                    AdColony.ShowVideoAd(zoneString);
                }
                else
                {

                }
                 
            }
            else
            {
            
            }

            if (random_reclam == 3)
            {
                AdmobVNTIS_Interstitial._showInterstitialImmediately();
            }
            else
            {

            }

            if (random_reclam == 5)
            {
                AdmobVNTIS_Interstitial._showInterstitialImmediately();
            }
            else
            {

            }
            // The flag is cleared whether or not an ad was shown, so one request gets one roll.
            reclam_on_easy = false;
        }


        if (reclam_on_hard)
        {
            // Values run from 0 to 2: a 1 tries a video, a 2 shows an interstitial and a 0 shows
            // nothing.
            random_reclam = Random.Range(0, 3);
            if (random_reclam == 1)
            {
                if(AdColony.IsVideoAvailable(zoneString))
                {
                    AdColony.ShowVideoAd(zoneString);
                }
                else
                {

                }
                
            }
            else
            {

            }

            if (random_reclam == 2)
            {
                AdmobVNTIS_Interstitial._showInterstitialImmediately();
            }
            else
            {

            }

            if (random_reclam == 3)
            {
                AdmobVNTIS_Interstitial._showInterstitialImmediately();
            }
            else
            {

            }
            reclam_on_hard = false;
        }


        // A plain video request, with no reward attached.
        if (reclam_video_on)
        {
            if(AdColony.IsVideoAvailable(zoneString))
            {
                AdColony.ShowVideoAd(zoneString);
            }
            else
            {

            }
            reclam_video_on = false;
        }


        if (reclam_money_on)
        {
            if(AdColony.IsVideoAvailable(zoneString))
            {
                AdColony.ShowVideoAd(zoneString);
                // The reward is added in the same frame the video is started; when no video is
                // available the request is dropped with no reward.
                money.money1 += 300;
            }
            else
            {

            }
            reclam_money_on = false;
        }
        if (reclam_briliant_on)
        {
            if(AdColony.IsVideoAvailable(zoneString))
            {
                AdColony.ShowVideoAd(zoneString);
                money.crystal1 += 1;
            }
            else
            {

            }
            reclam_briliant_on = false;
        }
    }

    void callThisMethodWhenAdOpened()
	{
        
    }
}
