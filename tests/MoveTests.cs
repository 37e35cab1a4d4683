/*
 * Drives the player's movement scripts with World's input and clock: mouse look with cursor lock
 * and recoil, head bob with the walk and run loops, and the enemy's patrol, chase and kill. Each
 * test sets axes or buttons, runs time, then reads rotations, positions, playing flags and the
 * log.
 */
using UnityEngine;
using Xunit;

public class MoveTests : World
{
    [Fact]
    public void Mouse_turns_the_body_and_pitches_the_camera_within_80_degrees_and_recoil_decays()
    {
        MakePlayer();
        player.AddComponent<LockCursor>();
        menu.sensitivityholder = 5;
        Input.SetAxis("Mouse X", 2);
        Input.SetAxis("Mouse Y", 1);
        Engine.Run(1);
        Input.SetAxis("Mouse X", 0);
        Input.SetAxis("Mouse Y", 0);
        // Half a second at zero input must leave the totals unchanged, so the asserts below also
        // show that nothing drifts.
        Engine.Run(0.5f);
        Assert.True(Screen.lockCursor);
        // The body shows the yaw wrapped: 600 − 360 = 240. The camera shows the clamped −80 pitch
        // as 360 − 80 = 280.
        Assert.Equal(600, look.yRotation);
        Assert.Equal(240, player.transform.eulerAngles.y, 1);
        Assert.Equal(-80, look.xRotation);  // mouse up looks up, no further than 80
        Assert.Equal(280, cam.transform.localEulerAngles.x, 1);

        // recoil is static and NewGame zeroes it. One frame applies it, and 0.1 s later it has
        // decayed back to 0.
        MyMouseLook.recoil = 2;
        Frames();
        Assert.Equal(278, cam.transform.localEulerAngles.x, 1);  // lifted 2 more by the recoil
        Engine.Run(0.1f);
        Assert.Equal(0, MyMouseLook.recoil);
    }

    [Fact]
    public void Moving_bobs_the_head_and_plays_the_walk_or_run_loop()
    {
        MakePlayer();
        player.AddComponent<RunButton>();
        player.AddComponent<CharacterMotor>();
        Headbobber bob = cam.AddComponent<Headbobber>();
        bob.midpoint = 0.8f;
        MoveSoundsScript steps = Obj("Steps").AddComponent<MoveSoundsScript>();
        (steps.walksound, steps.runsound) = (Sound(Obj("Walk"), 9).gameObject, Sound(Obj("Run"), 9).gameObject);
        Engine.Run(0.5f);
        Assert.Equal(0.8f, cam.transform.localPosition.y);
        Assert.False(steps.walksound.audio.isPlaying || steps.runsound.audio.isPlaying);

        Input.SetAxis("Vertical", 1);
        Engine.Run(0.2f);
        Assert.NotEqual(0.8f, cam.transform.localPosition.y);
        Assert.True(player.transform.position.z > 1);
        Assert.True(steps.walksound.audio.isPlaying && !steps.runsound.audio.isPlaying);
        Input.Press("run");
        Engine.Run(0.2f);
        Assert.True(steps.runsound.audio.isPlaying && !steps.walksound.audio.isPlaying);

        Input.SetAxis("Vertical", 0);
        Frames(2);
        Assert.False(steps.walksound.audio.isPlaying || steps.runsound.audio.isPlaying);
        Assert.Equal(0.8f, cam.transform.localPosition.y);
    }

    [Fact]
    public void Enemy_patrols_chases_and_its_touch_kills_the_player_once()
    {
        MakePlayer();
        // At x = 20 the player is clear of the patrol line from z = 0 to z = 5, so nothing touches
        // it until chase is set.
        player.transform.position = new Vector3(20, 0, 0);
        player.AddComponent<SpindleKillPlayer>();
        AudioSource die = Sound(Obj("PlayerDieObject"), 2);
        die.gameObject.AddComponent<PlayerDieScript>();
        GameObject enemy = Obj("Spindle", 0, "Enemy");
        enemy.AddComponent<Collider>();
        enemy.AddComponent<NavMeshAgent>().speed = 10;
        AI ai = enemy.AddComponent<AI>();
        (ai.pointsx, ai.pointsz) = (new float[] { 0, 0 }, new float[] { 0, 5 });
        Engine.Run(0.6f);
        Assert.Equal(0, ai.i);  // reached point 1, heading back to point 0
        Assert.True(enemy.transform.position.z > 3);

        ai.chase = true;
        Engine.Run(2.5f);
        Assert.Single(log, "sound PlayerDieObject");
        Assert.False(Loaded("snowscene"));
        // The die clip is 2 s long, and the snowscene load comes only in the two seconds after the
        // sound.
        Engine.Run(2);
        Assert.True(Loaded("snowscene"));
    }
}
