using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// A level's mission chain (job L11): steps in order, the HUD count, tips that wait for a tap, the end.
public class MissionChainTests : GameTest
{
    static Text NodeText => NodeCalculate.GetInstance.showtext;

    [Fact]
    public void L11_StepsRunInOrderATipWaitsForATapAndTheLastStepCompletesTheLevel()
    {
        CarParkGameRule rule = LevelTests.StartLevel(IngameScene.ChainLevel);
        TipNode tip = Object.FindObjectOfType<TipNode>();
        Assert.NotNull(rule.dinosaur);
        Assert.Equal("1/3", NodeText.text);
        Assert.True(tip.isActive);
        Assert.False(tip.tip.activeSelf);

        Engine.Run(1f);
        Assert.True(tip.tip.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);
        GameHost.Click("Tip");
        Assert.True(tip.isActive);

        Engine.Run(1f);
        GameHost.Click("Tip");
        Assert.True(tip.isComplete);
        Assert.False(tip.tip.activeSelf);
        Assert.Equal("3/3", NodeText.text);
        Assert.True(Object.FindObjectOfType<CompleteLevelNode>().isComplete);

        Engine.Run(5f);
        Assert.True(rule.uiCtrl.winPanel.activeInHierarchy);
        Assert.True(LevelTests.LevelData(IngameScene.ChainLevel + 1).isunlcok);
    }

    [Fact]
    public void AStepThatStartsItselfRunsOnceAndTheChainWaitsForIt()
    {
        // Level 1 here: the spawn, a step that places the car, then a tip.
        GameObject level = Engine.Prefab("Level");
        DinosaurLoader loader = AddNode<DinosaurLoader>(level);
        loader.position = Child(loader, "SpawnPoint").transform;
        loader.position.gameObject.AddComponent<MeshRenderer>();
        SetCarPositionNode place = AddNode<SetCarPositionNode>(level);
        place.transform.position = new Vector3(5, 0, 5);
        place.view = Child(place, "View");
        TipNode tip = AddNode<TipNode>(level);
        tip.tip = Child(tip, "Tip");
        Engine.SceneBuilder = scene =>
        {
            IngameScene.Build();
            Engine.AddAsset("Level/Level1", level);
        };
        Main.Sington();
        SceneManager.LoadScene("ingame");
        Engine.Step(1f / 60f);
        Engine.Step(1f / 60f);
        CarParkGameRule rule = CarParkGameRule.single;
        rule.userCar = new GameObject("Truck").AddComponent<RCCCarControllerV2>();
        SetCarPositionNode placed = Object.FindObjectOfType<SetCarPositionNode>();
        Assert.True(placed.isActive);

        Engine.Run(0.5f);
        Assert.Equal(new Vector3(5, 0, 5), rule.userCar.transform.position);
        Assert.True(placed.isComplete);
        Assert.Equal("2/3", NodeText.text);
        Assert.True(Object.FindObjectOfType<TipNode>().isActive);
    }

    static GameObject Child(Component parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    static T AddNode<T>(GameObject level) where T : MissionNode
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.transform.SetParent(level.transform);
        T node = go.AddComponent<T>();
        node.nodeName = go.name;
        return node;
    }
}
