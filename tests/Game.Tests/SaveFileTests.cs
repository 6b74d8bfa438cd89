/*
 * Checks that loading a level's save rejects a file written by another level's save code with a
 * SerializationException, and that a missing file gives null and logs its path.
 */
using System.IO;
using System.Runtime.Serialization;
using UnityEngine;
using Xunit;

public class SaveFileTests : GameTest
{
    string SaveOf(string file) => Path.Combine(saves, file);

    void SaveLevel10()
    {
        SaveSystem10.SavePlayer10(new GameObject("goal").AddComponent<UnlockLevel10>());
    }

    [Fact]
    public void TheSharedBinderRefusesAFileOfAnotherType()
    {
        SaveLevel10();
        // Copying level 10's file under level 11's name makes the loader read data of another
        // type.
        File.Copy(SaveOf("level.10"), SaveOf("level.11"));
        Assert.Throws<SerializationException>(() => SaveSystem11.LoadPlayer11());
    }

    [Fact]
    public void ALevelsOwnBinderRefusesAFileOfAnotherType()
    {
        SaveLevel10();
        File.Copy(SaveOf("level.10"), SaveOf("level.7"));
        Assert.Throws<SerializationException>(() => SaveSystem7.LoadPlayer7());
    }

    [Fact]
    public void AMissingFileLogsAnErrorAndGivesNull()
    {
        Assert.Null(SaveSystem8.LoadPlayer8());
        // The logged message must hold the full path that SaveOf builds.
        Assert.Contains("Save file not found in " + SaveOf("level.8"), log.ToString());
    }
}
