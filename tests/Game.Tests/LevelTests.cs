/*
 * Tests for a level in the ingame scene. StartLevel writes the level number to the save, loads the
 * scene and runs 0.1 s so that the rule has started. MoveTo places the dinosaur and runs 0.1 s so
 * that triggers fire. HitTargets visits the crash targets in index order. These helpers are
 * internal because ExtrasTests uses them too. Money, stars and unlocks are read back from the
 * saved data after the win or fail panel has had time to appear.
 */
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The level (ingame scene): start, driving, crash targets, win, lose, pause, skip (jobs L1-L7).
public class LevelTests : GameTest
{
    /// <summary>
    /// The level number is written before the load, so the new scene starts that level.
    /// </summary>
    internal static CarParkGameRule StartLevel(int level)
    {
        Main.Sington().GetUserData().nowlevel = level;
        GameHost.Start("ingame");
        Engine.Run(0.1f);
        return CarParkGameRule.single;
    }

    internal static GDEUserDataData User => Main.Sington().GetUserData();
    internal static GDELevelDataData LevelData(int level) => Main.Sington().GetNowLevelData(level);

    // Puts the dinosaur on a spot and lets the physics see it there.
    internal static void MoveTo(CarParkGameRule rule, Vector3 at)
    {
        rule.dinosaur.transform.position = at;
        Engine.Run(0.1f);
    }

    /// <summary>
    /// Props of kind 0 are the level's crash targets. L3 shows that kinds 1 and 3 do not count.
    /// Hitting count targets visits indices 0 to count-1.
    /// </summary>
    static void HitTargets(CarParkGameRule rule, int count)
    {
        for (int i = 0; i < count; i++)
        {
            MoveTo(rule, IngameScene.PropPosition(0, i));
        }
    }

    /// <summary>
    /// Uses activeInHierarchy, so a panel under an inactive parent counts as hidden.
    /// </summary>
    static bool Shown(GameObject go) => go.activeInHierarchy;

    [Fact]
    public void L1_TheLevelStartsFromItsDataWithTheDinosaurSpawnedUnderControl()
    {
        CarParkGameRule rule = StartLevel(1);

        // 0.1 s has run since the start, so the timer is just under its starting value.
        Assert.InRange(rule.time, 89f, 90f);
        Assert.Equal("xigua", rule.CrashTargetName);
        Assert.Equal(IngameScene.PropsPerKind, rule.itemlist2.Count);
        Assert.All(rule.itemlist2, item => Assert.Equal("xigua", item.GetComponent<RoadDyItem>().itemName));
        StarDetect bar = rule.uiCtrl.scoreVSUIPanel.playerItem;
        // The star marks and the target are 3, 5 and 7 hits.
        Assert.Equal(new[] { "3", "5", "7" }, new[] { bar.star1Text.text, bar.Star2Text.text, bar.targetScoreText.text });
        Assert.StartsWith("Dinosaur2", rule.dinosaur.name);
        // The dinosaur spawns 0.5 units below the spawn point.
        Assert.Equal(IngameScene.SpawnPoint - new Vector3(0, 0.5f, 0), rule.dinosaur.transform.position);
        Assert.True(rule.dinosaur.canContral);
        Assert.Same(rule.dinosaur.gameObject, UserVehicles.GetSington().nowUserCar);
        Assert.Same(rule.dinosaur.transform, rule.followCamera.target);
        Assert.Equal("InGame", MasterAudio.CurrentPlaylist);
    }

    [Fact]
    public void L2_AxesDriveTheDinosaurOnlyUnderControlAndTheCameraCyclesItsPresets()
    {
        CarParkGameRule rule = StartLevel(4);
        Transform dinosaur = rule.dinosaur.transform;

        Engine.SetAxis("HorizontalAni", 1);
        Engine.Run(0.5f);
        // Half a second of full steer turns the dinosaur 15 to 20 degrees.
        Assert.InRange(dinosaur.eulerAngles.y, 15f, 20f);
        Engine.SetAxis("HorizontalAni", 0);
        Engine.SetAxis("VerticalAni", 0.5f);
        Vector3 before = dinosaur.position;
        Engine.Run(0.5f);
        // Half throttle for 0.5 s covers 9 to 11 units.
        Assert.InRange(Vector3.Distance(before, dinosaur.position), 9f, 11f);
        rule.dinosaur.canContral = false;
        before = dinosaur.position;
        Engine.Run(0.5f);
        Assert.Equal(before, dinosaur.position);

        Assert.Equal("Dinosaur_Back", rule.followCamera.nowFollowData.name);
        GameHost.Click("CameraButton");
        // Without control, the camera button does nothing.
        Assert.Equal("Dinosaur_Back", rule.followCamera.nowFollowData.name);
        rule.dinosaur.canContral = true;
        GameHost.Click("CameraButton");
        Assert.Equal("Dinosaur_BackFar", rule.followCamera.nowFollowData.name);
        GameHost.Click("CameraButton");
        GameHost.Click("CameraButton");
        // Three presses return to the first preset, so the cycle has three presets.
        Assert.Equal("Dinosaur_Back", rule.followCamera.nowFollowData.name);

        Engine.SetAxis("VerticalAni", 0);
        MoveTo(rule, IngameScene.CameraZoneAt);
        // The camera zone overrides the preset while the dinosaur is inside it.
        Assert.Equal("Cam2", rule.followCamera.nowFollowData.name);
        MoveTo(rule, IngameScene.CameraZoneAt + new Vector3(0, 0, 30));
        Assert.Equal("Dinosaur_BackFar", rule.followCamera.nowFollowData.name);
    }

    [Fact]
    public void L2_AWallHoldsAnOverriddenLiveViewInFrontAndItsDriftStaysOutOfTheStoredView()
    {
        CarParkGameRule rule = StartLevel(1);
        SmoothFollow follow = rule.followCamera;
        Transform dinosaur = rule.dinosaur.transform;
        // The wall goes on the Build layer, and cullLayer masks that layer, so the wall check sees
        // it.
        int build = (int)TypeSafe.SRLayers.Build;
        GameObject wall = new GameObject("Wall") { layer = build };
        wall.transform.position = dinosaur.position - 10f * dinosaur.forward;
        wall.AddComponent<BoxCollider>().size = new Vector3(20f, 30f, 1f);
        // The live view (at 8, in front of the wall) gets a farther distance, wall detection and a drift up.
        follow.OverrideCamera(new SmoothFollowData { name = "Dinosaur_Back", distance = 20f, useLineMove = true, lineMoveSpeed = Vector3.up, isDetectWall = true, cullLayer = 1 << build });
        for (int frame = 0; frame < 60; frame++)
        {
            Engine.Step(1f / 60f);
            // The wall stands 10 units behind the dinosaur, so the distance is held near 10 rather
            // than easing out to the 20 asked for.
            Assert.InRange(follow.nowFollowData.distance, 9f, 11f); // held at the wall, not pumping out to 20
        }
        Object.Destroy(wall);
        Engine.Run(0.5f);
        // Once the wall is gone the live view reaches 20, and its upward drift has built up.
        Assert.Equal(20f, follow.nowFollowData.distance); // the new view's distance, not the old view's
        Assert.True(follow.nowFollowData.positionOffset.y > 1f);
        // The stored preset keeps a zero offset. Reloading it by name drops the drift.
        Assert.Equal(Vector3.zero, follow.ReturnCamera("Dinosaur_Back").positionOffset); // the drift stays in the live view
        follow.ChangeCameraByName("Dinosaur_Back");
        Assert.Equal(Vector3.zero, follow.nowFollowData.positionOffset);
    }

    [Fact]
    public void L3_HittingTargetsCountsThemAndFillsTheBarOtherPropsDoNot()
    {
        CarParkGameRule rule = StartLevel(1);
        int others = rule.crashTargetManage.otherCrashItem.Count;
        // Every level has three other prop kinds with PropsPerKind props each.
        Assert.Equal(3 * IngameScene.PropsPerKind, others);
        // The arrow points at the first target left in the list.
        Assert.Equal(IngameScene.PropPosition(0, 0), rule.arrow.lookTarget.position);

        HitTargets(rule, 2);
        Assert.Equal(2, rule.NowCrashItemNum);
        Assert.Equal(IngameScene.PropsPerKind - 2, rule.itemlist2.Count);
        Assert.Equal(IngameScene.PropPosition(0, 2), rule.arrow.lookTarget.position);
        Assert.Equal(150, rule.nowScore);
        Assert.Equal("150", rule.uiCtrl.scoreText.text);
        StarDetect bar = rule.uiCtrl.scoreVSUIPanel.playerItem;
        Assert.Equal("2", bar.scoreText.text);
        // Two of the 7 target hits gives a fill of 2/7.
        Assert.Equal(2f / 7f, bar.fillImage.fillAmount, 3);

        // A target that was already hit does not count again. Of the two other kinds, only one
        // prop leaves the list of others.
        MoveTo(rule, IngameScene.PropPosition(0, 0));
        MoveTo(rule, IngameScene.PropPosition(1, 0));
        MoveTo(rule, IngameScene.PropPosition(3, 0));
        Assert.Equal(2, rule.NowCrashItemNum);
        Assert.Equal(others - 1, rule.crashTargetManage.otherCrashItem.Count);

        foreach (CrashItemBase item in rule.crashTargetManage.otherCrashItem)
        {
            // Destroy takes effect at the end of the frame, so the list is not changed during the
            // loop.
            Object.Destroy(item.gameObject); // props gone without a hit
        }
        Engine.Run(0.1f);
        // With every other prop destroyed, the nearest lookup returns null rather than failing.
        Assert.Null(rule.crashTargetManage.getNearestOtherItem(rule.dinosaur.transform));
    }

    [Fact]
    public void L3_EachPulseOfTheBarOnALargeRiseLeavesTheFistAtItsSize()
    {
        StarDetect bar = StartLevel(1).uiCtrl.scoreVSUIPanel.playerItem;
        Vector3 size = bar.fistImage.transform.localScale;
        GameHost.Execute("menu StarBar Test"); // a rise of 100
        Engine.Run(0.5f);
        GameHost.Execute("menu StarBar Test");
        Engine.Run(0.5f);
        // Two rises 0.5 s apart leave the fist at its first scale.
        Assert.Equal(size, bar.fistImage.transform.localScale);
    }

    [Fact]
    public void L4_ReachingThreeStarsWinsPaysNewStarsOnlyAndUnlocksTheNextLevel()
    {
        // One star is already earned, so only stars two and three pay: 2 x 110 = 220.
        LevelData(1).nowStars = 1;
        int money = User.money;
        CarParkGameRule rule = StartLevel(1);

        HitTargets(rule, 7);
        Assert.Equal(7, rule.NowCrashItemNum);
        // The screen canvas is checked while still inactive, before the 6 s run in which the win
        // panel appears.
        Assert.False(rule.uiCtrl.screenCanvas.activeSelf);
        Engine.Run(6f);

        Assert.True(Shown(rule.uiCtrl.winPanel));
        Assert.True(rule.star1.activeSelf && rule.star2.activeSelf && rule.star3.activeSelf);
        Assert.Equal(3, LevelData(1).nowStars);
        Assert.True(LevelData(2).isunlcok);
        Assert.Equal(money + 2 * 110 + rule.nowScore, User.money);
        Assert.Equal("220", rule.uiCtrl.winTexts[0].text);
        // The win stops time.
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TimeOutWithOneStarWinsWithOneStar()
    {
        CarParkGameRule rule = StartLevel(1);
        // Three hits reach the first star mark, so the timeout is a win with one star.
        HitTargets(rule, 3);
        rule.time = 0.05f;
        Engine.Run(6f);

        Assert.True(Shown(rule.uiCtrl.winPanel));
        Assert.False(rule.isFail);
        Assert.True(rule.star1.activeSelf);
        Assert.False(rule.star2.activeSelf);
        Assert.Equal(1, LevelData(1).nowStars);
    }

    [Fact]
    public void L5_TimeOutBelowOneStarOrADeadZoneFails()
    {
        CarParkGameRule rule = StartLevel(1);
        // Two hits are below the first mark, so the timeout fails.
        HitTargets(rule, 2);
        rule.time = 0.05f;
        Engine.Run(0.5f);
        Assert.True(rule.isFail);
        Assert.Equal("Time Out!", rule.uiCtrl.infoText.text);
        Assert.False(rule.uiCtrl.ctrls[0].activeSelf);
        // A fail shows the cage and hides the controls before the fail panel appears.
        Assert.NotNull(GameObject.Find("Cage(Clone)"));
        Engine.Run(1f);
        Assert.True(Shown(rule.uiCtrl.failPanel));
        Assert.False(Shown(rule.uiCtrl.winPanel));
        Assert.Equal(0, LevelData(1).nowStars);
        Assert.False(LevelData(2).isunlcok);

        // Retry reloads the level, so CarParkGameRule.single must be read again.
        GameHost.Click("Retry");
        Engine.Run(0.1f);
        rule = CarParkGameRule.single;
        MoveTo(rule, IngameScene.DeadZoneAt);
        Assert.Equal("Dead!", rule.uiCtrl.infoText.text);
        Engine.Run(2.5f);
        Assert.True(Shown(rule.uiCtrl.failPanel));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void L6_PauseStopsTimeResumeRestoresItRetryReloadsNextGoesOn()
    {
        CarParkGameRule rule = StartLevel(1);
        GameHost.Click("Pause");
        Assert.True(Shown(rule.uiCtrl.pausePanel));
        float time = rule.time;
        Engine.Run(1f);
        Assert.Equal(time, rule.time);
        GameHost.Click("Resume");
        Assert.False(Shown(rule.uiCtrl.pausePanel));
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(1f);
        // After Resume, one second takes more than 0.9 from the timer.
        Assert.True(rule.time < time - 0.9f);

        GameHost.Click("Pause");
        GameHost.Click("Retry");
        Engine.Run(0.1f);
        Assert.Equal("ingame", SceneManager.GetActiveScene().name);
        // Retry builds a new rule with a full timer and normal time.
        Assert.NotSame(rule, CarParkGameRule.single);
        Assert.InRange(CarParkGameRule.single.time, 89f, 90f);
        Assert.Equal(1f, Time.timeScale);

        rule = CarParkGameRule.single;
        HitTargets(rule, 7);
        Engine.Run(8f); // the win panel, then its buttons
        // Next saves level 2 and returns to the Garage.
        GameHost.Click("Next");
        Engine.Run(0.1f);
        Assert.Equal(2, User.nowlevel);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void M12_TheWinsDoubleButtonPaysTheStarCoinsAgainFliesThemAndCountsUp()
    {
        CarParkGameRule rule = StartLevel(1);
        HitTargets(rule, 7);
        Engine.Run(8f);
        int money = User.money;
        GameHost.Click("DoubleCoins");
        // With no stars earned before, three stars pay 3 x 110 = 330. The double button pays
        // another 330.
        Assert.Equal(money + 330, User.money);
        Engine.Run(1.5f);
        Assert.Equal("+330", GameObject.Find("WinMoneyCounter").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Engine.Run(2f);
        // The win total counts up from 330 to 330 + 330 = 660.
        Assert.Equal("660", rule.uiCtrl.winTexts[0].text);
        Assert.Null(GameObject.Find("DoubleCoins")); // the button goes once counted
    }

    [Fact]
    public void M12_ARewardWithAnotherMultiplierPaysWhatItShowsAndCountsUp()
    {
        CarParkGameRule rule = StartLevel(1);
        HitTargets(rule, 7);
        Engine.Run(8f);
        int money = User.money;
        GameObject.Find("DoubleReward").GetComponent<RewardResponses>().CoinRewardWithAnim(2); // triples the 330
        // A multiplier of 2 pays 2 x 330 = 660, and the total counts up to 330 + 660 = 990.
        Assert.Equal(money + 660, User.money);
        Engine.Run(1.5f);
        Assert.Equal("+660", GameObject.Find("WinMoneyCounter").GetComponentInChildren<UnityEngine.UI.Text>().text);
        Engine.Run(2f);
        Assert.Equal("990", rule.uiCtrl.winTexts[0].text);
    }

    [Fact]
    public void TheRewardTextPlayedTwiceInARowLeavesNoCopyBehind()
    {
        StartLevel(1);
        GameHost.Execute("menu RewardAnim PlayAnim");
        Engine.Run(0.5f);
        GameHost.Execute("menu RewardAnim PlayAnim");
        Assert.NotNull(GameObject.Find("RewardAnimText(Clone)"));
        Engine.Run(3f);
        // The second play replaced the first, so after 3 s no copy is left.
        Assert.Null(GameObject.Find("RewardAnimText(Clone)"));
    }

    [Fact]
    public void L7_WatchingTheAdSkipsToTheNextLevel()
    {
        CarParkGameRule rule = StartLevel(3);
        rule.time = 0.05f;
        // The timeout with no hits fails, and the fail panel is up by 1.5 s.
        Engine.Run(1.5f);
        Assert.True(Shown(rule.uiCtrl.failPanel));

        // The skip saves level 4 as unlocked and current, then loads it. Level 4's targets are
        // house.
        GameHost.Click("SkipLevel");
        Engine.Run(0.1f);
        Assert.Equal(4, User.nowlevel);
        Assert.True(LevelData(4).isunlcok);
        Assert.Equal("ingame", SceneManager.GetActiveScene().name);
        Assert.Equal(4, CarParkGameRule.single.level);
        Assert.Equal("house", CarParkGameRule.single.CrashTargetName);
    }
}
