/*
 * Reads and edits the data Main hands out, checking four things: the starting values from the data
 * file, that changes made on the returned objects survive Restart, that a level number past the
 * last gives null, and that Car keys keep file order. Each test fetches Main through Sington, and
 * the one that restarts uses the instance Restart returns afterwards.
 */
using System.Linq;
using GameDataEditor;
using UnityEngine;
using Xunit;

// D1: game data and progress, through Main as the game reaches it.
public class DataTests : GameTest
{
    [Fact]
    public void DataLoadsFromTheFile()
    {
        Main main = Main.Sington();
        GDEUserDataData user = main.GetUserData();
        // Comparing one tuple checks all four starting fields in a single assertion, and a failure
        // shows every field at once.
        Assert.Equal((1000, 1, "Dinosaur2", "scene1"), (user.money, user.nowlevel, user.nowcar, user.nowScene));
        GDELevelDataData level = main.GetNowLevelData(1);
        Assert.True(level.isunlcok);
        Assert.True(level.Time > 0 && level.g1st > 0);
        Assert.False(main.GetNowLevelData(2).isunlcok);
    }

    [Fact]
    public void ChangesPersistAcrossARestart()
    {
        Main main = Main.Sington();
        // The test makes no save call between these edits and Restart, so it expects edits made
        // straight on the returned objects to be kept.
        main.GetUserData().money += 250;
        main.GetNowLevelData(3).nowStars = 2;
        GDECarData car;
        main.GetGameDate().TryGetCustom("Dinosaur3", out car);
        car.isunlcok = true;
        car.oldPosition = new Vector3(1f, 2f, 3f);
        car.paint_list[1].isunlcok = true;

        // Every check below reads through the Main that Restart returns, not the instance edited
        // above.
        main = Restart();
        Assert.Equal(1250, main.GetUserData().money);
        Assert.Equal(2, main.GetNowLevelData(3).nowStars);
        main.GetGameDate().TryGetCustom("Dinosaur3", out car);
        Assert.True(car.isunlcok);
        Assert.Equal(new Vector3(1f, 2f, 3f), car.oldPosition);
        Assert.True(car.paint_list[1].isunlcok);
    }

    [Fact]
    public void ALevelPastTheLastIsNull()
    {
        Main main = Main.Sington();
        // The LevelData key count is used as the number of the last level, so levels run from 1 up
        // to that count. With 10 keys, level 10 gives data and level 11 gives null.
        int last = main.GetKeysBySchema("LevelData").Count;
        Assert.NotNull(main.GetNowLevelData(last));
        Assert.Null(main.GetNowLevelData(last + 1));
    }

    [Fact]
    public void CarsComeInFileOrderWithTheirItems()
    {
        Main main = Main.Sington();
        // Assert.Equal on two sequences compares them item by item in order, so Dinosaur1 to
        // Dinosaur8 must come out in file order. An unknown schema must give an empty collection,
        // neither null nor an exception.
        Assert.Equal(Enumerable.Range(1, 8).Select(i => "Dinosaur" + i), main.GetKeysBySchema("Car"));
        Assert.Empty(main.GetKeysBySchema("NoSuchSchema"));
        GDECarData first, last;
        main.GetGameDate().TryGetCustom("Dinosaur1", out first);
        main.GetGameDate().TryGetCustom("Dinosaur8", out last);
        Assert.False(first.isunlcok); // the gift dinosaur
        Assert.Equal("car1_Paint1", first.nowpaint.Key);
        Assert.True(first.paint_list[0].isunlcok);
        Assert.False(last.isunlcok);
        Assert.Empty(last.wheel_list);
    }
}
