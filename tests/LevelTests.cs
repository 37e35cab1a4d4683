/*
 * Loads levels through Engine.BuildLevel and Application.LoadLevel and checks the switch flags on
 * sw. A switch fades, plays its sound and, once that ends, loads its scene and moves the player to
 * its coordinates. FadeIn holds black and then lightens, the level2 switch passes through four
 * scenes in turn after the first visits, and a level's setup removes an object once its flag is
 * set.
 */
using UnityEngine;
using Xunit;

public class LevelTests : World
{
    [Fact]
    public void Switch_fades_plays_then_loads_its_scene_with_the_player_at_its_coordinates()
    {
        MakePlayer();
        GameObject hatch = Obj("Hatch");
        Sound(hatch, 0.5f);
        BasicSwitchScript s = hatch.AddComponent<BasicSwitchScript>();
        hatch.AddComponent<HatchToChapelSetLightsToOn>();
        s.sce = "level7";
        s.changecoors = true;
        s.changex = 5; s.changey = 1; s.changez = -3; s.changerot = 90;
        s.act = true;
        Frames();
        Assert.Equal(2, sw.fadein);
        Assert.Contains("sound Hatch", log);
        Assert.True(sw.TunnelLightsTurnOnAutomatically);
        Assert.False(Loaded("level7"));

        Engine.BuildLevel = level => MakePlayer();
        // The hatch sound was made with a length of 0.5, and level7 has loaded half a second
        // later.
        Engine.Run(0.5f);
        Assert.True(Loaded("level7"));
        Frames(30);
        // Thirty frames after the load, the player stands at changex, changey, changez and is
        // turned changerot degrees about y.
        Assert.Equal(new Vector3(5, 1, -3), player.transform.position);
        Assert.Equal(90, player.transform.eulerAngles.y, 1);
        Assert.False(sw.changecoors);
        Assert.True(sw.fadein < 1 && sw.fadein > 0.8f);  // the cover fades over five seconds
    }

    [Fact]
    public void Fade_in_overlay_stays_black_then_falls()
    {
        FadeIn fade = Obj("Fade").AddComponent<FadeIn>();
        fade.HOWLONGBLACK = 1;
        Engine.Run(1);
        Assert.Equal(1, FadeIn.fadein);
        Engine.Run(1);
        // Black through the first second, then 0.1 lighter by the end of the next, giving 0.9 at
        // two seconds.
        Assert.Equal(0.9f, FadeIn.fadein, 2);
    }

    [Fact]
    public void After_the_three_first_visits_switches_loop_hell_star_cellar_spindle()
    {
        sw.FirstTimeCellar = sw.FirstTimeStars = sw.FirstTimeHell = true;
        Engine.BuildLevel = level =>
        {
            Text<DisplayText>("IntroText2");
            Obj("AS").AddComponent<ActivateScareBillboardsScript>().boards = Obj("boards");
            Sound(Obj("FootstepsAudio"));
            GameObject o = Obj("Switch");
            Sound(o, 0.1f);
            BasicSwitchScript s = o.AddComponent<BasicSwitchScript>();
            s.sce = "level2";
            s.act = true;
        };
        Engine.BuildLevel("level2");
        // Two seconds are enough for the switch to pass through all four scenes and come back to
        // level2 with no error logged.
        Engine.Run(2);
        Assert.Equal(new[] { "level 3 HellScene", "level 14 StarScene", "level 12 cellarscene", "level 13 SpindleScene", "level 2 level2" },
            log.FindAll(l => l.StartsWith("level")).GetRange(0, 5));
        Assert.DoesNotContain(log, l => l.StartsWith("error"));
    }

    [Theory]
    [InlineData(1, "WentDownHatch", "ExamineHatch")]
    [InlineData(1, "FirstTimeIsland", "IntroTextTrigger")]
    [InlineData(7, "TunnelBoardsWereDestroyed", "BoardedOff")]
    [InlineData(7, "HaveCrowbar", "PunchBoards")]
    [InlineData(8, "HaveKey", "DoorLocked")]
    [InlineData(8, "HaveMap", "TakeMap")]
    [InlineData(8, "TimeForLooping", "GunTest")]
    [InlineData(10, "HavePaper1", "Paper1")]
    [InlineData(3, "HavePaper2", "ExaminePaper2")]
    [InlineData(12, "CellarBoardsWereDestroyed", "Blockage")]
    [InlineData(12, "FirstTimeCellar", "MusicTriggerIntro")]
    [InlineData(11, "DonePoisonIntro", "IntroTextTrigger")]
    [InlineData(14, "FirstTimeStars", "IntroTextTrigger")]
    public void Level_setup_removes_what_an_earlier_visit_used_up(int level, string flag, string name)
    {
        // Each load builds only the named object, so whether it survives depends on the level's
        // own setup.
        Engine.BuildLevel = l => Obj(name);
        Application.LoadLevel(level);
        Frames(2);
        Assert.NotNull(GameObject.Find(name));

        // The flag is set on sw by its field name through reflection, before the level is loaded
        // again.
        typeof(SwitchingObjectScript).GetField(flag).SetValue(sw, true);
        Application.LoadLevel(level);
        Frames(2);
        Assert.Null(GameObject.Find(name));
    }
}
