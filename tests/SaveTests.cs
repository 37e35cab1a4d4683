/*
 * Checks saving on exit and loading from the main menu. Each test instance keeps its save files
 * under a fresh temporary folder. The first test exits on level8 holding the key and reloads it in
 * a new game; the second shows that exiting the note level writes nothing.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : World
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "save-test-" + System.Guid.NewGuid());

    [Fact]
    public void Exit_on_a_level_saves_and_quits_and_load_brings_back_the_level_and_flags()
    {
        Application.persistentDataPath = dir;
        // BuildLevel puts a key object into every loaded level, so the load test can see the
        // level's own setup remove it.
        Engine.BuildLevel = level => Obj("key");
        Application.LoadLevel("level8");
        Frames();
        sw.HaveKey = true;
        sw.menuactive = true;
        Frames();
        Input.Click(960, 830);  // EXIT
        Frames();
        Assert.Contains("quit", log);

        // A new game: a fresh SwitchObject(Clone), then LOAD GAME.
        NewGame();
        Assert.False(sw.HaveKey);
        Engine.BuildLevel = level => Obj("key");
        sw.menuactive = true;
        Frames();
        Input.Click(960, 730);
        Frames(2);
        Assert.Equal(8, Application.loadedLevel);
        Assert.True(sw.HaveKey);
        Assert.Null(GameObject.Find("key"));  // doinitstuff took the key away again
    }

    [Fact]
    public void Exit_on_the_note_level_writes_no_save()
    {
        Application.persistentDataPath = dir;
        Application.LoadLevel("rogernotescene");
        Frames();
        menu.ExGame();
        Assert.Contains("quit", log);
        Assert.False(Directory.Exists(dir));
    }
}
