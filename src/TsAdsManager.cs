using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;

/// <summary>
/// Ad settings are copied from the inspector into statics on the first Start only, so later
/// instances in other scenes never re-create the banner or interstitial.
/// </summary>
public  class TsAdsManager : MonoBehaviour {

	[Header("Google Ad Id's")]
	public string PSBannerID = string.Empty;
	[Space(8)]
	public string PSInterstitialID = string.Empty;
	[Space(8)]
	public string PSUnityID = string.Empty;


	[Space(20)]
	public string GooglePackage = string.Empty;

	[Space(20)]
	public AMPosition BannerPosition;
	[Space(20)]
	public AccountName GameAccount;


	[Header("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID = string.Empty;
	[Space(8)]
	public string APInterstitialID = string.Empty;
	[Space(8)]
	public string APUnityID = string.Empty;

	[Space(8)]
	public string AppleURL = string.Empty;

    public bool IOSBannerTest;
 
	private static string AMInterstitialLoc;
	private static string AndroidUnityIDLoc;
	private static string IOSUnityIDLoc;
	private static string AppleUrlLoc;
	private static string BannerPosLoc;
	private static string GooglePackageLoc;
	private static string AccountNameLoc;
    private static bool BannerTestLoc;
    public static bool FirstTimeFlag = false;
    public static BannerView banner;
	public static InterstitialAd interstitial;


	// Use this for initialization
	void Start () {
        // FirstTimeFlag is static and never reset, so a second TsAdsManager leaves the Apple
        // fields and its own inspector values unused.
        if (FirstTimeFlag == false)
        {
            FirstTimeFlag = true;
            BannerPosLoc = BannerPosition.ToString();
            AccountNameLoc = GameAccount.ToString();

            AMBannerLoc = PSBannerID;
            AMInterstitialLoc = PSInterstitialID;
            AndroidUnityIDLoc = PSUnityID;
            GooglePackageLoc = GooglePackage;
            InitializeAdmobBanner();
            InitializeAdmobInterstitial();
            InitializeUnityAds();
            InitializeChartboost();
        }
	}

  
    /// <summary>
    /// Must be set in Start before InitializeAdmobBanner runs, or the banner is built with a null
    /// id.
    /// </summary>
    private static string AMBannerLoc = null;
    private static void InitializeAdmobBanner()
	{
        // Any position other than "Top" falls through to a bottom banner.
        if (BannerPosLoc.Equals("Top"))
        {
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
        }
        else
        {
            banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
        }
		
		// Create an empty ad request.
		AdRequest request = createAdRequest();


		banner.LoadAd(request);
        banner.Show();
	}

    /// <summary>
    /// An InterstitialAd is loaded here; it shows once, so ShowAdmobInterstitial loads the next
    /// one after each show.
    /// </summary>
    public static void InitializeAdmobInterstitial()
	{
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd (AMInterstitialLoc);
		
		// Create an empty ad request.
		AdRequest request = createAdRequest();
		// Load the interstitial with the request.
		interstitial.LoadAd (request);
	}


    public static void ShowAdmobInterstitial(){

		// Show the interstitial.
		interstitial.Show ();
		InitializeAdmobInterstitial ();
	}
	
	// Create an ad request tagged for child-directed treatment.
	private static AdRequest createAdRequest()
	{
		// Every request, banner and interstitial alike, is tagged child-directed because the game
		// targets children.
		return new AdRequest.Builder()
			.TagForChildDirectedTreatment(true)
				.Build();
	}
	
	
	//Show Admob Ad Method
	public static void VisibleAdmob()
    {
		banner.Show();
	}
	
	//Hide Admob Ad Method
	public static void HideAdmob()
    {
		banner.Hide();
	}
	
	//Method for Initializing Unity Ad
	public void InitializeUnityAds() {
		
		// Only the Android id is ever used here; APUnityID is never read.
		if (Advertisement.isSupported){
			Advertisement.Initialize(AndroidUnityIDLoc);
		}
	}

	//Show Unity Interstitial Ad Method
	public static void ShowUnityAd()
    {
		// When no Unity video is ready, the AdMob interstitial is shown in its place.
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
            ShowAdmobInterstitial();
		}
	}
	
	//Cache Chartboost Interstitial Ad Method
	private void InitializeChartboost()
    {
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	public static void ShowChartboost()
    {
		Chartboost.showInterstitial(CBLocation.Default);
	}
	
	//Method for Rate the App
	public static void RateUs ()
	{
		
		// Store links are suppressed while the exit dialog is open.
		if (GameManager.Instance.b_ExitDialogEnable == false) {
			Application.OpenURL ("market://details?id=" + GooglePackageLoc);
		}
	}
	
	//Method for Load More Game, It will Redirect to the publisher's page in the Google Play Store.
	public static void LoadMoreFun ()
	{

		if (GameManager.Instance.b_ExitDialogEnable == false) {
			
			// Unknown account names open nothing; each name maps to a fixed store search query.
			if (AccountNameLoc.Equals ("JalvaNex")) {
				Application.OpenURL("market://search?q=pub:JalvaNex");
			} else if (AccountNameLoc.Equals ("GarleTec")) {
				Application.OpenURL ("market://search?q=pub:Dorralor Studio");
			} else if (AccountNameLoc.Equals ("BrameFen")) {
				Application.OpenURL ("market://search?q=pub:BrameFen");
			} else if (AccountNameLoc.Equals ("TalriZa")) {
				Application.OpenURL ("market://search?q=pub:TalriZa");
			} else if (AccountNameLoc.Equals ("BrataLio")) {
				Application.OpenURL ("market://search?q=pub:Top 3D Gamers");
			} else if (AccountNameLoc.Equals ("SelvaLin")) {
				Application.OpenURL ("market://search?q=pub:SelvaLin");
			} else if (AccountNameLoc.Equals ("RenbeBex")) {
				Application.OpenURL ("market://search?q=pub:RenbeBex");
			}
		}
		
	}



	


}
