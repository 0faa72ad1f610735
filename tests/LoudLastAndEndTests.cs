/*
 * Plays the loud stage (s3_loud), the last stage (s6_last) and the end screen (s7_end) through the
 * Play helpers. Only drops inside the right zone count, and pieces settle at the asserted spots
 * after each tween. On the end screen, rate opens the store page, home asks for level 0 and replay
 * for level 1.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class LoudLastAndEndTests
{
    [Fact]
    public void LoudPlaysThroughAndTheSoapOutsideItsZoneUnlocksNothing()
    {
        Play.Stage(5);
        Play.Objs("i ppp i2 i3 i4 o cap click ssss task task1 end ends wirea");
        s3_loud stage = Play.Script<s3_loud>("s3_loud");
        stage.bowl = Play.Obj("bowl", -9f, -2.4f);
        Play.Obj("t", -9f, -2.4f).transform.parent = stage.bowl.transform;
        stage.soap = Play.Obj("soap", -9f, -2.4f);
        stage.tap = Play.Button("tap", stage, "tapout", -2.6f, 0.6f);
        GameObject wire = Play.Obj("wire", 3f, 3f);
        Play.Button("next", stage, "gonext", 9f, -2.17f);
        // Nine trash pieces tagged trashs stand at (n - 4, 2.5).
        for (int n = 0; n < 9; n++) Play.Obj("trash" + n, n - 4f, 2.5f, "trashs");
        Play.Wait(4.2f);
        // Each piece dropped on the bowl's spot (-2.09, -2.4) becomes a child of t.
        for (int n = 0; n < 9; n++) Play.Drop(GameObject.Find("trash" + n), -2.09f, -2.4f);
        Assert.Equal(9, GameObject.Find("t").transform.childCount);
        Play.Wait(1f);
        // Dragging a piece already in the bowl out to (3, 3) leaves it in t at local (-0.02060119,
        // 0.01).
        Play.Drop(GameObject.Find("trash0"), 3f, 3f);
        Assert.Equal(new Vector3(-0.02060119f, 0.01f, 0f), GameObject.Find("trash0").transform.localPosition);
        Play.Wait(7f);
        // After 7 s the pieces no longer carry s3_drag.
        Assert.Null(GameObject.Find("trash0").GetComponent<s3_drag>());
        Assert.Equal(1f, Play.Alpha("i2"));

        Play.Click(stage.tap);
        Play.Wait(1.5f);
        Assert.Same(stage.transform, stage.tap.transform.parent);
        // Soap dropped at (3, -1), outside the tap's zone, goes back to (-2.09, -2.4) and does not
        // give the wire an s3_drag3.
        Play.Drop(stage.soap, 3f, -1f);
        Assert.Equal(new Vector3(-2.09f, -2.4f, 0f), stage.soap.transform.position);
        Assert.Null(wire.GetComponent<s3_drag3>());
        // Dropped on the tap at (-2.6, 0.6), the soap starts the ssss sound. 1.2 s later it has
        // turned to 62.665 degrees, and 5 s after that it is back at x -8.09 with angle 0.
        Play.Drop(stage.soap, -2.6f, 0.6f);
        Assert.True(Play.Playing("ssss"));
        Play.Wait(1.2f);
        Assert.Equal(62.665f, stage.soap.transform.eulerAngles.z);
        Play.Wait(5f);
        Assert.Equal(new Vector3(-8.09f, -2.4f, 0f), stage.soap.transform.position);
        Assert.Equal(0f, stage.soap.transform.eulerAngles.z);

        Play.Press(wire);
        for (int n = 0; n < 5; n++) Play.Move(wire, 0f, 0f);
        Play.Release(wire);
        GameObject piece = GameObject.Find("trash0");
        // LoopRotate is removed and one frame runs, to show that no other script is still turning
        // the piece.
        Object.Destroy(piece.GetComponent<LoopRotate>());
        float angle = piece.transform.eulerAngles.z;
        Engine.RunFrame();
        Assert.Equal(angle, piece.transform.eulerAngles.z);
        Assert.True(Play.Playing("task1"));
        Assert.Equal(1f, Play.Alpha("ppp"));
        Assert.Equal(1f, Play.Alpha("wirea"));
        Play.Wait(3.2f);
        Play.Finish(6);
    }

    [Fact]
    public void LastStageMatchesMudThenTrashAndAWrongOutlineCountsNothing()
    {
        Play.Stage(6);
        // count starts at 9, to show that the stage resets it to 0 within 0.1 s.
        GameManager.Instance.count = 9;
        Play.Objs("task star end ends click");
        s6_last stage = Play.Script<s6_last>("s6_last");
        stage.bowl = Play.Obj("bowl", -9f, -2.64f);
        Play.Button("next", stage, "gonext", 9f, -2.17f);
        for (int n = 0; n < 6; n++)
        {
            Play.Obj("m" + n, n - 3f, 2f, "mud");
            Play.Obj("m" + n + "a", n - 3f, -1f);
            Play.Obj("r" + n, n - 3f, 3f, "trashs");
            Play.Obj("r" + n + "a", n - 3f, 0.5f);
        }
        Play.Wait(0.1f);
        Assert.Equal(0, GameManager.Instance.count);
        // m0 dropped at (-2, -1), the outline of m1, returns to (-3, 2) and counts nothing, since
        // mN matches only mNa at (N - 3, -1).
        Play.Drop(GameObject.Find("m0"), -2f, -1f);
        Assert.Equal(new Vector3(-3f, 2f, 0f), GameObject.Find("m0").transform.position);
        Assert.Equal(0, GameManager.Instance.count);

        for (int n = 0; n < 6; n++) Play.Drop(GameObject.Find("m" + n), n - 3f, -1f);
        // Six mud matches give a count of 6, and 2 s later the bowl has moved in to x -1.78. Six
        // trash matches bring the count to 12, and 4 s later the bowl is back out at -7.78.
        Assert.Equal(6, GameManager.Instance.count);
        Assert.Equal(0f, Play.Alpha("m5"));
        Assert.Equal(1f, Play.Alpha("m5a"));
        Play.Wait(2f);
        Assert.Equal(-1.78f, stage.bowl.transform.position.x);
        for (int n = 0; n < 6; n++) Play.Drop(GameObject.Find("r" + n), n - 3f, 0.5f);
        Assert.Equal(12, GameManager.Instance.count);
        Play.Wait(4f);
        Assert.Equal(-7.78f, stage.bowl.transform.position.x);
        Play.Finish(7);
    }

    /// <summary>
    /// Builds the end screen with its three buttons above the view at y 6 and the character at x
    /// -9.
    /// </summary>
    static s7_end EndScreen()
    {
        Play.Objs("end ends click");
        s7_end screen = Play.Script<s7_end>("s7_end");
        screen.chr = Play.Obj("chr", -9f, -1.21f);
        screen.c1 = Play.Obj("c1", 0f, -0.49f);
        screen.c2 = Play.Obj("c2", 0f, -0.3f);
        screen.home = Play.Button("home", screen, "goh", 1.82f, 6f);
        screen.replay = Play.Button("replay", screen, "gor", -0.42f, 6f);
        screen.rate = Play.Button("rate", screen, "rateus", 0.68f, 6f);
        return screen;
    }

    [Fact]
    public void EndScreenBringsItsButtonsInAndEachDoesItsJob()
    {
        Play.Stage(7);
        s7_end screen = EndScreen();
        Play.Wait(1.6f);
        // After 1.6 s, one Chartboost interstitial has been shown and the end sounds play.
        Assert.Equal(1, Chartboost.shown);
        Assert.True(Play.Playing("end") && Play.Playing("ends"));
        Play.Wait(3.6f);
        // After 3.6 s more, the buttons rest in place: home and replay at y 0.84, rate at -0.53.
        Assert.Equal(new Vector3(1.82f, 0.84f, 0f), screen.home.transform.position);
        Assert.Equal(new Vector3(-0.42f, 0.84f, 0f), screen.replay.transform.position);
        Assert.Equal(new Vector3(0.68f, -0.53f, 0f), screen.rate.transform.position);
        Assert.True(screen.c1.transform.position.x > -1f && screen.c2.transform.position.x < 1f);

        Play.Click(screen.rate);
        Assert.Equal("market://details?id=com.example.clean", Application.openedURL);
        Play.Click(screen.home);
        Assert.Equal(0, Application.loadedLevel);
        // Home asked for level 0 and Application.LoadLevel emptied the scene, so a fresh end
        // screen is built before replay is clicked.
        Play.Click(EndScreen().replay);
        Assert.Equal(1, Application.loadedLevel);
    }
}
