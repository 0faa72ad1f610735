/*
 * Drives the kitchen (s4_kitchen) and bath (s5_bath) stages frame by frame through the Play
 * helpers. Each test builds the named objects the stage looks up and waits through its timed
 * steps. It then drags and scrubs pieces and checks alphas, positions, parents and which ad was
 * shown.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class KitchenAndBathTests
{
    /// <summary>
    /// Makes an object through Play.Obj and sets its sprite alpha to 0, so a later alpha of 1 shows
    /// the stage revealed it.
    /// </summary>
    static GameObject Hidden(string name, float x = 0f, float y = 0f)
    {
        GameObject go = Play.Obj(name, x, y);
        go.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        return go;
    }

    [Fact]
    public void KitchenWashesFiveDishesAndTheSpongeOnlyRubsInItsZone()
    {
        Play.Stage(3);
        // The interstitial from before the stage starts is kept, to check that within 0.1 s the
        // kitchen has made and loaded a new one.
        InterstitialAd first = TsAdsManager.interstitial;
        Play.Objs("ib is brb shw water well end ends click");
        Hidden("it");
        Play.Obj("t", -3f, 0f);
        s4_kitchen stage = Play.Script<s4_kitchen>("s4_kitchen");
        stage.spang = Play.Obj("rub", 4f, -3f);
        GameObject tap = Play.Button("tap", stage, "tapp", 5f, 2f);
        tap.AddComponent<tk2dSpriteAnimator>();
        tap.GetComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData { spriteNames = new[] { "0", "1" } };
        Play.Button("next", stage, "gonext", 9f, -2.17f);
        // Five dishes t1 to t5 stand at (n, 2), each with child pieces tNc0 and tNc1, together
        // with the overlays iN and tttN.
        for (int n = 1; n <= 5; n++)
        {
            Hidden("i" + n);
            Play.Obj("tt" + n);
            Hidden("ttt" + n);
            GameObject dish = Play.Obj("t" + n, n, 2f);
            Play.Obj("t" + n + "c0").transform.parent = dish.transform;
            Play.Obj("t" + n + "c1").transform.parent = dish.transform;
        }
        Play.Wait(0.1f);
        Assert.NotSame(first, TsAdsManager.interstitial);
        Assert.NotNull(TsAdsManager.interstitial.Request);
        Assert.Equal(1f, Play.Alpha("i1"));

        // Each dish is dropped on the sink t at (-3, 0) and becomes its child, then is scrubbed
        // and rinsed. After the tap and 2.7 s, the dish sits at (7.5, -1.8) and selected has moved
        // on to n + 1.
        for (int n = 1; n <= 5; n++)
        {
            GameObject dish = GameObject.Find("t" + n);
            Play.Drop(dish, -3f, 0f);
            Assert.Same(GameObject.Find("t").transform, dish.transform.parent);
            Assert.Equal(60, GameObject.Find("tt" + n).GetComponent<tk2dSprite>().SortingOrder);
            Assert.Equal(1f, Play.Alpha("is"));
            if (n == 1)
            {
                // On the first dish, scrubbing at (3, 0), outside the zone, reveals nothing: ttt1
                // and it stay at alpha 0, and the sponge goes back to its start at (4, -3).
                Play.Scrub(stage.spang, 3f, 0f, 4);
                Assert.Equal(0f, Play.Alpha("ttt1"));
                Assert.Equal(0f, Play.Alpha("it"));
                Assert.Equal(new Vector3(4f, -3f, 0f), stage.spang.transform.position);
            }
            // Scrubbing at (0, -2.2) lies inside the zone: tttN and it show, and the sponge rests
            // at (-3.93, -2.23).
            Play.Scrub(stage.spang, 0f, -2.2f, 4);
            Assert.Equal(1f, Play.Alpha("ttt" + n));
            Assert.Equal(1f, Play.Alpha("it"));
            Assert.Equal(new Vector3(-3.93f, -2.23f, 0f), stage.spang.transform.localPosition);

            Play.Click(tap);
            Assert.True(tap.GetComponent<tk2dSpriteAnimator>().Playing && Play.Playing("water"));
            // The sprite id is reset to 0, so that the value after the wait proves the stage set
            // it to 1, the index of the sprite named "1" in the collection.
            tap.GetComponent<tk2dSprite>().spriteId = 0;
            Play.Wait(2.7f);
            Assert.Equal(new Vector3(7.5f, -1.8f, 0f), dish.transform.position);
            Assert.Equal(1, tap.GetComponent<tk2dSprite>().spriteId);
            Assert.False(Play.Playing("water"));
            Assert.Equal(n + 1, GameManager.Instance.selected);
        }
        Play.Wait(3.3f);
        Play.Finish(4);
    }

    /// <summary>
    /// Builds the bath scene: basket with child t, two brushes at the basket's start (-9, -2.35),
    /// and seven trash pieces tagged trashs at (n - 3, 2.5).
    /// </summary>
    static s5_bath Bath()
    {
        Play.Objs("i well brr star task end ends click w1 w2 w3 w4 s1 s2 s3 s4");
        s5_bath stage = Play.Script<s5_bath>("s5_bath");
        stage.basket = Play.Obj("basket", -9f, -2.35f);
        Play.Obj("t", -9f, -2.35f).transform.parent = stage.basket.transform;
        stage.brush = Play.Obj("brush", -9f, -2.35f);
        stage.brush2 = Play.Obj("brush2", -9f, -2.35f);
        Play.Button("next", stage, "gonext", 9f, -2.17f);
        for (int n = 0; n < 7; n++) Play.Obj("trash" + n, n - 3f, 2.5f, "trashs");
        return stage;
    }

    [Fact]
    public void BathPlaysThroughToTheUnityAdAndAStillBrushScrubsNothing()
    {
        // With a Unity Ads id given, the bath ends with one Unity ad and an unshown AdMob
        // interstitial; the next test passes no id and gets the reverse.
        Play.Stage(4, "unity-id");
        s5_bath stage = Bath();
        Play.Wait(2.2f);
        // All seven pieces dropped on the basket's spot (-2.07, -2.35) end up as children of t.
        for (int n = 0; n < 7; n++) Play.Drop(GameObject.Find("trash" + n), -2.07f, -2.35f);
        Assert.Equal(7, GameObject.Find("t").transform.childCount);
        Play.Wait(6.5f);
        Assert.Equal(1f, Play.Alpha("i"));

        // A press, ten moves to one spot and a release, without scrubbing back and forth, leave
        // stain w1 at alpha 1.
        Play.Press(stage.brush);
        for (int n = 0; n < 10; n++) Play.Move(stage.brush, -2.3f, 0.8f);
        Play.Release(stage.brush);
        Assert.Equal(1f, Play.Alpha("w1"));
        Play.Scrub(stage.brush, -2.3f, 0.8f, 30);
        Play.Scrub(stage.brush, 1.5f, 0.8f, 30);
        Play.Scrub(stage.brush, 3.2f, 0.85f, 30);
        Play.Scrub(stage.brush, 0.2f, 0f, 30);
        Play.Wait(6.5f);
        Assert.Equal(-2.07f, stage.brush2.transform.position.x);

        Play.Scrub(stage.brush2, -4.2f, 1.9f, 30);
        Play.Scrub(stage.brush2, 0f, -0.4f, 30);
        Play.Scrub(stage.brush2, -4.2f, -1.1f, 30);
        Play.Scrub(stage.brush2, 3.2f, -1.1f, 30);
        // s4 is expected to fall below 0, so the fade goes past zero.
        Assert.True(Play.Alpha("s4") < 0f);
        Play.Wait(6.5f);
        Assert.Equal(1, Advertisement.shown);
        Assert.Equal(0, TsAdsManager.interstitial.Shown);
        Play.Finish(5);
    }

    [Fact]
    public void BathShowsTheAdmobInterstitialWithoutAUnityId()
    {
        Play.Stage(4);
        s5_bath stage = Bath();
        InterstitialAd interstitial = TsAdsManager.interstitial;
        // step6 is called directly instead of playing through; with no Unity id it shows the AdMob
        // interstitial once and no Unity ad.
        stage.step6();
        Assert.Equal(0, Advertisement.shown);
        Assert.Equal(1, interstitial.Shown);
    }

    [Fact]
    public void PieceWithS5DragStaysInTheBasketAfterRelease()
    {
        Play.Begin();
        Play.Objs("i t");
        GameObject piece = Play.Obj("piece", 3f, 3f);
        piece.AddComponent<s5_drag>();
        // One frame runs first, so s5_drag's Start has run before the press.
        Engine.RunFrame();
        Play.Press(piece);
        Play.Move(piece, 0f, 0f);
        // The 1 s wait runs frames while the piece is still held at (0, 0). After release it is a
        // child of t at local (-0.02560119, -0.45).
        Play.Wait(1f);
        Play.Release(piece);
        Assert.Same(GameObject.Find("t").transform, piece.transform.parent);
        Assert.Equal(new Vector3(-0.02560119f, -0.45f, 0f), piece.transform.localPosition);
    }
}
