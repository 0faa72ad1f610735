/*
 * Plays stage one and the bed stage from start to end through the test engine. Each full run calls
 * Play.Stage, so scene 0's ads manager exists before the stage scene loads. It then builds the
 * named and tagged objects the stage script finds, drags, scrubs and waits, and checks child
 * counts, sprite alphas, effect playback and GameManager.Instance.count along the way. Play.Finish
 * closes each full run by checking the end effects and the "next" button, and that clicking it
 * loads the following level.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class StageOneAndBedTests
{
    [Fact]
    public void StageOnePlaysThroughOnAReplayWithCountLeftOver()
    {
        Play.Stage(1);
        // Count starts at 12, as if left over from an earlier play; after the nine drops the test
        // expects 9, not 21.
        GameManager.Instance.count = 12;
        Play.Objs("i star task well end ends click");
        s1_counter stage = Play.Script<s1_counter>("s1_counter");
        stage.basket = Play.Obj("basket", -9f, -2.5f);
        GameObject t = Play.Obj("t", -9f, -2.5f);
        // t is parented to the basket so that trash accepted by the basket can be counted as t's
        // children.
        t.transform.parent = stage.basket.transform;
        Play.Button("next", stage, "gonext", 9f, -2.17f);
        // Five trash pieces tagged "trashs" and nine "dragger" pieces at y 3, each with an
        // invisible partner named with an "a" suffix at y -1, the slot where it must be dropped.
        for (int n = 0; n < 5; n++) Play.Obj("trash" + n, n - 2f, 2f, "trashs");
        for (int n = 0; n < 9; n++)
        {
            Play.Obj("d" + n, n - 4f, 3f, "dragger");
            Play.Obj("d" + n + "a", n - 4f, -1f).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        Play.Wait(2.2f);

        GameObject first = GameObject.Find("trash0");
        // A drop far from the basket, at (4, 0), sends trash0 back to its start at (-2, 2) and
        // adds nothing to t.
        Play.Drop(first, 4f, 0f);
        Assert.Equal(new Vector3(-2f, 2f, 0f), first.transform.position);
        Assert.Equal(0, t.transform.childCount);
        // All five pieces dropped on the basket's spot (-1.79, -2.5) end up under t, which must
        // start star, task and well and hide i.
        for (int n = 0; n < 5; n++) Play.Drop(GameObject.Find("trash" + n), -1.79f, -2.5f);
        Assert.Equal(5, t.transform.childCount);
        Assert.True(Play.Playing("star") && Play.Playing("task") && Play.Playing("well"));
        Assert.Equal(0f, Play.Alpha("i"));
        Play.Wait(4.2f);
        // After 4.2 seconds the basket has moved to x -8.79 and trash0 no longer has its
        // ScaleBtnEffect.
        Assert.Equal(-8.79f, stage.basket.transform.position.x);
        Assert.Null(first.GetComponent<ScaleBtnEffect>());

        // Each piece dropped on its own slot counts once, so nine drops bring count to 9; the last
        // piece is hidden (alpha 0) and its slot shown (alpha 1).
        for (int n = 0; n < 9; n++) Play.Drop(GameObject.Find("d" + n), n - 4f, -1f);
        Assert.Equal(9, GameManager.Instance.count);
        Assert.Equal(0f, Play.Alpha("d8"));
        Assert.Equal(1f, Play.Alpha("d8a"));
        Play.Wait(3.2f);
        Play.Finish(2);
    }

    /// <summary>
    /// Builds the bed stage: basket and bowl start off screen at x -9 with children t and tb that
    /// collect dropped pieces, brush, brush2 and shower are the tools, dialog waits above at y 9,
    /// bub and bub2 start invisible, and mud carries the "mud" tag.
    /// </summary>
    static s2_bed Bed()
    {
        Play.Objs("i i2 i3 i4 star task well brr brb water pani end ends click w1 w2 w4");
        s2_bed stage = Play.Script<s2_bed>("s2_bed");
        stage.basket = Play.Obj("basket", -9f, -2.23f);
        stage.bowl = Play.Obj("bowl", -9f, -2.23f);
        Play.Obj("t", -9f, -2.23f).transform.parent = stage.basket.transform;
        Play.Obj("tb", -9f, -2.23f).transform.parent = stage.bowl.transform;
        stage.brush = Play.Obj("brush", -9f, -2.23f);
        stage.brush2 = Play.Obj("brush2", -9f, 0f);
        stage.shower = Play.Obj("shower", -9f, 0.86f);
        stage.dialog = Play.Obj("dialog", 0.12f, 9f);
        Play.Obj("bub", -1f, 0f).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Play.Obj("bub2", 1f, 0f).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Play.Obj("mud", 3f, 3f, "mud");
        Play.Button("item3", stage, "win", 5f, 3f);
        Play.Button("next", stage, "gonext", 9f, -2.17f);
        for (int n = 0; n < 8; n++) Play.Obj("trash" + n, n - 4f, 2f, "trashs");
        for (int n = 0; n < 6; n++) Play.Obj("d" + n, n - 4f, 3f, "dragger");
        return stage;
    }

    [Fact]
    public void BedPlaysThroughAndItem3WaitsForTheSpots()
    {
        Play.Stage(2);
        GameManager.Instance.count = 9;
        s2_bed stage = Bed();
        // The interstitial is read before the first frame, and that frame's start must show it
        // once and reset count from 9 to 0.
        InterstitialAd interstitial = TsAdsManager.interstitial;
        Engine.RunFrame();
        Assert.Equal(1, interstitial.Shown);
        Assert.Equal(0, GameManager.Instance.count);
        // Clicking item3 before the spots are cleaned must leave the dialog at y 9 after 1.2
        // seconds.
        Play.Click(GameObject.Find("item3"));
        Play.Wait(1.2f);
        Assert.Equal(9f, stage.dialog.transform.position.y);

        // Eight trash pieces go into the basket at (1.69, -2.23), then, after 5.5 seconds, six d
        // pieces go into the bowl, giving tb six children.
        for (int n = 0; n < 8; n++) Play.Drop(GameObject.Find("trash" + n), 1.69f, -2.23f);
        Play.Wait(5.5f);
        for (int n = 0; n < 6; n++) Play.Drop(GameObject.Find("d" + n), 1.69f, -2.23f);
        Assert.Equal(6, GameObject.Find("tb").transform.childCount);
        Play.Wait(6.5f);
        Assert.Equal(1f, Play.Alpha("i"));

        GameObject brush = stage.brush;
        // Three 30-frame scrubs at three places take w4's alpha below zero; 4.5 seconds later i2
        // is fully shown.
        Play.Scrub(brush, -3f, 1.5f, 30);
        Play.Scrub(brush, 4f, 1f, 30);
        Play.Scrub(brush, -3f, -2.4f, 30);
        Assert.True(Play.Alpha("w4") < 0f);
        Play.Wait(4.5f);
        Assert.Equal(1f, Play.Alpha("i2"));

        Play.Click(GameObject.Find("item3"));
        Play.Wait(4.5f);
        // brush2 is rubbed for 300 frames on each side, enough to bring both bub and bub2 to alpha
        // 1 or more.
        Play.Scrub(stage.brush2, -1f, 0f, 300);
        Play.Scrub(stage.brush2, 1f, 0f, 300);
        Assert.True(Play.Alpha("bub") >= 1f && Play.Alpha("bub2") >= 1f);
        Play.Wait(6.5f);
        Play.Scrub(stage.shower, -1f, 0f, 120);
        // Right after the 120-frame scrub, one more press and move on the same spot must play
        // neither water nor pani.
        Play.Press(stage.shower);
        Play.Move(stage.shower, -1f, 0f);
        Assert.False(Play.Playing("water") || Play.Playing("pani"));
        Play.Release(stage.shower);
        Play.Scrub(stage.shower, 1.5f, 0f, 120);
        Assert.True(Play.Alpha("mud") < 0f);
        Play.Wait(7.5f);
        // After 7.5 seconds the dialog has moved to x 11.79, and the stage then finishes into
        // level 3.
        Assert.Equal(11.79f, stage.dialog.transform.position.x);
        Play.Finish(3);
    }

    [Fact]
    public void BowlPieceReleasedAfterItsTweenStaysInTheBowl()
    {
        Play.Stage(2);
        s2_bed stage = Bed();
        // The bowl is placed on its working spot and step3 is called directly. d0 is then held
        // over the bowl for a second before release, and it must stay under tb at the given local
        // position.
        stage.bowl.transform.position = new Vector3(1.69f, -2.23f, 0f);
        stage.step3();
        Engine.RunFrame();
        GameObject piece = GameObject.Find("d0");
        Play.Press(piece);
        Play.Move(piece, 1.69f, -2.23f);
        Play.Wait(1f);
        Play.Release(piece);
        Assert.Same(GameObject.Find("tb").transform, piece.transform.parent);
        Assert.Equal(new Vector3(-0.02560119f, -0.05f, 0f), piece.transform.localPosition);
    }
}
