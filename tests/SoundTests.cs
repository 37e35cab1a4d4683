/*
 * Runs the sound scripts against placed and moving objects: a trigger chime, a distance-driven
 * hum, an impact from a rolling can, and the smoke and star particle spawners. Results come from
 * the log, the AudioSource volume and the spawned clone.
 */
using UnityEngine;
using Xunit;

public class SoundTests : World
{
    [Fact]
    public void Triggers_impacts_and_distance_set_the_sounds()
    {
        MakePlayer();
        GameObject chime = Obj("Chime", 5);
        chime.AddComponent<Collider>().isTrigger = true;
        Sound(chime);
        chime.AddComponent<PlaySoundOnTrigger>();
        AudioSource hum = Sound(Obj("Hum", 10));
        hum.maxDistance = 50;
        hum.gameObject.AddComponent<SoundBasedOnDistance>();
        GameObject can = Obj("Can", -1.5f);
        can.AddComponent<Collider>();
        Sound(can);
        Rigidbody body = can.AddComponent<Rigidbody>();
        can.AddComponent<PhysicsObjectHit>();
        body.velocity = new Vector3(0, 0, 0.5f);
        Engine.Run(2.5f);
        // The player at z = 0 is 10 from the hum, whose maxDistance is 50, and the expected 0.8
        // matches 1 − 10/50.
        Assert.Equal(0.8f, hum.volume, 3);
        Assert.Contains("Distance to other: 10", log);
        Assert.DoesNotContain("sound Can", log);  // it met the player too slowly to be heard

        player.transform.position = new Vector3(0, 0, 5);
        Frames();
        // The second contact comes at speed 2 instead of 0.5, and this time the can is heard,
        // once.
        body.velocity = new Vector3(0, 0, -2);
        can.transform.position = new Vector3(0, 0, 4.2f);
        Frames(2);
        Assert.Single(log, "sound Chime");
        Assert.Single(log, "sound Can");
        // Once the chime's 1 s clip has played, the chime object is gone.
        Engine.Run(1.1f);
        Assert.Null(GameObject.Find("Chime"));
    }

    [Fact]
    public void Smoke_and_space_particles_spawn()
    {
        ParticleSystem smoke = Obj("Smoke").AddComponent<ParticleSystem>();
        SmokeMachineScript machine = Obj("Machine").AddComponent<SmokeMachineScript>();
        (machine.part, machine.flickerspeed) = (smoke.gameObject, 2);
        GameObject star = Engine.Prefab("Star");
        Sound(star);
        star.AddComponent<ParticleSystem>();
        star.AddComponent<SpaceMakeParticles>();
        // Star is a prefab, so each spawn is named "Star(Clone)". With range 10 around the spawner
        // at z = 100, the asserted z stays within 90 to 110.
        SpawnSpaceParticles space = Obj("Space", 100).AddComponent<SpawnSpaceParticles>();
        (space.parts, space.spawnspeed, space.range) = (star, 2, 10);
        Frames(10);
        Assert.True(smoke.isPlaying);
        GameObject spawned = GameObject.Find("Star(Clone)");
        Assert.InRange(spawned.transform.position.z, 90, 110);
        Assert.True(spawned.particleSystem.isPlaying && spawned.audio.isPlaying);
    }
}
