/*
 * Runs effect scripts through Engine.Run and Frames and reads their results back: music rising to
 * fixed caps, the end text loading goodendscene only after its sound, Escape logging quit,
 * billboards turning with the camera and swapping pictures, flickers toggling a bulb and a black
 * overlay, a trigger setting motion blur that decays, and an overlay, a turning wheel and terrain
 * wind.
 */
using UnityEngine;
using Xunit;

public class EffectTests : World
{
    [Fact]
    public void Music_rises_to_its_cap_the_end_text_waits_for_its_audio_and_escape_quits()
    {
        AudioSource end = Sound(Obj("EndMusic"), 30);
        end.volume = 0;
        end.gameObject.AddComponent<FadeInEndMusic>();
        AudioSource spindle = Sound(Obj("SpindleMusic"), 30);
        spindle.volume = 0;
        FadeInSpindleMusic fade = spindle.gameObject.AddComponent<FadeInSpindleMusic>();
        AudioSource words = Sound(Obj("EndWords"), 2);
        words.gameObject.AddComponent<EndGameText>();
        Engine.Run(1);
        // Rising 0.02 in its first second, the end music would pass 0.5 by 29 seconds at that
        // pace, so the 0.184 read later is its cap.
        Assert.Equal(0.02f, end.volume, 3);
        Assert.Equal(0, spindle.volume);
        fade.iamplaying = true;
        Engine.Run(1);
        Assert.Equal(0.025f, spindle.volume, 3);
        Engine.Run(28);
        Assert.Equal(0.184f, end.volume, 3);
        // At 0.025 a second, 29 seconds would give 0.725, so the spindle music has stopped at its
        // 0.55 cap.
        Assert.Equal(0.55f, spindle.volume, 3);
        Assert.False(Loaded("goodendscene"));  // its audio has not played yet

        words.Play();
        Engine.Run(1);
        Assert.False(Loaded("goodendscene"));
        // The sound made with a length of 2 is still playing one second after Play and has ended
        // by 2.5 seconds, and only then is goodendscene loaded.
        Engine.Run(1.5f);
        Assert.True(Loaded("goodendscene"));

        Obj("Esc").AddComponent<FinalEsc>();
        Key(KeyCode.Escape);
        Assert.Contains("quit", log);
    }

    [Fact]
    public void Billboards_face_the_camera_and_flash_pictures()
    {
        Camera camera = Obj("Cam", tag: "MainCamera").AddComponent<Camera>();
        camera.transform.eulerAngles = new Vector3(0, 90, 0);
        BillboardFace face = Obj("Face", 5).AddComponent<BillboardFace>();
        face.target = camera;
        GameObject board = Obj("Board", 5);
        Sound(board);
        Renderer r = board.AddComponent<Renderer>();
        BillboardFaceNoLock flash = board.AddComponent<BillboardFaceNoLock>();
        (flash.target, flash.flickerspeed, flash.tex0) = (camera, 0, Tex("calm"));
        Frames();
        // Turned 90 degrees about y, the camera looks along (1, 0, 0); BillboardFace points its
        // forward back at the camera, while BillboardFaceNoLock takes the camera's own forward.
        Assert.Equal(-camera.transform.forward, face.transform.forward);
        Assert.Equal(camera.transform.forward, board.transform.forward);
        Assert.Equal("calm", r.material.GetTexture("_MainTex").name);

        // Every picture except tex0 is the same scare texture, so whichever one a flicker picks,
        // the name shown can only be scare or calm.
        flash.tex1 = flash.tex2 = flash.tex3 = flash.tex4 = flash.tex5 = flash.tex6 = flash.tex7 = flash.tex8 = flash.tex9 = flash.tex10 = flash.tex11 = Tex("scare");
        flash.flickerspeed = 2;
        Engine.Run(0.5f);
        Assert.Contains("sound Board", log);
        Assert.Contains(new[] { "scare", "calm" }, n => n == r.material.GetTexture("_MainTex").name);

        StartBillboards strip = Obj("Strip").AddComponent<StartBillboards>();
        strip.compTex = Tex("panorama");
        camera.transform.eulerAngles = new Vector3(0, 270, 0);
        Frames();
        // A yaw of 270 is read as -90, which is 270 minus 360.
        Assert.Equal(-90, strip.camAngle, 1);
        Assert.Equal(2, GUI.Textures.FindAll(t => t == "panorama").Count);
        float x = GUI.TextureRects[GUI.Textures.LastIndexOf("panorama")].x;
        camera.transform.eulerAngles = new Vector3(0, 270 + camera.fieldOfView * camera.aspect, 0);
        Frames();
        // Turning by one horizontal view, fieldOfView times aspect degrees, moves the last of the
        // two panorama draws left by exactly Screen.width.
        Assert.Equal(x - Screen.width, GUI.TextureRects[GUI.Textures.LastIndexOf("panorama")].x, 0);

        ActivateScareBillboardsScript scare = Obj("AS").AddComponent<ActivateScareBillboardsScript>();
        scare.boards = Obj("Boards");
        scare.boards.active = false;
        scare.activatebillboards();
        Assert.True(scare.boards.active);
    }

    [Fact]
    public void Flickers_toggle_with_sound_and_the_blur_set_by_its_trigger_decays()
    {
        FLICKERTEST flicker = Obj("Flicker").AddComponent<FLICKERTEST>();
        (flicker.flickerspeed, flicker.btex) = (2, Tex("black"));
        Sound(flicker.gameObject);
        LightFlicker light = Obj("Lamp").AddComponent<LightFlicker>();
        (light.flickerspeed, light.L1) = (2, Obj("Bulb"));
        Sound(light.gameObject);
        bool sawOff = false, sawDark = false;
        for (int n = 0; n < 30; n++)
        {
            Frames();
            // Over 30 frames at flickerspeed 2, the bulb has to be switched off at least once.
            sawOff |= !light.L1.active;
            // A frame counts as dark when the black texture's presence disagrees with state; none
            // is seen, so black is drawn in exactly the frames where state is true.
            sawDark |= GUI.Textures.Contains("black") != flicker.state;
        }
        Assert.True(sawOff);
        Assert.False(sawDark);
        Assert.Contains("sound Lamp", log);
        Assert.Contains("sound Flicker", log);

        GameObject cam = Obj("PlayerCam");
        MotionBlur blur = cam.AddComponent<MotionBlur>();
        cam.AddComponent<BlurEffect>();
        cam.AddComponent<GrayscaleEffect>();
        GSWITCHTEST gray = Obj("Gray").AddComponent<GSWITCHTEST>();
        gray.tex = Tex("ramp");
        GameObject zone = Obj("BlurZone", 10);
        zone.AddComponent<Collider>().isTrigger = true;
        zone.AddComponent<DoBlureffectOnTrigger>().cam = cam;
        GameObject walker = Obj("Walker");
        walker.AddComponent<Collider>();
        walker.AddComponent<MOVETEST>();
        Engine.Run(1);
        // After one second the walker has reached z 10, and the next frame reads the blur set by
        // entering the trigger.
        Assert.Equal(10, walker.transform.position.z, 1);
        Frames();
        Assert.InRange(blur.blurAmount, 0.95f, 1);  // set to 1 on entering, falling 0.2 a second
        Engine.Run(1);
        // One more second at 0.2 a second takes the blur from 1 down to 0.8.
        Assert.Equal(0.8f, blur.blurAmount, 1);
        Assert.Equal("ramp", cam.GetComponent<GrayscaleEffect>().textureRamp.name);
    }

    [Fact]
    public void Overlay_rotation_and_wind_are_applied()
    {
        Obj("Overlay").AddComponent<DisplayScreenOverlay>().OverlayTex = Tex("overlay");
        RotateOverTime turn = Obj("Wheel").AddComponent<RotateOverTime>();
        Terrain ground = Obj("Ground").AddComponent<Terrain>();
        ground.gameObject.AddComponent<SetWind>().ter = ground;
        Engine.Run(2);
        Assert.Contains("overlay", GUI.Textures);
        // Eight degrees after two seconds is 4 degrees a second about y.
        Assert.Equal(8, turn.transform.eulerAngles.y, 1);
        Assert.Equal(2, ground.terrainData.wavingGrassStrength);
    }
}
