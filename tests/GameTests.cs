using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    // Starts a round and aims at the lane's left edge, straight and level, in line with pin 7.
    void AimLeft()
    {
        Play("press space", "wait 1");
        for (int i = 0; i < 35; i++) Play("mouse -1 0");
        Play("press space", "press space", "press space");
    }

    static bool Upright(Rigidbody pin) => pin.transform.eulerAngles.x == 0f && pin.transform.eulerAngles.z == 0f;

    [Fact]
    public void StartButtonHidesTheMenuAndShowsTheBoards()
    {
        Assert.True(Visible("[StartButton]"));
        Assert.Null(Shown("p1t1"));
        Play("click StartButton");
        Assert.False(Visible("[StartButton]"));
        Assert.False(Visible("[HelpButton]"));
        Assert.Equal("-", Shown("p1t1"));
        Assert.Equal("-", Shown("p2Sum10"));
        Assert.Equal("Hit space to start a new round!", Shown("tooltip"));
    }

    [Fact]
    public void HelpShowsItsTextAndEscapeReturnsToTheMenu()
    {
        Play("click HelpButton");
        Assert.NotNull(Shown("helpText"));
        Assert.True(Visible("helpBack: image"));
        Assert.False(Visible("[StartButton]"));
        Play("press escape");
        Assert.Null(Shown("helpText"));
        Assert.True(Visible("[StartButton]"));
        Assert.True(Visible("[HelpButton]"));
    }

    [Fact]
    public void EscapeInAGameAsksToQuit()
    {
        Play("click StartButton", "press escape");
        Assert.Equal("Quit the game?", Shown("quitPrompt"));
        Assert.True(Visible("[posQuit]") && Visible("[negQuit]"));
        Assert.Null(Shown("p1t1"));
        Play("click negQuit");
        Assert.Null(Shown("quitPrompt"));
        Assert.Equal("-", Shown("p1t1"));
        Assert.False(Engine.quit);
        Play("press escape", "click posQuit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void AimingPlacesTheBallAndKeepsTurnAndTiltInBounds()
    {
        Play("click StartButton", "press space", "wait 1");
        for (int i = 0; i < 35; i++) Play("mouse 1 0");
        Play("press space");
        for (int i = 0; i < 35; i++) Play("mouse 2 0");
        Play("press space");
        for (int i = 0; i < 60; i++) Play("mouse 0 1");
        float edge = scene.arrow.transform.eulerAngles.z;
        Play("mouse 0 -1");
        Vector3 aim = scene.arrow.transform.eulerAngles;
        Play("press space");
        float x = scene.arrow.transform.position.x;
        Assert.InRange(x, 2.6f, 3.7f);
        Assert.Equal(x, scene.ball.transform.position.x);
        Assert.InRange(aim.y, 100f, 105f);
        Assert.InRange(edge, 350f, 351f);
        Assert.True(aim.z > edge);
        Assert.Equal("Hold Z to add force, then release with space!", Shown("tooltip"));
    }

    [Fact]
    public void AThrowIsCountedMarkedAndSweptUp()
    {
        Vector3[] spots = scene.pins.Select(pin => pin.transform.position).ToArray();
        Play("click StartButton");
        AimLeft();
        // Space is pressed on a frame drawn between two physics steps.
        Play("hold z 30");
        Engine.Frame("space", "space", physics: false);
        Play("wait 1");
        Assert.Equal("You did it!", Shown("tooltip"));
        Play("wait 250");
        Assert.Equal(new Vector3(), scene.ball.GetComponent<Rigidbody>().velocity);
        Assert.Equal(99.5f, scene.ball.transform.position.z);
        Assert.Single(Engine.sounds, "pin hit");
        bool[] standing = scene.pins.Select(Upright).ToArray();
        Vector3[] lying = scene.pins.Select(pin => pin.transform.position).ToArray();
        int down = standing.Count(s => !s);
        Assert.InRange(down, 1, 9);
        Play("wait 150");
        Assert.Equal(down.ToString(), Shown("p1t1"));
        for (int i = 0; i < 10; i++) Assert.Equal(standing[i] ? "pinChecked" : "pinUnchecked", Shown("ImageOnPanel" + (i + 1)));
        Assert.All(scene.pins.Where((pin, i) => standing[i]), pin => Assert.True(pin.transform.position.y > 4.5f));
        Play("wait 250");
        Assert.Equal("Hit space to start a new round!", Shown("tooltip"));
        Assert.Equal(standing, scene.pins.Select(Upright));
        for (int i = 0; i < 10; i++)
        {
            Assert.Equal(spots[i].x, scene.pins[i].transform.position.x);
            Assert.Equal(spots[i].y, scene.pins[i].transform.position.y);
            Assert.InRange(scene.pins[i].transform.position.z - spots[i].z, 0f, 0.31f);
            // A fallen pin is not set back on the deck.
            if (!standing[i]) Assert.Equal(lying[i], scene.pins[i].transform.position);
        }

        AimLeft();
        Play("hold z 30", "press space", "wait 800");
        Assert.NotEqual("-", Shown("p1t2"));
        Assert.All(scene.pins, pin => Assert.True(Upright(pin)));
        Assert.All(scene.pins, pin => Assert.Equal(2.5f, pin.transform.position.y));
    }

    [Fact]
    public void CrossingTheFoulLineBeforeTheDropIsAFoul()
    {
        Play("click StartButton");
        AimLeft();
        Play("hold z 60");
        Assert.Equal("FOUL!", Shown("tooltip"));
        Assert.Equal("0", Shown("p1t1"));
    }

    [Fact]
    public void ABallOffTheLaneIsNotRecorded()
    {
        Play("click StartButton", "press space", "wait 1", "press space");
        for (int i = 0; i < 35; i++) Play("mouse 2 0");
        Play("press space", "press space", "hold z 30", "press space", "wait 100");
        Assert.Equal("Whoaaaaa! Someone's had too much breakfast!", Shown("tooltip"));
        Assert.DoesNotContain("pin hit", Engine.sounds);
        Play("wait 150");
        Assert.Equal("-", Shown("p1t1"));
        Assert.Equal("Hit space to start a new round!", Shown("tooltip"));
        Play("press space");
        Assert.Equal("Move mouse left/right, then hit space!", Shown("tooltip"));
    }

    [Fact]
    public void TheRollSoundPlaysOnTheLaneAndTheCameraStopsAtThePins()
    {
        Play("click StartButton");
        AimLeft();
        Play("hold z 30");
        Assert.Empty(Engine.sounds);
        Play("press space", "wait 60");
        Assert.Equal(new[] { "roll" }, Engine.sounds);
        float behind = scene.mainCamera.transform.position.z - scene.ball.transform.position.z;
        Assert.InRange(behind, -12f, -11f);
        Play("wait 200");
        Assert.InRange(scene.mainCamera.transform.position.z - behind, 88f, 95f);
    }
}
