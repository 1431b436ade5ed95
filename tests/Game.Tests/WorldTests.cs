using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The world's moving props and effects.
public class WorldTests : GameTest
{
    [Fact]
    public void AMoverFollowsItsSplineOnUnscaledTimeAndFiresItsEventAtTheEnd()
    {
        GameHost.Start("Editor");
        Transform mover = GameObject.Find("Mover").transform;
        Time.timeScale = 0;
        Engine.Run(1);
        Assert.InRange(mover.position.x, 3, 7);
        Assert.Null(GameObject.Find("Arrived"));
        Engine.Run(5);
        Assert.True((mover.position - new Vector3(20, 0, 50)).magnitude < 0.5f);
        Assert.NotNull(GameObject.Find("Arrived"));

        GameHost.Menu("Mover", "Test");
        Assert.True((mover.position - new Vector3(0, 0, 40)).magnitude < 0.5f);
    }

    [Fact]
    public void ALiftMovesBetweenItsStops()
    {
        GameHost.Start("Editor");
        Engine.Run(2);
        Assert.Equal(2, GameObject.Find("Lift").transform.position.y, 0);
        GameHost.Menu("Lift", "ChangeToTopPoint");
        Engine.Run(2);
        Assert.Equal(4, GameObject.Find("Lift").transform.position.y, 0);
    }

    [Fact]
    public void TheBlackCanvasFadesOutAndInRunningItsActions()
    {
        var go = new GameObject("BlackCanvas");
        Canvas canvas = go.AddComponent<Canvas>();
        Image image = go.AddComponent<Image>();
        image.color = new Color(0, 0, 0, 0);
        var black = go.AddComponent<BlackCanvas>();
        Engine.Step(0.02f);
        string log = "";
        black.clearActions();
        black.startaction1 += () => log += "black ";
        black.endaction += () => log += "clear";
        black.startBlack();
        Assert.Equal(2, canvas.sortingOrder);
        Engine.Run(1.2f);
        Assert.Equal(1, image.color.a, 2);
        Assert.Equal("", log);
        Engine.Run(1);
        Assert.Equal("black clear", log);
        Assert.Equal(0, image.color.a, 2);
        Assert.Equal(-1, canvas.sortingOrder);
    }
}
