/*
 * Checks the main menu that PlayTest's constructor opens: the music and lens distortion on entry,
 * the tutorial picture toggle, the start, quit, escape and two-player controls, and commands the
 * program does not know, which must be reported without stopping play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : PlayTest
{
    [Fact]
    public void EnteringTheMenuStartsItsMusicAndLensDistortion()
    {
        Assert.Contains("[Main Camera] sound playing", Shown);
        Assert.Contains("[Quick Volume] LensDistortion on", Shown);
    }

    [Fact]
    public void TutorialPictureIsHiddenUntilItsButtonTogglesIt()
    {
        RawImage image = GameObject.Find("Main Camera").GetComponent<TutorialPopup>().tutorialImage;
        Assert.False(image.enabled);
        Play("click tutorial");
        Assert.True(image.enabled);
        Play("click tutorial");
        Assert.False(image.enabled);
    }

    [Fact]
    public void StartLoadsTheGame()
    {
        Play("click start");
        Assert.NotNull(GameObject.Find("earth-like"));
    }

    [Theory]
    [InlineData("click quit")]
    [InlineData("hold Escape 0.1")]
    public void QuitAndEscapeEndTheProgram(string command)
    {
        Play(command);
        Assert.True(Engine.quit);
        // Once quit is set, Engine.Frame unloads every object, so Main Camera can no longer be
        // found.
        Assert.Null(GameObject.Find("Main Camera"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TwoPlayerSwitchDecidesWhetherPlayerTwoFlies(bool twoPlayer)
    {
        // PlayTest's constructor turns two-player off if it was on, so each case starts
        // single-player and only this click turns it on.
        if (twoPlayer)
        {
            Play("click twoplayer");
        }
        Play("click start", "wait 0.1");
        Assert.Equal(twoPlayer, GameObject.Find("player2") != null);
    }

    [Fact]
    public void UnknownCommandsKeysAndButtonsSaySoAndTheGameGoesOn()
    {
        Play("jump", "hold Q 1", "click nothing", "type Ann");
        Assert.Contains("Unknown command: jump", Shown);
        Assert.Contains("Unknown key: Q", Shown);
        Assert.Contains("No button nothing here", Shown);
        Assert.Contains("Nothing to type into here", Shown);
        Play("click start");
        Assert.NotNull(GameObject.Find("earth-like"));
    }
}
