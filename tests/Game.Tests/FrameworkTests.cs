/*
 * Tests for the framework pieces the screens use: NotificationCenter dispatch by method name, the
 * WidgetManager stack, the watch-ad button callbacks and ChangeScene. The tests build their own
 * objects and assets, and only the scene test loads a scene.
 */
using milaTor.Widget;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The shared framework the screens rest on: notifications, the widget stack, rewarded ads, scene changes.
public class FrameworkTests : GameTest
{
    /// <summary>
    /// The handlers are private, which shows that dispatch reaches non-public methods. WithNote
    /// keeps the notification it receives, and Plain takes none and only counts calls.
    /// </summary>
    class Listener : MonoBehaviour
    {
        public NotificationCenter.Notification got;
        public int plain;
        private void WithNote(NotificationCenter.Notification note) { got = note; }
        private void Plain() { plain++; }
    }

    [Fact]
    public void NotificationsReachPrivateHandlersAndDropDestroyedObservers()
    {
        var withNote = new GameObject("a").AddComponent<Listener>();
        var plain = new GameObject("b").AddComponent<Listener>();
        var gone = new GameObject("c").AddComponent<Listener>();
        var sender = new GameObject("sender").transform;
        NotificationCenter.DefaultCenter.AddObserver(withNote, "WithNote");
        // This observer is destroyed before any post, and the test then expects it to receive
        // nothing.
        NotificationCenter.DefaultCenter.AddObserver(gone, "WithNote");
        NotificationCenter.DefaultCenter.AddObserver(plain, "Plain");
        // No method has this name. Posting to it must neither throw nor reach another handler.
        NotificationCenter.DefaultCenter.AddObserver(plain, "NoSuchMethod");
        Object.DestroyImmediate(gone.gameObject);

        NotificationCenter.DefaultCenter.PostNotification(sender, "WithNote");
        NotificationCenter.DefaultCenter.PostNotification(sender, "Plain");
        NotificationCenter.DefaultCenter.PostNotification(sender, "NoSuchMethod");

        Assert.Same(sender, withNote.got.sender);
        // The count of 1 shows that the NoSuchMethod post did not call Plain.
        Assert.Equal(1, plain.plain);
        Assert.Null(gone.got);
    }

    [Fact]
    public void WidgetStackPushesPopsAndFinds()
    {
        GameObject settings = Engine.Prefab("Settings");
        settings.AddComponent<SettingPanel>();
        // Registered under "Widget/<name>", the path from which Push loads each widget.
        Engine.AddAsset("Widget/SettingPanel", settings);
        GameObject daily = Engine.Prefab("Daily");
        daily.AddComponent<DailyPanel>();
        Engine.AddAsset("Widget/DailyPanel", daily);
        WidgetManager manager = WidgetManager.Instance;

        manager.Push(WidgetName.SettingPanel, true, true, false, false);
        Widget first = manager.GetWidget(WidgetName.SettingPanel);
        manager.Push(WidgetName.DailyPanel);
        Assert.Equal(2, manager.nowStackSize);
        Assert.IsType<DailyPanel>(manager.GetWidget(WidgetName.DailyPanel));
        // Pushing a second widget deactivates the one below it.
        Assert.False(first.gameObject.activeSelf);

        // Popping removes the DailyPanel from the lookup and shows SettingPanel again. Within 1 s
        // its object is gone from the scene.
        manager.Pop(true);
        Assert.Equal(1, manager.nowStackSize);
        Assert.Null(manager.GetWidget(WidgetName.DailyPanel));
        Assert.True(first.gameObject.activeSelf);
        Engine.Run(1f);
        Assert.Empty(Object.FindObjectsOfType<DailyPanel>());
        manager.Pop();
        Engine.Step(0.1f);
        Assert.Equal(0, manager.nowStackSize);
        // Unity's overloaded == makes a destroyed object compare equal to null, so this checks
        // that the last pop destroyed SettingPanel.
        Assert.True(first == null);
    }

    [Fact]
    public void ATapOnAWatchAdButtonRunsItsFinishActionOnceWatched()
    {
        var button = new GameObject("watch").AddComponent<RewardWatchAdButton>();
        RewardWatchAdButton asked = null;
        int finished = 0;
        // The button passes itself to this callback, which asks the SDK to play the ad for it.
        button.availableActionButton = b => { asked = b; SDKManager.Instance().WatchRewardAd(b); };
        button.finishWatchAdAction = () => finished++;

        // A click needs no event data.
        button.OnPointerClick(null);

        Assert.Same(button, asked);
        // Watching finishes before the click returns, so the finish action has run exactly once.
        Assert.Equal(1, finished);
    }

    [Fact]
    public void ChangeSceneRecordsTheSceneLeft()
    {
        SceneManager.LoadScene("Garage");
        // One step lets the Garage load become the active scene.
        Engine.Step(0.1f);
        ChangeScene.StartChange("Cover", 2f);
        // The scene being left is recorded as soon as the change starts, before the 2 s pass.
        Assert.Equal("Garage", ChangeScene.lastSceneName);
        Engine.Run(2.5f);
        Assert.Equal("Cover", SceneManager.GetActiveScene().name);
    }
}
