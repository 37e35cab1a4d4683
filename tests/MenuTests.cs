/*
 * Opens the pause menu over a player and a sign and checks that it holds the sign and mouse look
 * still. Clicks at fixed screen points set sensitivity, inverted pitch and volume and then resume
 * play. Those settings still hold in mouse look after a level load, and Escape opens the menu
 * again.
 */
using UnityEngine;
using Xunit;

public class MenuTests : World
{
    [Fact]
    public void Menu_holds_play_still_and_its_settings_reach_mouse_look_after_a_level_load()
    {
        MakePlayer();
        DisplayText text = Text<DisplayText>("Sign", "one", "two", "#");
        text.act = true;
        sw.menuactive = true;
        Input.SetAxis("Mouse X", 1);
        Tap("use");
        Assert.Contains("RESUME", GUI.Labels);
        Assert.Equal(0, text.i);
        Assert.Equal(0, look.yRotation);

        Input.Click(960, 455);  // sensitivity 10 of 0..20
        Frames();
        Input.Click(960, 620);  // invert mouse
        Frames();
        Input.Click(860, 555);  // volume 0.25
        Frames();
        Input.Click(960, 330);  // resume
        Frames();
        Assert.False(sw.menuactive);
        Assert.Equal(0.25f, AudioListener.volume, 3);
        Tap("use");
        Assert.Equal(1, text.i);

        Engine.BuildLevel = level => MakePlayer();
        Application.LoadLevel("level2");
        Frames();
        Input.SetAxis("Mouse X", 1);
        Input.SetAxis("Mouse Y", 1);
        Frames();
        // With sensitivity 10 set in the menu, one unit of Mouse X turns yRotation by 10.
        Assert.Equal(10, look.yRotation, 3);
        Assert.Equal(10, look.xRotation, 3);  // inverted: mouse up pitches down

        Key(KeyCode.Escape);
        Frames();
        Assert.True(sw.menuactive);
        Assert.Contains("EXIT", GUI.Labels);
    }
}
