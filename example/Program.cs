// The engine's part for scene 0, the main menu: the objects that the scene holds, the ads manager
// and the menu, the frames of the intro, then a click on rate and one on play.
using System;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Runs the main menu scene headlessly: it builds the ads manager and the menu, steps frames until
/// the intro has brought the buttons to rest, clicks rate and then play, and prints what the ad
/// plug-ins and Application recorded.
/// </summary>
static class Program
{
    /// <summary>
    /// Makes a named object at (x, y) with a tk2dButton, which sends message to target when its own
    /// object is clicked; both menu buttons point at the menu object.
    /// </summary>
    static GameObject Button(string name, float x, float y, GameObject target, string message)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0f);
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        return go;
    }

    /// <summary>
    /// tk2dButton reacts to OnMouseUp, so the button's message goes out on the second send.
    /// </summary>
    static void Click(GameObject go)
    {
        go.SendMessage("OnMouseDown");
        go.SendMessage("OnMouseUp");
    }

    static void Main()
    {
        new GameObject("click").AddComponent<AudioSource>();

        // The fields are set before the first Engine.RunFrame, which is the first point where
        // Start is called on the new scripts.
        TsAdsManager ads = new GameObject("TsAdsManager").AddComponent<TsAdsManager>();
        ads.PSBannerID = "ca-app-pub-banner";
        ads.PSInterstitialID = "ca-app-pub-interstitial";
        ads.PSUnityID = "1234567";
        ads.GooglePackage = "com.example.cleaning";
        ads.BannerPosition = AMPosition.Bottom;
        ads.GameAccount = AccountName.GarleTec;

        GameObject menuObject = new GameObject("mainmenu");
        mainmenu menu = menuObject.AddComponent<mainmenu>();
        menu.ch = new GameObject("ch");
        menu.ch.transform.position = new Vector3(-9f, -0.64f, 0f);
        menu.title = new GameObject("title");
        menu.title.transform.position = new Vector3(2.55f, 6f, 0f);
        menu.play = Button("play", 0.46f, -6f, menuObject, "gonext");
        menu.rate = Button("rate", -0.8f, -6f, menuObject, "rateus");

        // The intro: the character, then the title, then the buttons, 5.5 seconds in all.
        int frames = 0;
        // Frames run until the rate button reaches its resting height of -2.44, compared exactly.
        // The 1000-frame cap stops the loop if it never lands there. At 1/30 s a frame, the 5.5
        // seconds come to about 165 frames.
        while (menu.rate.transform.position.y != -2.44f && frames < 1000)
        {
            Engine.RunFrame();
            frames++;
        }
        Console.WriteLine("intro done after " + frames + " frames: play at " + menu.play.transform.position.x + ", " + menu.play.transform.position.y);

        // Each click sends the button's message to the menu object: rateus first, then gonext.
        Click(menu.rate);
        Click(menu.play);

        // banner and interstitial are static fields of TsAdsManager, read after the clicks.
        // Visible and Request hold what Show, Hide and LoadAd recorded.
        Console.WriteLine("banner: " + TsAdsManager.banner.AdUnitId + ", " + TsAdsManager.banner.Position + ", " + (TsAdsManager.banner.Visible ? "shown" : "hidden"));
        Console.WriteLine("interstitial " + TsAdsManager.interstitial.AdUnitId + ": " + (TsAdsManager.interstitial.Request != null ? "loaded" : "not loaded"));
        Console.WriteLine("Unity Ads id: " + Advertisement.gameId);
        Console.WriteLine("Chartboost interstitial cached at Default: " + Chartboost.cached.Contains(CBLocation.Default));
        Console.WriteLine("URL opened: " + Application.openedURL);
        Console.WriteLine("level asked for: " + Application.loadedLevel);
    }
}
