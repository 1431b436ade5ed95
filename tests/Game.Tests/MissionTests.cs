/*
 * The mission levels are started through LevelTests.StartLevel, using the level numbers and
 * positions in IngameScene. Each test moves the player with LevelTests.MoveTo, direct position
 * changes or input axes, runs frames, and then checks the mission nodes' isActive and isComplete
 * flags, the dinosaur's control and components, balances, and the win or fail panels. Find returns
 * the first object of a type, so each check assumes the level holds one node of that type.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The mission levels (jobs L12-L18): passengers, goods, feeding, parking, transport, ploughing, selling.
public class MissionTests : GameTest
{
    /// <summary>
    /// Each test starts its level through this wrapper, which only forwards to LevelTests.
    /// </summary>
    static CarParkGameRule Start(int level) => LevelTests.StartLevel(level);
    static void MoveTo(CarParkGameRule rule, Vector3 at) => LevelTests.MoveTo(rule, at);
    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    [Fact]
    public void L12_APassengerGetsOnSitsOnTheDinosaurAndGetsOffAtTheStop()
    {
        CarParkGameRule rule = Start(IngameScene.PassengerLevel);
        GetOnNode on = Find<GetOnNode>();
        NPCPersonControl npc = Find<NPCPersonControl>();
        Assert.True(on.isActive);
        // The passenger waits at FirstStop shifted by NpcOffset.
        Assert.Equal(IngameScene.FirstStop + IngameScene.NpcOffset, npc.transform.position);

        // Reaching the stop takes control away while the passenger boards. After 5 s the passenger
        // is parented to the dinosaur at its seat, and control returns.
        MoveTo(rule, IngameScene.FirstStop);
        Assert.False(rule.dinosaur.canContral);
        Engine.Run(5f);
        Assert.Same(rule.dinosaur.transform, npc.transform.parent);
        Assert.Equal(rule.dinosourMachineCon.sit.sitPosition.position, npc.transform.position);
        Assert.True(on.isComplete);
        Assert.True(rule.dinosaur.canContral);

        // At the second stop the passenger is unparented and stands within 0.5 units of the stop.
        // A further 5 s brings up the win panel.
        MoveTo(rule, IngameScene.SecondStop);
        Engine.Run(5f);
        Assert.Null(npc.transform.parent);
        Assert.True(Vector3.Distance(IngameScene.SecondStop, npc.transform.position) <= 0.5f);
        Assert.True(Find<GetOffNode>().isComplete);
        Engine.Run(5f);
        Assert.True(rule.uiCtrl.winPanel.activeInHierarchy);
    }

    [Fact]
    public void L13_AGoodTakenFromTheNpcAndSoldLandsInTheDinosaursBag()
    {
        CarParkGameRule rule = Start(IngameScene.GoodsLevel);
        RecieveGoodsNode node = Find<RecieveGoodsNode>();
        FoodInfo good = Find<FoodInfo>();
        Assert.NotEqual(GoodType.None, good.type);
        // The thought bubble uses flist at the good's type value minus one. The assert above rules
        // out None for this lookup.
        Assert.Same(node.flist[(int)good.type - 1], node.peopleThink.sprite);

        MoveTo(rule, IngameScene.FirstStop);
        // Within 4 s of arrival the good is held at the passenger's holdPoint.
        Engine.Run(4f);
        Assert.Same(Find<NPCPersonControl>().holdPoint, good.transform.parent);
        // Selling detaches the good and switches the bubble to the happy face. After 2 s the good
        // is in the dinosaur's bag and the Sell button is gone.
        GameHost.Click("Sell");
        Assert.Null(good.transform.parent);
        Assert.Same(node.happyFaceSprite, node.peopleThink.sprite);
        Engine.Run(2f);
        Assert.Equal(new[] { good.type }, rule.dinosourMachineCon.dinosaurBag.goods);
        Assert.Null(GameObject.Find("Sell"));
        Assert.True(node.isComplete);
    }

    [Fact]
    public void L14_EatingPays200AndTheFoodForTheDietShows()
    {
        int money = LevelTests.User.money;
        LevelTests.User.nowcar = "Dinosaur3"; // a plant eater
        CarParkGameRule rule = Start(IngameScene.FeedLevel);
        FoodMissionItem2 spot = Find<FoodMissionItem2>();
        DinosaurFoods feed = Find<DinosaurFoods>();
        // A plant eater is shown exactly one grass food and no meat.
        Assert.Equal(1, spot.grassFoods.Count(f => f.activeSelf));
        Assert.All(spot.meatFoods, f => Assert.False(f.activeSelf));
        // Visiting the second stop first pays nothing, so the stops must be visited in order.
        MoveTo(rule, IngameScene.SecondStop);
        Assert.Equal(money, LevelTests.User.money);

        // At the first stop the dinosaur eats: the food is hidden and growth is 3.
        MoveTo(rule, IngameScene.FirstStop);
        Assert.True(rule.dinosaur.animator.GetBool("eat"));
        Assert.False(spot.foodRoot.activeSelf);
        Assert.Equal(3f, rule.dinosourMachineCon.dinosaurGrowth.growth);
        Engine.Run(2.5f);
        Assert.True(spot.isComplete);
        // Once the spot completes, only the third of the dinosaur's foods shows.
        Assert.Equal(new[] { false, false, true }, feed.foods.Select(f => f.activeSelf));
        // Leaving and coming back to the first stop does not start the meal again: control stays
        // on and the count remains 2/4.
        MoveTo(rule, IngameScene.SpawnPoint);
        MoveTo(rule, IngameScene.FirstStop);
        Assert.True(rule.dinosaur.canContral);
        Assert.Equal("2/4", NodeCalculate.GetInstance.showtext.text);

        // The second stop now pays 200 and plays the happy particles. Control is held for 2.5 s,
        // then all foods are hidden.
        MoveTo(rule, IngameScene.SecondStop);
        Assert.Equal(money + 200, LevelTests.User.money);
        Assert.True(rule.dinosourMachineCon.ModeParticleSystem_Happy.isPlaying);
        Assert.False(rule.dinosaur.canContral);
        Engine.Run(2.5f);
        Assert.True(feed.isComplete);
        Assert.True(rule.dinosaur.canContral);
        Assert.All(feed.foods, f => Assert.False(f.activeSelf));
    }

    [Fact]
    public void AMeatEaterIsShownMeatAtBothSpots()
    {
        // nowcar is left at its default, which is a meat eater. That gives one meat food, and
        // after eating one of the first two foods shows while the third stays hidden.
        CarParkGameRule rule = Start(IngameScene.FeedLevel);
        FoodMissionItem2 spot = Find<FoodMissionItem2>();
        Assert.Equal(1, spot.meatFoods.Count(f => f.activeSelf));
        Assert.All(spot.grassFoods, f => Assert.False(f.activeSelf));
        MoveTo(rule, IngameScene.FirstStop);
        Engine.Run(2.5f);
        Assert.Equal(1, Find<DinosaurFoods>().foods.Take(2).Count(f => f.activeSelf));
        Assert.False(Find<DinosaurFoods>().foods[2].activeSelf);
    }

    [Fact]
    public void L15_StandingStillInTheSpotCompletesTheStepDrivingThroughDoesNot()
    {
        CarParkGameRule rule = Start(IngameScene.ParkLevel);
        DinosaurCarParkNode park = Find<DinosaurCarParkNode>();
        // Three seconds at full throttle followed by four seconds coasting ends more than 20 units
        // past the spot in x. Passing through the spot does not complete it.
        Engine.SetAxis("Vertical", 1);
        Engine.Run(3f);
        Engine.SetAxis("Vertical", 0);
        Engine.Run(4f);
        Assert.True(rule.userCar.transform.position.x > IngameScene.ParkAt.x + 20f);
        Assert.False(park.isComplete);

        // The car is placed exactly at the spot, and 0.5 s of standing there completes the step.
        rule.userCar.transform.position = IngameScene.ParkAt;
        Engine.Run(0.5f);
        Assert.True(park.isComplete);
        TriggerTipNode last = Find<TriggerTipNode>(); // its spot was empty at the start: it only waits
        Assert.True(last.isActive && !last.tip.activeSelf);
        Engine.Run(5f);
        Assert.True(rule.uiCtrl.winPanel.activeInHierarchy);
    }

    [Fact]
    public void L16_TheTruckIsPreparedAndTheLuredDinosaurWalksAboard()
    {
        CarParkGameRule rule = Start(IngameScene.TransportLevel);
        DinosaurCarContral truck = rule.userCar.GetComponent<DinosaurCarContral>();
        // The truck starts at its placed position, with its ladder and both foods shown, and the
        // dinosaur's AI is off.
        Assert.Equal(IngameScene.TruckPlacedAt, truck.transform.position);
        Assert.True(truck.ladder.activeSelf && truck.food.activeSelf && truck.playerFood.activeSelf);
        DinosaurAI walk = rule.dinosaur.GetComponent<DinosaurAI>();
        Assert.False(walk.enabled);

        // Reaching the player's food switches the AI on and destroys that food, so Unity's == null
        // is true.
        MoveTo(rule, truck.playerFood.transform.position);
        Assert.True(walk.enabled);
        Assert.True(truck.playerFood == null);
        Engine.SetAxis("VerticalAni", 1f); // the stick, still held, no longer drives it
        Engine.SetAxis("HorizontalAni", 1f);
        Vector3 placed = rule.dinosaur.transform.position;
        Engine.Run(0.5f);
        Assert.Equal(placed, rule.dinosaur.transform.position);
        Engine.Run(2f); // the AI walks it into the cage
        Assert.True(Find<DinosaurCarParkNode>().isComplete);
        Assert.Same(truck.transform, rule.followCamera.target); // the next step turns to the truck
        Assert.True(Find<NoUseNode>().isActive);
        Engine.Run(5f);
        Assert.True(rule.uiCtrl.winPanel.activeInHierarchy);
    }

    [Fact]
    public void L17_TillingCellsRaisesThePercentAnd99CompletesTheNode()
    {
        CarParkGameRule rule = Start(IngameScene.PloughLevel);
        PloughNode node = Find<PloughNode>();
        PlantationClearer plough = rule.userCar.GetComponent<PlantationClearer>();
        Assert.True(rule.PloughObj.activeSelf);
        Assert.False(plough.inOpen);
        GameHost.Click("Plough");
        Assert.True(plough.inOpen);
        Assert.Equal(60f, plough.colterItem.GetCurrentValue());

        Engine.SetAxis("Vertical", 0.3f);
        Engine.Run(3f);
        // The HUD shows an integer followed by %. At 0.3 throttle for 3 s the reading lands
        // between 10 and 90.
        int percent = int.Parse(rule.uiCtrl.ploughText.text.TrimEnd('%'));
        Assert.InRange(percent, 10, 90);
        Assert.True(node.isActive);
        // Six more seconds push the tilled share past 99, which completes the node and hides the
        // plough controls.
        Engine.Run(6f);
        Assert.True(node.isComplete);
        Assert.True(Find<PlantationLevelMission>().missionOffsetFinishPercent > 99f);
        Assert.False(rule.PloughObj.activeSelf);
    }

    [Fact]
    public void AClosedPloughTillsNothing()
    {
        CarParkGameRule rule = Start(IngameScene.PloughLevel);
        Engine.SetAxis("Vertical", 0.3f);
        // Without the Plough tap, 9 s of driving tills nothing.
        Engine.Run(9f);
        Assert.Equal("0%", rule.uiCtrl.ploughText.text);
        Assert.True(Find<PloughNode>().isActive);
    }

    [Theory, InlineData(IngameScene.ParkLevel), InlineData(IngameScene.PloughLevel), InlineData(IngameScene.SellLevel)]
    public void ATruckLevelTimingOutCagesTheDinosaurAndFails(int level)
    {
        CarParkGameRule rule = Start(level);
        // With 0.05 s on the clock, the level times out within the 1.5 s run.
        rule.time = 0.05f;
        Engine.Run(1.5f);
        Assert.NotNull(GameObject.Find("Cage(Clone)"));
        Assert.True(rule.uiCtrl.failPanel.activeInHierarchy);
    }

    /// <summary>
    /// The car is placed 4 units in z past buyer i, and 0.5 s of running lets the buyer register
    /// it.
    /// </summary>
    static SellGoodMission ParkAtBuyer(CarParkGameRule rule, int i)
    {
        rule.userCar.transform.position = IngameScene.BuyersAt[i] + new Vector3(0f, 0f, 4f);
        Engine.Run(0.5f);
        return SellLevelMission.single.list[i];
    }

    [Fact]
    public void L18_TwoBuyersAreServedInTurnAndABuyerWithNoGoodLeftGoesSad()
    {
        CarParkGameRule rule = Start(IngameScene.SellLevel);
        // The second buyer stays hidden until the first has been served.
        Assert.False(SellLevelMission.single.list[1].gameObject.activeSelf);
        for (int i = 0; i < 2; i++)
        {
            SellGoodMission buyer = ParkAtBuyer(rule, i);
            // Each buyer is at step 1 on arrival. Selling finishes the buyer with a happy face
            // within 1 s and shows the next buyer.
            Assert.Equal(1, buyer.step);
            GameHost.Click("Sell");
            Engine.Run(1f);
            Assert.True(buyer.isOver);
            Assert.Same(buyer.happyFaceSprite, buyer.peopleThink.sprite);
            Assert.True(SellLevelMission.single.list[i + 1].gameObject.activeSelf);
        }
        // Two sales empty the truck's goods.
        Assert.Empty(rule.userCar.GetComponentInChildren<GoodTriger>().goods);

        // The third buyer finds no goods, so no Sell button appears and the buyer finishes with
        // the sad face.
        SellGoodMission last = ParkAtBuyer(rule, 2);
        Assert.Null(GameObject.Find("Sell"));
        Assert.True(last.isOver);
        Assert.Same(last.sadFaceSprite, last.peopleThink.sprite);
        Assert.False(SellLevelMission.single.list[0].gameObject.activeSelf);
    }

    [Fact]
    public void AGoodLostFromTheTruckIsReplacedByTheNextOne()
    {
        CarParkGameRule rule = Start(IngameScene.SellLevel);
        ParkAtBuyer(rule, 0);
        SellGoodsUICtrl offer = Find<SellGoodsUICtrl>();
        GameObject first = offer.goods;
        // Pushing the offered good 20 units in z loses it. Within 2.5 s it is destroyed, a new
        // offer shows Good2, and the first buyer is not yet finished.
        first.transform.position += new Vector3(0f, 0f, 20f);
        Engine.Run(2.5f);
        Assert.True(first == null);
        SellGoodsUICtrl next = Find<SellGoodsUICtrl>();
        Assert.NotSame(offer, next);
        Assert.Equal("Good2", next.goods.name);
        Assert.False(SellLevelMission.single.list[0].isOver);
    }
}
