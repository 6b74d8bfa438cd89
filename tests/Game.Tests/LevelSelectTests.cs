/*
 * Starts at the level select that GameTest loads, playing levels and reading the save folder. The
 * tests check the totals and level buttons on an empty folder and after a restart. They also cover
 * the manager surviving scene loads, pickups adding to the totals and the save, and each kind of
 * level goal writing its state and showing its buttons or finished pop-up.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest
{
    [Fact]
    public void EmptySaveFolderShowsZeroTotalsAndHidesEveryLevel()
    {
        // Each total is shown with a leading space.
        Assert.Equal(new[] { " 0", " 0", " 0" }, Totals());
        // Covers every public LevelManager field whose name starts with "button".
        Assert.DoesNotContain(typeof(LevelManager).GetFields().Where(f => f.Name.StartsWith("button")), f => Shown(f.Name));
    }

    [Fact]
    public void ShowsWhatTheSavesSay()
    {
        Load(2);
        Enter("UnlockLevel3");
        Load(10);
        Enter("UnlockLevel11");
        // Restart resets the engine but keeps the save folder, so what shows afterwards comes only
        // from the saved files.
        Restart();
        Assert.True(Shown("button3") && Shown("button3_s") && Shown("button4_forward") && Shown("button4_forward_s"));
        Assert.False(Shown("button2") || Shown("button4"));
        // Level 11 was reached, yet its button stays hidden until the pack is bought.
        Assert.False(Shown("button11"));

        // 45, 100 and 150 is exactly the pack cost that PurchaseTests finds; the earlier level 11
        // unlock is what makes its buttons show once the pack is bought.
        Collect(45, 100, 150);
        Manager.Buy11_21Levels();
        Restart();
        Assert.True(Shown("button11") && Shown("button11_s"));
    }

    [Fact]
    public void ASecondLevelManagerDestroysItself()
    {
        LevelManager first = Manager;
        Load(1);
        Load(0);
        // Only components on live objects are found, so one result means the copy built by scene 0
        // is gone and the kept one remains.
        Assert.Single(Object.FindObjectsOfType(typeof(LevelManager)));
        Assert.Same(first, Manager);
    }

    [Theory]
    [InlineData("Star")]
    [InlineData("Gem")]
    [InlineData("Diamond")]
    public void APlayerCollectsAPickup(string pickup)
    {
        Load(1);
        // Enter tags the object as "Player" by default; exactly one of the three totals becomes "
        // 1", and the pickup's object is destroyed, so Find gives null.
        Enter(pickup);
        Assert.Equal(1, Totals().Count(total => total == " 1"));
        PlayerData saved = SaveSystem.LoadPlayer();
        Assert.Equal(1, saved.stars + saved.gems + saved.diamonds);
        Assert.Null(GameObject.Find(pickup));
    }

    [Fact]
    public void AnotherTagCollectsNothing()
    {
        Load(1);
        Enter("Star", "Enemy");
        Assert.Equal(" 0", Manager.starText.text);
        Assert.NotNull(GameObject.Find("Star"));
        // A wrong tag changes nothing and writes no collectables file at all.
        Assert.False(File.Exists(Path.Combine(saves, "player1.collectables")));
    }

    [Fact]
    public void ReachingAJsonLevelsGoalSavesItAndShowsItsButtons()
    {
        Load(2);
        Enter("UnlockLevel3");
        // The exact text matches the JsonUtility stub, which writes an object of the public
        // fields.
        Assert.Equal("{\"state3\":1}", File.ReadAllText(Path.Combine(saves, "level.3")));
        Assert.True(Shown("UnlockLvl3Info") && Shown("button3") && Shown("button4_forward"));
    }

    [Fact]
    public void ReachingABinaryLevelsGoalSavesItAndShowsItsButtons()
    {
        Load(6);
        Enter("UnlockLevel7");
        Assert.Equal(1, SaveSystem7.LoadPlayer7().state7);
        Assert.True(Shown("UnlockLvl7Info") && Shown("button7") && Shown("button7_s"));
    }

    [Fact]
    public void ReachingLevel11WithoutThePackShowsTheFinishedPopUpOnly()
    {
        Load(10);
        Enter("UnlockLevel11");
        // The level 11 state is saved even without the pack; only the finished pop-up shows.
        Assert.Equal(1, SaveSystem11.LoadPlayer11().state11);
        Assert.True(Shown("FinishedAllAvailableLevels"));
        Assert.False(Shown("button11"));
    }

    [Fact]
    public void FinishingLevel20ShowsTheFinishedAllPopUp()
    {
        Load(20);
        Enter("UnlockLevel21");
        Assert.Equal(1, SaveSystem21.LoadPlayer21().state21);
        Assert.True(Shown("FinishedAllAvailableLevels20"));
    }
}
