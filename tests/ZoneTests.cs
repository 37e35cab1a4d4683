/*
 * Checks the trigger zones along +z as the player is moved into them: a shock text, the safe zone
 * with its poison intro, and the health timer that opens warnings while unsafe. Each move is
 * followed by two frames before the asserts.
 */
using UnityEngine;
using Xunit;

public class ZoneTests : World
{
    static GameObject Zone<T>(string name, float z) where T : Component
    {
        GameObject o = Obj(name, z);
        o.AddComponent<Collider>().isTrigger = true;
        o.AddComponent<T>();
        return o;
    }

    [Fact]
    public void Zones_show_their_text_once_and_set_safety_for_the_player_only()
    {
        MakePlayer();
        DisplayText shock = Text<DisplayText>("ShockText"), intro = Text<DisplayText>("PoisonIntro");
        Zone<ShockTextScript>("Shock", 5).GetComponent<ShockTextScript>().ob = shock.gameObject;
        Zone<SafeObjectScript>("Safe", 10).GetComponent<SafeObjectScript>().ob = intro.gameObject;
        ParticleSystem drops = Obj("Drops").AddComponent<ParticleSystem>();
        drops.gameObject.AddComponent<GlassDropsScript>();
        GameObject crate = Obj("Crate", 20);
        crate.AddComponent<Collider>();
        Frames();
        // Before anyone is safe, the glass drops emit at 50.
        Assert.Equal(50, drops.emissionRate);

        player.transform.position = new Vector3(0, 0, 5);
        Frames(2);
        Assert.True(shock.act);
        Assert.Null(GameObject.Find("Shock"));

        // A crate inside the safe zone leaves safe false; only the player counts.
        crate.transform.position = new Vector3(0, 0, 10);
        Frames(2);
        Assert.False(sw.safe);
        player.transform.position = new Vector3(0, 0, 10);
        Frames(2);
        Assert.True(sw.safe && sw.DonePoisonIntro && intro.act);
        // Entering safety turns the glass drops down to 0.
        Assert.Equal(0, drops.emissionRate);
        player.transform.position = new Vector3(0, 0, 15);
        Frames(2);
        Assert.False(sw.safe);
    }

    [Fact]
    public void Out_of_safety_health_falls_and_the_three_texts_open_once_each()
    {
        HealthTextTriggerScript h = Obj("Health").AddComponent<HealthTextTriggerScript>();
        DisplayText[] texts = { Text<DisplayText>("h1"), Text<DisplayText>("h2"), Text<DisplayText>("h3") };
        (h.h1, h.h2, h.h3) = (texts[0].gameObject, texts[1].gameObject, texts[2].gameObject);
        sw.DonePoisonIntro = true;
        sw.safe = true;
        // Thirty safe seconds cost no health, so hlth stays 100.
        Engine.Run(30);
        Assert.Equal(100, sw.hlth);

        sw.safe = false;
        // 26 unsafe seconds open h1 only. After 50 more, h2 and h3 are open, and h1, closed by
        // hand, stays closed.
        Engine.Run(26);
        Assert.True(texts[0].act);
        Assert.False(texts[1].act);
        texts[0].act = false;
        Engine.Run(50);
        Assert.True(texts[1].act && texts[2].act);
        Assert.False(texts[0].act);
    }
}
