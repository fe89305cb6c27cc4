// Plays the game through the host.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads a scene, feeds it typed lines as one Frame each, then checks the scene name,
/// component state or the Screen line.
/// </summary>
public class GameTests
{
    static PlayerCTR Play(string scene, params string[] lines)
    {
        Host.Load(scene);
        Array.ForEach(lines, Host.Frame);
        return Host.Find<PlayerCTR>();
    }

    static (int, int) Moves(Animator animator) => (animator.GetInteger("MoveX"), animator.GetInteger("MoveY"));

    [Fact]
    public void ButtonsLoadScenes()
    {
        Play("OP", "click");
        Assert.Equal("Main", Host.scene);
        Play("End", "click");
        Assert.Equal("OP", Host.scene);
    }

    [Fact]
    public void ArrowKeysWalkAndTheCameraFollows()
    {
        PlayerCTR player = Play("Main", "right");
        Animator animator = player.GetComponent<Animator>();
        Assert.False(player.Start_text.activeSelf);
        Assert.Equal((1, 0), Moves(animator));
        Host.Frame("right down");
        Assert.Equal((1, -1), Moves(animator));
        Vector3 p = player.transform.position, camera = Host.Find<CameraMove>().transform.position;
        // Each moving frame covers 0.7 per axis: two frames right give x 1.4, and the one down
        // frame gives y -0.7.
        Assert.Equal((1.4, -0.7), (Math.Round(p.x, 2), Math.Round(p.y, 2)));
        Assert.Equal((p.x, p.y, -10f), (camera.x, camera.y, camera.z));
        Host.Frame("left up");
        Assert.Equal((-1, 1), Moves(animator));
        Host.Frame("");
        Assert.Equal((0, 0), Moves(animator));
    }

    [Fact]
    public void SpotsShowTheirPanelsAndCountOnce()
    {
        // The reach checks see x = 2.1, 4.2, 5.6, ..., 18.2, meeting the first nine spots; x peaks
        // at 18.9, which misses the spot at 20, and walking back must not recount them.
        Play("Main", Enumerable.Repeat("right", 27).Concat(Enumerable.Repeat("left", 27)).ToArray());
        Assert.EndsWith("shown Pozipan G_0 G_1 G_2 G_3 G_4 G_5 G_6 G_7 G_8", Host.Screen());
        Assert.Equal(9, GameManager.Count);
    }

    [Fact]
    public void SignboardShowsPozipanAndEscClosesEveryPanel()
    {
        // Up moves y to 0.7 only after that frame's reach check, so the empty frame is the one
        // that finds Pozipan at y 1.
        PlayerCTR player = Play("Main", "esc", "up", "");
        Assert.True(player.Pozipan.activeSelf);
        Assert.False(player.P_name.activeSelf);
        Host.objects.ForEach(o => o.SetActive(o.name != "P_name"));
        Host.Frame("esc");
        Assert.EndsWith("shown P_name Start_text", Host.Screen());
    }

    [Fact]
    public void CounterReadsTheSpotsAndTheTenthLoadsEnd()
    {
        // The fourth frame checks x = 2.1, which finds the first spot.
        Play("Main", "right", "right", "right", "right");
        Assert.Equal("찾은 관광지 : 1 / 10", Host.Find<GameManager>().Counttext.text);
        // Frame 30 checks x = 20.3, within reach of the tenth spot at 20.
        Array.ForEach(Enumerable.Repeat("right", 26).ToArray(), Host.Frame);
        Assert.Equal("End", Host.scene);
        Play("Main", "");
        Assert.Equal("찾은 관광지 : 0 / 10", Host.Find<GameManager>().Counttext.text);
    }
}
