/*
 * Drives MiniGame through Play with fixed axis values and checks positions, texts, timeScale and
 * which buttons are shown. xUnit builds a fresh instance, and so a fresh game, for each test. Time
 * and Input are static, though, so the constructor resets timeScale, while Play sets both axes on
 * every call.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    MiniGame game;

    public GameTests()
    {
        // CubesAndWallsTurnUnlessPaused leaves timeScale at 0, which would stop FixedUpdate in
        // later tests.
        Time.timeScale = 1;
        game = new MiniGame();
    }

    /// <summary>
    /// Both helpers read the current scene and player, so after a restart they see the rebuilt
    /// objects. Find throws if no object has the name.
    /// </summary>
    Transform Find(string name) => game.scene.First(o => o.name == name).transform;
    PlayerController Player => game.player.GetComponent<PlayerController>();

    void AssertEnded(Text text, string message)
    {
        Assert.Equal(message, text.text);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Player.restartButton.gameObject.activeSelf && Player.quitButton.gameObject.activeSelf);
        Assert.False(Player.restartButton1.gameObject.activeSelf || Player.quitButton1.gameObject.activeSelf);
    }

    [Fact]
    public void RightRollsTheBallAndTheCameraFollows()
    {
        game.Play(1, 0, 0.5f);
        var ball = game.player.transform.position;
        var offset = Find("Main Camera").position - ball;
        Assert.True(ball.x > 1);
        // The camera stands at y 10 and the ball rests at 0.5, giving an offset of 9.5.
        Assert.Equal((0f, 9.5f, -10f), (offset.x, offset.y, offset.z));
    }

    [Fact]
    public void TouchingACubePicksItUp()
    {
        game.Play(0, 1, 0.5f);
        Assert.Equal("Count: 1", Player.countText.text);
        Assert.Equal(10.5f, Player.speed);
        Assert.Equal(1.05f, game.player.transform.localScale.x, 0.001);
        Assert.False(Find("Cube0").gameObject.activeSelf);
    }

    [Fact]
    public void AllCubesWin()
    {
        game.Play(0, 1, 3);
        Assert.Equal("Count: 18", Player.countText.text);
        AssertEnded(Player.winText, "You Win!");
    }

    [Fact]
    public void TheCountdownTruncatesAndEndsInALoss()
    {
        game.Play(0, 0, 0.5f);
        Assert.Equal("59", Player.GameCountTimeText.text);
        game.Play(0, 0, 60);
        AssertEnded(Player.loseText, "You Lose!");
    }

    [Fact]
    public void RollingIntoAWallLoses()
    {
        game.Play(1, 0, 2);
        AssertEnded(Player.loseText, "You Lose!");
    }

    [Fact]
    public void FallingOffTheGroundRespawns()
    {
        game.Play(-1, 0, 1.8f);
        var ball = game.player.transform.position;
        Assert.Equal(0.5f, ball.y);
        Assert.InRange(ball.x, -3f, 0f);
    }

    [Fact]
    public void CubesAndWallsTurnUnlessPaused()
    {
        // This runs one second at normal speed and one paused. The angles match a single second,
        // so the paused second added nothing.
        game.Play(0, 0, 1);
        Time.timeScale = 0;
        game.Play(0, 0, 1);
        var cube = Find("Cube0").eulerAngles;
        Assert.Equal(15, cube.x, 0.01);
        Assert.Equal(30, cube.y, 0.01);
        Assert.Equal(45, cube.z, 0.01);
        Assert.Equal(150, Find("Wall1").eulerAngles.y, 0.01);
        Assert.Equal(200, Find("Wall2").eulerAngles.y, 0.01);
    }

    [Fact]
    public void TheMovingWallTurnsBackAtMinusFive()
    {
        game.Play(0, 0, 1);
        Assert.Equal(-2, Find("MovingWall").position.x, 0.01);
        game.Play(0, 0, 2.5f);
        Assert.Equal(-3, Find("MovingWall").position.x, 0.1);
    }

    [Fact]
    public void RestartGivesAFreshSceneAndQuitEndsTheRun()
    {
        // Rolling right for 2 s ends the game first, so restart is checked from a paused, finished
        // state.
        game.Play(1, 0, 2);
        game.buttons.OnRestart();
        Assert.Equal("Count: 0", Player.countText.text);
        Assert.True(Player.restartButton1.gameObject.activeSelf && !Player.restartButton.gameObject.activeSelf);
        Assert.Equal(1, Time.timeScale);
        game.buttons.OnQuit();
        Assert.True(game.quit);
    }
}
