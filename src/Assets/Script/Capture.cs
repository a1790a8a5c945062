/*
 * Drives the capture screen: it hides the panel1 UI, calls CaptureAndSaveToAlbum on the scene's
 * CaptureAndSave component after a short delay, then restores the UI. It also manages a top banner
 * ad and an interstitial ad through the Google Mobile Ads plugin. Start finds the CaptureAndSave
 * component and initializes the ads SDK, so it must run before OnCapture or any ad request. The
 * baner flag links the two halves: DelengBanner requests a banner at most once until a capture
 * finishes and clears the flag. Interstitials are requested and shown in reqInters, and the loaded
 * event shows the ad if it was not ready at first.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Capture : MonoBehaviour
{
    /// <summary>
    /// Current banner view; RequestBanner replaces it and DestroyBanner takes it down.
    /// </summary>
    private BannerView bannerView;
    private InterstitialAd interstitial;


    public GameObject panel1;

    /// <summary>
    /// Set once in Start from whatever CaptureAndSave object the scene holds at that moment.
    /// </summary>
    private CaptureAndSave snapShot;

    public GameObject exitDua;
    public GameObject exitSatu;
    private string path;
    public int Width = 1024;

    /// <summary>
    /// True once a banner has been requested since the last capture; it keeps DelengBanner from
    /// stacking requests.
    /// </summary>
    private bool baner;
    private bool exitdua_;
    public bool saveAsJPEG = true;

 
    // Use this for initialization
    void Start()
    {

        path = "..//DCIM/Camera";
         // FindObjectOfType returns the first active CaptureAndSave it finds, or null if there is
         // none.
         snapShot = FindObjectOfType<CaptureAndSave>();
        Debug.Log(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));

        string appId = "YOUR_ADMOB_APP_ID";

        MobileAds.SetiOSAppPauseOnBackground(true);
        // The SDK is initialized here, before any UI handler that requests a banner or
        // interstitial can run.
        MobileAds.Initialize(appId);

    }

    //Register Events to listen on
    void OnEnable()
    {
        // The listener events are static, so subscribing here and removing in OnDisable keeps a
        // disabled or destroyed Capture from still receiving callbacks.
        CaptureAndSaveEventListener.onError += OnError;
        CaptureAndSaveEventListener.onSuccess += OnSuccess;
    }

    //Deregister Events
    void OnDisable()
    {
        CaptureAndSaveEventListener.onError -= OnError;
        CaptureAndSaveEventListener.onSuccess -= OnSuccess;
    }

    //Error Callback
    void OnError(string error)
    {
        Debug.Log("Error : " + error);
    }

    //Success Callback
    void OnSuccess(string msg)
    {
        Debug.Log("Success : " + msg);
    }

  
    public void OnCapture()
    {
        // The panel is hidden and the banner torn down before the coroutine's first wait ends, so
        // neither is on screen when the capture call runs 0.2 seconds later.
        panel1.SetActive(false);
          StartCoroutine(CaptureDown());
        DestroyBanner();
    }

    public void DelengBanner()
    {
        // Guarded by baner so repeated calls make one request; CaptureDown clears the flag, so the
        // next call after a capture requests a fresh banner.
        if (baner == false)
        {
            RequestBanner();
            baner = true;
        }
    }

    IEnumerator CaptureDown()
    {
        // The delay lets at least one frame render without panel1 before the capture call; the
        // second wait keeps the UI hidden 0.4 seconds more before panel1 returns.
        yield return new WaitForSeconds(.2F);
         snapShot.CaptureAndSaveToAlbum();
        yield return new WaitForSeconds(.4F);
        panel1.SetActive(true);
        baner = false;
    }

    public void OnExit()
    {
        Application.Quit();
    }

    public void reqInters()
    {
        RequestInterstitial();
        // ShowInterstitial runs right after LoadAd starts; if the ad is not loaded yet it only
        // logs, and HandleInterstitialLoaded shows it once loading completes.
        ShowInterstitial();
    }

    private AdRequest CreateAdRequest()
    {
        // Every banner and interstitial request is built here, with the same keyword, targeting
        // fields and extra.
        return new AdRequest.Builder()
                .AddKeyword("game")
                .SetGender(Gender.Male)
                .SetBirthday(new DateTime(1985, 1, 1))
                .TagForChildDirectedTreatment(false)
                .AddExtra("color_bg", "9B30FF")
                .Build();
    }
    private void DestroyBanner()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
    }

    private void DestroyInters()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
    }

    private void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        // Clean up banner ad before creating a new one.
        if (bannerView != null)
        {
            // Destroying the old view first keeps a single banner on screen when DelengBanner
            // requests again after a capture.
            bannerView.Destroy();
        }
        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);


        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd(CreateAdRequest());

        Debug.Log("banershow");
    }

    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Clean up interstitial before using it
        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // Each call builds a new InterstitialAd and subscribes fresh handlers, so the object shown
        // is always the latest request.
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleInterstitialOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad
        interstitial.LoadAd(CreateAdRequest());
        Debug.Log("sukses bos");
    }
    private void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            Debug.Log("sukses bos");
        }
        else
        {
            print("Interstitial is not ready yet");
        }
    }
    #region Banner callback handlers
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion
    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
        // Showing from the load event covers the case where reqInters checked before loading
        // finished.
        ShowInterstitial();
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion
}
