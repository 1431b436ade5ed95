using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// A level's mission chain (job L11): steps in order, the HUD count, tips that wait for a tap, the end.
public class MissionChainTests : GameTest
{
    static Text NodeText => NodeCalculate.GetInstance.showtext;

    [Fact]
    public void L11_StepsRunInOrderTipsWaitForATapAndTheLastStepCompletesTheLevel()
    {
        CarParkGameRule rule = LevelTests.StartLevel(IngameScene.ChainLevel);
        TipNode tip = Object.FindObjectOfType<TipNode>();
        GameObject start = Object.FindObjectOfType<DelayShowTip>().tip;
        Assert.NotNull(rule.dinosaur);
        Assert.Equal("1/3", NodeText.text);
        Assert.True(tip.isActive);

        Engine.Run(0.5f); // the level's own tip first
        Assert.True(start.activeInHierarchy && !tip.tip.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        GameHost.Click("StartTip");
        Assert.True(start.activeSelf);
        Engine.Run(1f);
        GameHost.Click("StartTip");
        Assert.False(start.activeSelf);

        Engine.Run(0.6f); // then the step's, once its delay has run out in game time
        Assert.True(tip.tip.activeInHierarchy);
        Engine.Run(1f);
        GameHost.Click("Tip");
        Assert.True(tip.isComplete);
        Assert.False(tip.tip.activeSelf);
        Assert.Equal("2/3", NodeText.text); // the last step posts the level's completion and stays running
        Assert.True(Object.FindObjectOfType<SuccessNode>().isActive);

        Engine.Run(5f);
        Assert.True(rule.uiCtrl.winPanel.activeInHierarchy);
        Assert.True(LevelTests.LevelData(IngameScene.ChainLevel + 1).isunlcok);
    }

    [Fact]
    public void AStepThatStartsItselfRunsOnceAndTheChainWaitsForIt()
    {
        // Level 16: the spawn, the truck, a step that places the truck 0.1 s after its own start, the cage...
        Main.Sington().GetUserData().nowlevel = IngameScene.TransportLevel;
        GameHost.Start("ingame");
        SetCarPositionNode placed = Object.FindObjectOfType<SetCarPositionNode>();
        DinosaurCarParkNode next = Object.FindObjectOfType<DinosaurCarParkNode>();
        Assert.True(placed.isActive && !next.isActive);
        Assert.Equal("2/6", NodeText.text);

        Engine.Run(0.2f);
        Assert.True(placed.isComplete && !placed.view.activeSelf && next.isActive);
        Assert.Equal(IngameScene.TruckPlacedAt, CarParkGameRule.single.userCar.transform.position);
        Assert.Equal("3/6", NodeText.text);
    }
}
