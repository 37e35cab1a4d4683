/*
 * Exercises the use-triggered objects. Usable builds each one on a GameObject carrying
 * BasicUseObject, a sound and an Animation, and Use fires it by setting act and running a frame.
 * The tests then check what each object changes: animations, layers, lights, particles,
 * SwitchingObjectScript flags, the sound log, destroyed objects, and the portal the lever picks
 * from a button pattern.
 */
using UnityEngine;
using Xunit;

public class ObjectTests : World
{
    /// <summary>
    /// World.Sound names the clip after the object, which is why a use shows in the log as "sound
    /// &lt;name&gt;". T is added last, onto an object that already holds the other three.
    /// </summary>
    static T Usable<T>(string name) where T : Component
    {
        GameObject o = Obj(name);
        o.AddComponent<BasicUseObject>();
        Sound(o);
        o.AddComponent<Animation>();
        return o.AddComponent<T>();
    }

    /// <summary>
    /// Only one frame runs here. Where a result lands later, as with drawer.open, the test runs
    /// more frames itself.
    /// </summary>
    static void Use(Component c)
    {
        c.GetComponent<BasicUseObject>().act = true;
        Frames();
    }

    /// <summary>
    /// A length of 1 lets Engine.Run(1.1f) in the lever test pass an event placed at time 1.
    /// </summary>
    static AnimationClip Clip(Animation a, string name)
    {
        var c = new AnimationClip { name = name, length = 1 };
        a.AddClip(c, name);
        return c;
    }

    [Fact]
    public void One_use_toggles_each_usable_object_once()
    {
        AnimateDrawer drawer = Usable<AnimateDrawer>("Drawer");
        Clip(drawer.animation, "DrawerOpen");
        Clip(drawer.animation, "DrawerClose");
        Use(drawer);
        Assert.True(drawer.animation.IsPlaying("DrawerOpen"));
        Assert.Equal("CLOSE DRAWER", drawer.GetComponent<BasicUseObject>().nam);
        Assert.Contains("sound Drawer", log);
        // open turns true a frame after the use, not in the same frame.
        Frames();
        Assert.True(drawer.open);
        Use(drawer);
        Assert.True(drawer.animation.IsPlaying("DrawerClose"));

        AnimateCupboardDoor door = Usable<AnimateCupboardDoor>("Cupboard");
        door.piv = door.gameObject;
        Clip(door.animation, "CupboardOpen");
        Use(door);
        Assert.True(door.animation.IsPlaying("CupboardOpen"));
        // Opening moves the cupboard to layer 19, and the second use returns it to 0.
        Assert.Equal(19, door.gameObject.layer);
        Use(door);
        Assert.Equal(0, door.gameObject.layer);

        ButtonOnOff button = Usable<ButtonOnOff>("Button");
        button.lgt = Obj("Light");
        // A frame with no use leaves the light off; the use then turns it on.
        Frames();
        Assert.False(button.lgt.active);
        Use(button);
        Assert.True(button.onoff && button.lgt.active);

        DoorButtonScript indicator = Usable<DoorButtonScript>("Indicator");
        indicator.indicate = Obj("Ind");
        indicator.indicate.active = false;
        Use(indicator);
        Assert.True(indicator.indicate.active);

        TurnLightsOnOff lights = Usable<TurnLightsOnOff>("Lights");
        lights.sys = Obj("Lamps");
        Use(lights);
        Assert.False(lights.sys.active);
        // The lights are one-shot: the use clears act again.
        Assert.False(lights.GetComponent<BasicUseObject>().act);

        SinkOnOffScript sink = Usable<SinkOnOffScript>("Sink");
        sink.partsys = Obj("Water");
        sink.partsys.AddComponent<ParticleSystem>();
        Sound(sink.partsys);
        Use(sink);
        Assert.Equal(20, sink.partsys.particleSystem.emissionRate);
        Assert.True(sink.partsys.audio.isPlaying);
        // The sink follows act instead of toggling on each use. Clearing act by hand drops
        // emission to 0 and stops the water sound.
        sink.GetComponent<BasicUseObject>().act = false;
        Frames();
        Assert.Equal(0, sink.partsys.particleSystem.emissionRate);
        Assert.False(sink.partsys.audio.isPlaying);
    }

    [Fact]
    public void Door_control_cycles_and_opens_the_door_its_indicator_allows()
    {
        DoorControlScript c = Usable<DoorControlScript>("Control");
        (c.door1, c.door2, c.door3, c.ind1, c.ind2, c.ind3) = (Obj("d1"), Obj("d2"), Obj("d3"), Obj("i1"), Obj("i2"), Obj("i3"));
        Clip(c.animation, "ArrowTurn1");
        // With ind2 inactive, three uses take state from 0 through 1 and back to 0, where door1
        // goes inactive.
        c.ind2.active = false;
        Use(c);
        Assert.Equal(1, c.state);
        Assert.True(c.animation.IsPlaying("ArrowTurn1"));
        Assert.True(c.door1.active && c.door2.active && c.door3.active);
        Use(c);
        Use(c);
        Assert.Equal(0, c.state);
        Assert.False(c.door1.active);
    }

    [Fact]
    public void Once_only_objects_fire_once_and_keep_their_flags()
    {
        RadioScript radio = Usable<RadioScript>("Radio");
        PlaysoundOnAction bell = Usable<PlaysoundOnAction>("Bell");
        SpikeButtonScript spike = Usable<SpikeButtonScript>("Spike");
        (spike.spikeon, spike.ssound) = (spike.gameObject, Obj("SpikeSound"));
        Sound(spike.ssound);
        Use(radio);
        Use(bell);
        Assert.False(bell.GetComponent<BasicUseObject>().act);
        Use(spike);
        // A second use of the spike must add no second "sound SpikeSound" entry.
        Use(spike);
        Assert.Single(log, "sound Radio");
        Assert.Single(log, "sound Bell");
        Assert.Single(log, "sound SpikeSound");

        DrinkCup cup = Usable<DrinkCup>("Cup");
        cup.gameObject.AddComponent<Renderer>();
        DisplayText text = cup.gameObject.AddComponent<DisplayText>();
        // Using the cup opens its own DisplayText and hides its renderer.
        text.dialogue = new[] { "gulp", "#" };
        Use(cup);
        Assert.True(text.act);
        Assert.False(cup.renderer.enabled);

        DestroyBoardsScripts tunnel = Usable<DestroyBoardsScripts>("TunnelBoards");
        DestroyBoards2Script cellar = Usable<DestroyBoards2Script>("CellarBoards");
        (tunnel.boards, tunnel.snd, tunnel.boardparts) = (Obj("b1"), Obj("s1"), Obj("p1"));
        (cellar.boards, cellar.snd, cellar.boardparts) = (Obj("b2"), Obj("s2"), Obj("p2"));
        foreach (GameObject o in new[] { tunnel.snd, tunnel.boardparts, cellar.snd, cellar.boardparts }) Sound(o).gameObject.AddComponent<ParticleSystem>();
        Use(tunnel);
        Use(cellar);
        // The ?? chain is null only if both b1 and b2 are gone.
        Assert.Null(GameObject.Find("b1") ?? GameObject.Find("b2"));
        Assert.True(tunnel.boardparts.particleSystem.isPlaying);
        Assert.True(sw.TunnelBoardsWereDestroyed && sw.CellarBoardsWereDestroyed);
    }

    [Fact]
    public void Portal_moves_the_player_after_its_sound()
    {
        MakePlayer();
        PortalTooCoorsScript portal = Usable<PortalTooCoorsScript>("Portal");
        (portal.changex, portal.changey, portal.changez) = (7, 2, 9);
        Use(portal);
        // The player stays put until the portal's 1 s clip from Usable has played; Run(1.1f)
        // passes that point.
        Assert.Equal(Vector3.zero, player.transform.position);
        Engine.Run(1.1f);
        Assert.Equal(new Vector3(7, 2, 9), player.transform.position);
        Assert.False(portal.GetComponent<BasicUseObject>().act);
    }

    [Fact]
    public void Pick_ups_set_their_flag_and_go_and_the_gun_starts_the_chase()
    {
        GameObject snd = Obj("PickSound");
        Sound(snd);
        snd.AddComponent<FadeInSpindleMusic>();
        foreach (System.Type t in new[] { typeof(PickUpKey), typeof(PickUpCrowbar), typeof(PickUpMap), typeof(PickUpPaper1), typeof(PickUpPaper2) })
        {
            GameObject o = Obj(t.Name);
            // act is already true when each pick-up component is added, so no Use call is needed.
            o.AddComponent<BasicUseObject>().act = true;
            // Reflection sets the public field snd, which the five types share by name.
            t.GetField("snd").SetValue(o.AddComponent(t), snd);
        }
        PickUpGun gun = Usable<PickUpGun>("Gun");
        (gun.snd, gun.mus, gun.ob, gun.aiguy) = (snd, Obj("Music"), Text<DisplayText>("GunText").gameObject, Obj("Spindle"));
        Sound(gun.mus);
        gun.aiguy.AddComponent<AI>();
        Use(gun);
        Frames();
        Assert.True(sw.HaveKey && sw.HaveCrowbar && sw.HaveMap && sw.HavePaper1 && sw.HavePaper2 && sw.HaveGun);
        // The chain is null only when none of the three objects exists.
        Assert.Null(GameObject.Find("PickUpKey") ?? GameObject.Find("PickUpPaper2") ?? GameObject.Find("Gun"));
        Assert.True(gun.mus.audio.isPlaying && snd.GetComponent<FadeInSpindleMusic>().iamplaying);
        Assert.True(gun.ob.GetComponent<DisplayText>().act && gun.aiguy.GetComponent<AI>().chase);
    }

    [Theory]
    [InlineData("010111", "Farm")]
    [InlineData("011010", "Poison")]
    [InlineData("110010", "Cellar")]
    [InlineData("101110", "Space")]
    [InlineData("110000", "Rachael")]
    [InlineData("111111", null)]
    [InlineData("010111", null, true)]
    public void Lever_opens_the_one_portal_its_button_pattern_names(string pattern, string portal, bool looping = false)
    {
        // With TimeForLooping set, the Farm pattern opens nothing (the last InlineData case).
        sw.TimeForLooping = looping;
        TurnTransportLever lever = Usable<TurnTransportLever>("Lever");
        AnimationClip pull = Clip(lever.animation, "Pull");
        pull.AddEvent(new AnimationEvent { functionName = "AniHasEnded", time = 1 });
        lever.animation.clip = pull;
        var buttons = new ButtonOnOff[6];
        for (int i = 0; i < 6; i++)
        {
            buttons[i] = Usable<ButtonOnOff>("Button" + i);
            buttons[i].lgt = Obj("Lamp" + i);
            // A '1' at index i marks Button i as used, so its ButtonOnOff is on after the Frames()
            // call, before the lever is pulled.
            if (pattern[i] == '1') buttons[i].GetComponent<BasicUseObject>().act = true;
        }
        (lever.Button1, lever.Button2, lever.Button3, lever.Button4, lever.Button5, lever.Button6) = (buttons[0].gameObject, buttons[1].gameObject, buttons[2].gameObject, buttons[3].gameObject, buttons[4].gameObject, buttons[5].gameObject);
        (lever.FarmPortal, lever.PoisonPortal, lever.CellarPortal, lever.SpacePortal, lever.RachaelPortal) = (Obj("Farm"), Obj("Poison"), Obj("Cellar"), Obj("Space"), Obj("Rachael"));
        (lever.PortalSound, lever.PortalSound2) = (Sound(Obj("ps1")).gameObject, Sound(Obj("ps2")).gameObject);
        Frames();
        Use(lever);
        // Before the pull ends, GameObject.Find can't see the expected portal (or Farm when none
        // is expected), since Find skips inactive objects.
        Assert.Null(GameObject.Find(portal ?? "Farm"));
        // Run(1.1f) passes the AniHasEnded event at time 1 on the one-second clip.
        Engine.Run(1.1f);
        foreach (string p in new[] { "Farm", "Poison", "Cellar", "Space", "Rachael" })
            Assert.Equal(p == portal, GameObject.Find(p) != null);
        // alreadyactive ends up true only when a portal opened.
        Assert.Equal(portal != null, lever.alreadyactive);
    }
}
