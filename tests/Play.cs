using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine has one scene and the statics outlive it: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine's part for the tests: an empty scene, named objects, frames, drags and clicks.
/// </summary>
static class Play
{
    /// <summary>An empty scene, and the statics that outlive scenes as at the program's start.</summary>
    public static void Begin()
    {
        Application.LoadLevel(-1);
        Application.openedURL = null;
        Application.quitRequested = false;
        Screen.fullScreen = true;
        Screen.orientation = ScreenOrientation.Unknown;
        TsAdsManager.FirstTimeFlag = false;
        Advertisement.isSupported = true;
        Advertisement.gameId = null;
        Advertisement.shown = 0;
        Chartboost.cached.Clear();
        Chartboost.shown = 0;
        GameManager.Instance.count = 0;
        GameManager.Instance.selected = 0;
        GameManager.Instance.b_ExitDialogEnable = false;
    }

    /// <summary>Scene 0's ads manager, started with the given ids.</summary>
    public static TsAdsManager Ads(string unityId = "", AMPosition position = AMPosition.Top, AccountName account = AccountName.GarleTec)
    {
        TsAdsManager ads = new GameObject("ads").AddComponent<TsAdsManager>();
        ads.PSBannerID = "banner-id";
        ads.PSInterstitialID = "interstitial-id";
        ads.PSUnityID = unityId;
        ads.GooglePackage = "com.example.clean";
        ads.BannerPosition = position;
        ads.GameAccount = account;
        Engine.RunFrame();
        return ads;
    }

    /// <summary>The program up to a stage: scene 0's ads manager starts, then the stage's scene loads.</summary>
    public static void Stage(int level, string unityId = "")
    {
        Begin();
        Ads(unityId);
        Application.LoadLevel(level);
    }

    /// <summary>A named object with the sprite, sound and particles that a scene gives it.</summary>
    public static GameObject Obj(string name, float x = 0f, float y = 0f, string tag = null)
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.position = new Vector3(x, y, 0f);
        go.AddComponent<tk2dSprite>();
        go.AddComponent<AudioSource>();
        go.AddComponent<ParticleSystem>();
        return go;
    }

    /// <summary>One object for each name, separated by spaces.</summary>
    public static void Objs(string names)
    {
        foreach (string name in names.Split(' ')) Obj(name);
    }

    public static T Script<T>(string name) where T : MonoBehaviour, new()
    {
        return Obj(name).AddComponent<T>();
    }

    public static GameObject Button(string name, MonoBehaviour target, string message, float x = 0f, float y = 0f)
    {
        GameObject go = Obj(name, x, y);
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target.gameObject;
        button.messageName = message;
        return go;
    }

    public static void Wait(float seconds)
    {
        for (float t = 0f; t < seconds; t += Time.deltaTime) Engine.RunFrame();
    }

    public static void Click(GameObject go)
    {
        go.SendMessage("OnMouseDown");
        go.SendMessage("OnMouseUp");
    }

    public static void Press(GameObject go)
    {
        Input.mousePosition = go.transform.position;
        go.SendMessage("OnMouseDown");
    }

    public static void Move(GameObject go, float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0f);
        go.SendMessage("OnMouseDrag");
        Engine.RunFrame();
    }

    public static void Release(GameObject go)
    {
        go.SendMessage("OnMouseUp");
        Engine.RunFrame();
    }

    public static void Drop(GameObject go, float x, float y)
    {
        Press(go);
        Move(go, x, y);
        Release(go);
    }

    /// <summary>Held and moved to and fro about (x, y) for the given frames, then released.</summary>
    public static void Scrub(GameObject go, float x, float y, int frames)
    {
        Press(go);
        for (int i = 0; i < frames; i++) Move(go, x + (i % 2) * 0.05f, y);
        Release(go);
    }

    /// <summary>The stage's end: its effects play, "next" has come in and its click asks for the level.</summary>
    public static void Finish(int level)
    {
        Assert.True(Playing("end") && Playing("ends"));
        GameObject next = GameObject.Find("next");
        Assert.Equal(new Vector3(3.79f, -2.17f, 0f), next.transform.position);
        Click(next);
        Assert.Equal(level, Application.loadedLevel);
    }

    public static float Alpha(string name)
    {
        return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
    }

    public static bool Playing(string name)
    {
        GameObject go = GameObject.Find(name);
        return go.GetComponent<AudioSource>().isPlaying || go.GetComponent<ParticleSystem>().isPlaying;
    }
}
