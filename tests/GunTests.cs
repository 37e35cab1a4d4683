/*
 * Sets up a gun and a row of tagged enemies and drives them with button taps: holstering toggles,
 * disables the gun's collider and blocks fire, and a drawn gun recoils by 2 and lights its flash
 * briefly. Once HaveGun is set, each shot kills an enemy in reach, and the fourth kill starts the
 * end particles and loads rogernotescene about a second later.
 */
using UnityEngine;
using Xunit;

public class GunTests : World
{
    [Fact]
    public void Holster_toggles_and_fire_only_when_drawn_recoils_and_flashes()
    {
        GameObject gun = Obj("Gun");
        gun.AddComponent<Animation>();
        gun.AddComponent<Collider>();
        gun.AddComponent<GunHolsterKey>();
        gun.AddComponent<GunHolster>();
        gun.AddComponent<LowerGun>();
        GunFire fire = gun.AddComponent<GunFire>();
        fire.flash = Obj("Flash").AddComponent<Renderer>();
        fire.flash.gameObject.AddComponent<TimeFlash>();
        fire.flash.enabled = false;

        Tap("holster");
        Assert.True(GunHolster.holstered);
        Assert.False(gun.collider.enabled);
        Tap("use");
        Assert.Equal(0, MyMouseLook.recoil);

        Tap("holster");
        Assert.False(GunHolster.holstered);
        // The button is held through one frame only, so the flash is read before the two further
        // frames that turn it off.
        Input.Press("use");
        Frames();
        Input.Release("use");
        Assert.Equal(2, MyMouseLook.recoil);
        Assert.True(fire.flash.enabled);
        Frames(2);
        Assert.False(fire.flash.enabled);  // after 0.025 s
    }

    [Fact]
    public void Shooting_kills_an_enemy_in_reach_and_the_fourth_kill_ends_the_level()
    {
        MakePlayer();
        foreach (string name in new[] { "GunShotSoundOb", "DieSoundObject" }) Sound(Obj(name));
        Obj("FlickerObject").AddComponent<FLICKERTEST>();
        Obj("EndParts").AddComponent<ParticleSystem>();
        Sound(Obj("EndTeleportObject")).gameObject.AddComponent<EndTeleportScript>();
        GameObject parts = Engine.Prefab("Parts");
        for (int i = 1; i <= 4; i++)
        {
            // Spindles 1 to 3 stand at 5, 10 and 15, and the fourth stands at 40.
            GameObject enemy = Obj("Spindle" + i, i < 4 ? 5 * i : 40, "Enemy");
            enemy.AddComponent<Collider>();
            enemy.AddComponent<SpindleCreateParticles>().partpre = parts;
        }
        Tap("use");
        Assert.NotNull(GameObject.Find("Spindle1"));  // no gun, no shot

        sw.HaveGun = true;
        Tap("use");
        Assert.Null(GameObject.Find("Spindle1"));
        Assert.NotNull(GameObject.Find("Parts(Clone)"));
        Assert.False(GameObject.Find("FlickerObject").GetComponent<FLICKERTEST>().state);
        Tap("use");
        Tap("use");
        Assert.Null(GameObject.Find("Spindle3"));
        Tap("use");
        Assert.NotNull(GameObject.Find("Spindle4"));  // 40 away, out of reach

        // Moved in from 40 to 20, it is shot, so the reach lies between 20 and 40.
        GameObject.Find("Spindle4").transform.position = new Vector3(0, 0, 20);
        Tap("use");
        Assert.Equal(4, use.NumberKilled);
        Assert.True(GameObject.Find("EndParts").particleSystem.isPlaying);
        Assert.False(Loaded("rogernotescene"));
        Engine.Run(1.1f);
        Assert.True(Loaded("rogernotescene"));
    }
}
