/*
 * Drives the main menu and the ads manager through the test engine. Each test resets the shared
 * statics with Play.Begin, builds the objects the scripts look up, then runs frames, waits or
 * clicks and checks the positions, flags and counters that the stubbed engine and ad networks
 * record. Play.Ads starts a manager whose banner and interstitial live in TsAdsManager statics, so
 * later calls such as ShowUnityAd or LoadMoreFun act on that shared state. Tests that call Begin a
 * second time check another setup starting from that reset state.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuAndAdsTests
{
    /// <summary>
    /// Builds the menu's objects at their starting positions: a "click" object whose AudioSource is
    /// checked on a press, the character and title that are later moved into place, and two buttons
    /// that send "gonext" and "rateus" to the menu script.
    /// </summary>
    static mainmenu Menu()
    {
        Play.Objs("click");
        mainmenu menu = Play.Script<mainmenu>("mainmenu");
        menu.ch = Play.Obj("ch", -9f, -0.64f);
        menu.title = Play.Obj("title", 2.55f, 6f);
        menu.play = Play.Button("play", menu, "gonext", 0.46f, -6f);
        menu.rate = Play.Button("rate", menu, "rateus", -0.8f, -6f);
        return menu;
    }

    [Fact]
    public void MenuBringsItsButtonsInThroughTheChainAndPlayAsksForStageOne()
    {
        Play.Begin();
        mainmenu menu = Menu();
        // One frame runs the menu's start, after which the test expects windowed, landscape-left
        // mode, the reverse of the fullscreen, unknown-orientation state that Begin leaves.
        Engine.RunFrame();
        Assert.False(Screen.fullScreen);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);

        // After 1.6 seconds the character has reached x -2.65 while play is still at y -6, so the
        // buttons move only after the earlier pieces; 4 more seconds bring title, play and rate to
        // their final places.
        Play.Wait(1.6f);
        Assert.Equal(new Vector3(-2.65f, -0.64f, 0f), menu.ch.transform.position);
        Assert.Equal(-6f, menu.play.transform.position.y);
        Play.Wait(4f);
        Assert.Equal(new Vector3(2.55f, 0.44f, 0f), menu.title.transform.position);
        Assert.Equal(new Vector3(0.46f, -1.55f, 0f), menu.play.transform.position);
        Assert.Equal(new Vector3(-0.8f, -2.44f, 0f), menu.rate.transform.position);

        GameObject click = GameObject.Find("click");
        // A click sends OnMouseDown then OnMouseUp; play's "gonext" message must start the click
        // sound and load level 1.
        Play.Click(menu.play);
        Assert.True(click.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void BackOnTheMenuQuits()
    {
        Play.Begin();
        Menu();
        Engine.RunFrame();
        Assert.False(Application.quitRequested);
        // Escape is added to this frame's released keys, and the quit request is expected only
        // after the next frame's update reads it.
        Input.keysUp.Add(KeyCode.Escape);
        Engine.RunFrame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void FirstAdsManagerSetsUpEveryNetworkAndASecondChangesNothing()
    {
        Play.Begin();
        // The single frame inside Play.Ads runs the manager's start, which must set up the top
        // smart banner, both child-directed requests, Unity Ads under the given id and a cached
        // Chartboost ad at the default location.
        Play.Ads("unity-id");
        BannerView banner = TsAdsManager.banner;
        Assert.Equal("banner-id", banner.AdUnitId);
        Assert.Same(AdSize.SmartBanner, banner.Size);
        Assert.Equal(AdPosition.Top, banner.Position);
        Assert.True(banner.Request.ChildDirected);
        Assert.True(banner.Visible);
        Assert.Equal("interstitial-id", TsAdsManager.interstitial.AdUnitId);
        Assert.True(TsAdsManager.interstitial.Request.ChildDirected);
        Assert.Equal("unity-id", Advertisement.gameId);
        Assert.Contains(CBLocation.Default, Chartboost.cached);

        InterstitialAd interstitial = TsAdsManager.interstitial;
        // Begin clears TsAdsManager.FirstTimeFlag only once, so after a scene load a second
        // manager with another banner id and bottom position must leave the same banner and
        // interstitial objects in the statics.
        Application.LoadLevel(1);
        TsAdsManager second = new GameObject("ads").AddComponent<TsAdsManager>();
        second.PSBannerID = "other";
        second.BannerPosition = AMPosition.Bottom;
        Engine.RunFrame();
        Assert.Same(banner, TsAdsManager.banner);
        Assert.Same(interstitial, TsAdsManager.interstitial);
    }

    [Fact]
    public void BannerGoesToTheBottomForAnyOtherPositionAndUnityAdsOnlyWhereSupported()
    {
        Play.Begin();
        // With isSupported false, Unity Ads stays uninitialised even though an id is given, and
        // Bottom maps to the bottom banner position.
        Advertisement.isSupported = false;
        Play.Ads("unity-id", AMPosition.Bottom);
        Assert.Equal(AdPosition.Bottom, TsAdsManager.banner.Position);
        Assert.Null(Advertisement.gameId);
    }

    [Fact]
    public void BannerIsHiddenAndShownAgain()
    {
        Play.Begin();
        Play.Ads();
        TsAdsManager.HideAdmob();
        Assert.False(TsAdsManager.banner.Visible);
        TsAdsManager.VisibleAdmob();
        Assert.True(TsAdsManager.banner.Visible);
    }

    [Fact]
    public void InterstitialsShowAndUnityFallsBackToAdmobWhenNoneIsReady()
    {
        Play.Begin();
        Play.Ads();
        InterstitialAd first = TsAdsManager.interstitial;
        // Showing the AdMob interstitial shows the first ad once and stores a fresh one;
        // ShowUnityAd with an empty Unity id then shows no Unity ad and shows that fresh
        // interstitial instead.
        TsAdsManager.ShowAdmobInterstitial();
        InterstitialAd second = TsAdsManager.interstitial;
        TsAdsManager.ShowUnityAd();
        Assert.Equal(0, Advertisement.shown);
        Assert.Equal(1, first.Shown);
        Assert.NotSame(first, second);
        Assert.Equal(1, second.Shown);
        TsAdsManager.ShowChartboost();
        Assert.Equal(1, Chartboost.shown);

        // A second reset, this time with a Unity id: ShowUnityAd now counts one Unity ad and
        // leaves the new AdMob interstitial unshown.
        Play.Begin();
        Play.Ads("unity-id");
        TsAdsManager.ShowUnityAd();
        Assert.Equal(1, Advertisement.shown);
        Assert.Equal(0, TsAdsManager.interstitial.Shown);
    }

    [Fact]
    public void RateButtonOpensTheStorePageButNotWhileTheExitDialogIsOpen()
    {
        Play.Begin();
        Play.Ads();
        mainmenu menu = Menu();
        // While the exit dialog flag is set, the rate click opens nothing; once it is cleared, the
        // click opens the market details page built from GooglePackage and plays the click sound.
        GameManager.Instance.b_ExitDialogEnable = true;
        Play.Click(menu.rate);
        Assert.Null(Application.openedURL);
        GameManager.Instance.b_ExitDialogEnable = false;
        Play.Click(menu.rate);
        Assert.Equal("market://details?id=com.example.clean", Application.openedURL);
        Assert.True(Play.Playing("click"));
    }

    [Fact]
    public void MoreGamesOpensThePublisherOfTheAccountButNotWhileTheExitDialogIsOpen()
    {
        Play.Begin();
        Play.Ads();
        // LoadMoreFun follows the same exit-dialog rule; the publisher in the search URL depends
        // on GameAccount, which is GarleTec by default in Play.Ads and BrataLio in the second run.
        GameManager.Instance.b_ExitDialogEnable = true;
        TsAdsManager.LoadMoreFun();
        Assert.Null(Application.openedURL);
        GameManager.Instance.b_ExitDialogEnable = false;
        TsAdsManager.LoadMoreFun();
        Assert.Equal("market://search?q=pub:Dorralor Studio", Application.openedURL);

        Play.Begin();
        Play.Ads(account: AccountName.BrataLio);
        TsAdsManager.LoadMoreFun();
        Assert.Equal("market://search?q=pub:Top 3D Gamers", Application.openedURL);
    }
}
