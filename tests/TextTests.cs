/*
 * Covers the dialogue scripts: stepping lines on use or by time, the "#" end marker, skipping, the
 * endings that load scenes, and the timed triggers that open texts. World.Text builds each text
 * and setting act opens it. Each test reads GUI.Labels, UseButton.state, SwitchingObjectScript
 * flags and the level log.
 */
using UnityEngine;
using Xunit;

public class TextTests : World
{
    [Fact]
    public void Dialogue_box_steps_one_line_a_use_and_skips_only_when_it_may()
    {
        DisplayText t = Text<DisplayText>("Sign", "one", "two", "#");
        t.act = true;
        Frames();
        Assert.Contains("one", GUI.Labels);
        // While a text is open UseButton.state is 2; closing it returns the state to 0.
        Assert.Equal(2, UseButton.state);
        Tap("use");
        Assert.Contains("two", GUI.Labels);

        // With the menu open a use doesn't advance: i stays at 1, the index of "two".
        sw.menuactive = true;
        Tap("use");
        Assert.Equal(1, t.i);
        sw.menuactive = false;

        t.CanSkip = false;
        Tap("skip");
        Assert.True(t.act);
        t.CanSkip = true;
        Tap("skip");
        Assert.False(t.act);
        Assert.Equal(0, UseButton.state);
        // Skipping closes the text without marking it read.
        Assert.False(t.alreadyread);
    }

    [Fact]
    public void Hash_ends_the_text_and_the_hatch_records_it()
    {
        DisplayText hatch = Text<DisplayText>("ExamineHatch", "#");
        // A text of only "#" ends at once. On ExamineHatch it also sets WentDownHatch, and
        // deleteme removes the object.
        hatch.deleteme = true;
        hatch.act = true;
        Frames(2);
        Assert.True(hatch.alreadyread);
        Assert.True(sw.WentDownHatch);
        Assert.Null(GameObject.Find("ExamineHatch"));

        DisplayText begin = Text<DisplayText>("BeginText", "welcome", "#");
        begin.gameObject.AddComponent<BeginTextSwitchScene>();
        begin.act = true;
        Frames();
        Assert.False(Loaded("Scene3"));
        // One use steps past "welcome" to "#", and the next frame loads Scene3.
        Tap("use");
        Frames();
        Assert.True(Loaded("Scene3"));
    }

    [Theory]
    [InlineData(typeof(DisplayTextFinal), "hevenscene")]
    [InlineData(typeof(DisplayTextBadFinal), "goodendscene")]
    [InlineData(typeof(DisplayRogerNoteText), "chapelscene")]
    public void Ending_text_loads_its_scene_at_the_hash(System.Type type, string scene)
    {
        float fadeAtLoad = 0;
        // The callback records sw.fadein at the moment the level loads, so the test can check that
        // the final ending has set it to 2 before the switch.
        Engine.BuildLevel = l => fadeAtLoad = sw.fadein;
        GameObject o = Obj("Ending");
        Component t = o.AddComponent(type);
        // dialogue and act are set by reflection so one test body covers all three types.
        type.GetField("dialogue").SetValue(t, new[] { "last words", "#" });
        type.GetField("act").SetValue(t, true);
        Frames();
        Assert.Contains("last words", GUI.Labels);
        Tap("use");
        Frames();
        Assert.True(Loaded(scene));
        if (type == typeof(DisplayTextFinal)) Assert.Equal(2, fadeAtLoad);
    }

    [Fact]
    public void End_text_steps_by_time_then_gives_back_mouse_look_and_goes()
    {
        MakePlayer();
        // Mouse look starts disabled so the test can see the end text turn it back on.
        look.enabled = false;
        DisplayEndText t = Text<DisplayEndText>("EndText", "a", "b", "#");
        // each = 1 gives every line one second: "a" shows by 0.5 s, "b" by 1.5 s, and the text is
        // past "#" by 2.5 s.
        t.each = 1;
        t.playerobject = player;
        Engine.Run(0.5f);
        Assert.Contains("a", GUI.Labels);
        Engine.Run(1);
        Assert.Contains("b", GUI.Labels);
        Engine.Run(1);
        Assert.True(look.enabled);
        Assert.Null(GameObject.Find("EndText"));
    }

    [Fact]
    public void Timed_triggers_open_their_text_once_after_tim_seconds()
    {
        DisplayText a = Text<DisplayText>("a"), b = Text<DisplayText>("b"), cellar = Text<DisplayText>("cellar"),
            space = Text<DisplayText>("space"), space2 = Text<DisplayText>("space2");
        DisplayRogerNoteText roger = Text<DisplayRogerNoteText>("roger");
        DisplayTextBadFinal bad = Text<DisplayTextBadFinal>("bad"), bad2 = Text<DisplayTextBadFinal>("bad2");
        GameObject o = Obj("Triggers");
        TextTrigger t1 = o.AddComponent<TextTrigger>();
        (t1.ob, t1.tim) = (a.gameObject, 1);
        TextTrigger2 t2 = o.AddComponent<TextTrigger2>();
        (t2.ob, t2.tim) = (b.gameObject, 1);
        TextTriggerBeginCellar t3 = o.AddComponent<TextTriggerBeginCellar>();
        (t3.ob, t3.tim) = (cellar.gameObject, 1);
        TextTriggerSpace t4 = o.AddComponent<TextTriggerSpace>();
        (t4.ob, t4.ob2, t4.tim) = (space.gameObject, space2.gameObject, 1);
        RogerTextTrigger t5 = o.AddComponent<RogerTextTrigger>();
        (t5.ob, t5.tim) = (roger.gameObject, 1);
        BadEndTextTrigger t6 = o.AddComponent<BadEndTextTrigger>();
        (t6.ob, t6.ob2, t6.tim) = (bad.gameObject, bad2.gameObject, 1);
        // These flags let the cellar and space triggers run; with them the space trigger opens
        // space2 rather than space.
        sw.FirstTimeCellar = sw.FirstTimeStars = true;

        // The menu holds the paused ones back.
        sw.menuactive = true;
        Engine.Run(1.5f);
        Assert.True(a.act);
        Assert.False(b.act || roger.act || bad.act);
        Assert.False(cellar.act);  // FirstTimePoison is not set
        Assert.True(space2.act && !space.act);

        sw.menuactive = false;
        // Once the menu closes, the held triggers fire: b, roger and bad open, while bad2 stays
        // closed.
        Engine.Run(1.5f);
        Assert.True(b.act && roger.act && bad.act && !bad2.act);
        // Closing a by hand and running on shows that its trigger doesn't fire a second time.
        a.act = false;
        Engine.Run(1.5f);
        Assert.False(a.act);
    }
}
