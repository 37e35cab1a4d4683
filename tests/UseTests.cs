/*
 * Drives UseButton on a player looking along +z at objects placed at a distance: picking up and
 * throwing, naming and using tagged objects by holding and releasing use, and the inventory. The
 * static UseButton.state carries the mode. It is 1 while holding, 2 while a text is open and 0
 * after a throw or a closed text, and the tests set or read it directly.
 */
using UnityEngine;
using Xunit;

public class UseTests : World
{
    /// <summary>
    /// z is the distance ahead of the player. The tag decides what the held use offers, such as
    /// PICK UP, SHOOT or the object's nam.
    /// </summary>
    GameObject Thing(string name, string tag, float z)
    {
        GameObject o = Obj(name, z, tag);
        o.AddComponent<Collider>();
        return o;
    }

    [Fact]
    public void Release_picks_up_and_the_held_charge_throws()
    {
        MakePlayer();
        GameObject box = Thing("Box", "PickUp", 3);
        box.AddComponent<Renderer>();
        Rigidbody body = box.AddComponent<Rigidbody>();
        Input.Press("use");
        // Holding use only names the box; the pick-up happens on release.
        Frames();
        Assert.Contains("PICK UP", GUI.Labels);
        Input.Release("use");
        Frames();
        Assert.Equal(1, UseButton.state);
        Assert.Same(box, UseButton.ObjectHolding);
        Assert.False(box.renderer.enabled || box.collider.enabled);

        Input.Press("use");
        // A second's hold charges throwstrength to 500.
        Engine.Run(1);
        Assert.Contains("THROW", GUI.Labels);
        Assert.Equal(500, use.throwstrength);
        Input.Release("use");
        Frames();
        Assert.Equal(0, UseButton.state);
        Assert.Null(box.transform.parent);
        Assert.Equal(10, body.velocity.z, 3);  // 500 pushing for one 0.02 s step
        Assert.True(box.renderer.enabled && box.collider.enabled);
    }

    [Fact]
    public void Held_use_names_what_is_looked_at_and_release_uses_it()
    {
        MakePlayer();
        use.CursorTex = Tex("cursor");
        Input.Press("use");
        Frames();
        // With nothing ahead, the held use draws the cursor texture.
        Assert.Contains("cursor", GUI.Textures);

        GameObject drawer = Thing("Drawer", "DoAction", 2);
        drawer.AddComponent<BasicUseObject>().nam = "OPEN DRAWER";
        Frames();
        Assert.Contains("OPEN DRAWER", GUI.Labels);
        Assert.DoesNotContain("cursor", GUI.Textures);
        Input.Release("use");
        Frames();
        Assert.True(drawer.GetComponent<BasicUseObject>().act);
        // Each object is destroyed before the next is placed, so the next look finds the new one.
        Object.Destroy(drawer);

        BasicSwitchScript door = Thing("Door", "Switcher", 3).AddComponent<BasicSwitchScript>();
        door.nam = "GO DOWN";
        Sound(door.gameObject);
        Tap("use");
        Assert.True(door.act);
        Object.Destroy(door.gameObject);

        GameObject enemy = Thing("Enemy", "Enemy", 20);
        Input.Press("use");
        Frames(2);
        // The enemy is offered for SHOOT only once HaveGun is set.
        Assert.DoesNotContain("SHOOT", GUI.Labels);
        sw.HaveGun = true;
        Frames();
        Assert.Contains("SHOOT", GUI.Labels);
        Input.Release("use");
        sw.HaveGun = false;
        Object.Destroy(enemy);
        Frames();

        DisplayText note = Thing("Note", "SeeText", 10).AddComponent<DisplayText>();
        (note.dialogue, note.nam, note.dist) = (new[] { "x", "#" }, "READ NOTE", 5);
        Tap("use");
        Assert.False(note.act);  // further than its dist
        // Raising dist to 20 brings the note at z = 10 within reach.
        note.dist = 20;
        Input.Press("use");
        Frames();
        Assert.Contains("READ NOTE", GUI.Labels);
        Input.Release("use");
        Frames();
        Assert.True(note.act);
        Assert.Equal(2, UseButton.state);
    }

    [Fact]
    public void Inventory_opens_in_state_0_shows_owned_items_and_pauses_looking()
    {
        MakePlayer();
        (use.KeyTex, use.KeyExamineTex, use.GunTex) = (Tex("key"), Tex("key close up"), Tex("gun"));
        sw.HaveKey = true;
        // The inventory stays shut outside state 0.
        UseButton.state = 2;
        Tap("inv");
        Assert.False(use.invactive);

        UseButton.state = 0;
        Tap("inv");
        Assert.True(use.invactive);
        Assert.Contains("key", GUI.Textures);
        Assert.DoesNotContain("gun", GUI.Textures);
        Assert.False(Screen.lockCursor);
        // The click at (450, 100) brings up the key's close-up texture.
        Input.Click(450, 100);
        Frames(2);
        Assert.Contains("key close up", GUI.Textures);
        menu.sensitivityholder = 5;
        Input.SetAxis("Mouse X", 1);
        Frames();
        // Looking is paused while the inventory is open.
        Assert.Equal(0, look.yRotation);

        Tap("inv");
        Assert.False(use.invactive);
        Assert.True(Screen.lockCursor);
        // Mouse X is still 1, so once the inventory closes looking resumes; the expected 5 is axis
        // 1 times sensitivity 5.
        Assert.Equal(5, look.yRotation);
    }
}
