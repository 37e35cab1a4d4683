/*
 * Builds MainMenu through a test level builder and checks that the splash is drawn, that Space
 * loads BeginTextScene with one cloned switch object on whatlevelon 15 while the MainMenu object
 * outlives the load, and that after returning to MainMenu and destroying that clone, none remains.
 */
using UnityEngine;
using Xunit;

public class BootTests : World
{
    [Fact]
    public void Boot_level_makes_one_switch_object_shows_the_splash_and_a_key_loads_the_begin_text()
    {
        Engine.Reset();
        Engine.BuildLevel = level =>
        {
            if (level != "MainMenu") return;
            new GameObject("MainMenu").AddComponent<MenuVariableExchange>();
            new GameObject("Splash").AddComponent<MainMenuScript>().SplashTex = Tex("splash");
            // The switch object is cloned from this prefab, so the test looks it up under its name
            // with "(Clone)" added.
            GameObject pre = Engine.Prefab("SwitchObject");
            pre.AddComponent<SwitchingObjectScript>();
            new GameObject("BeginGame").AddComponent<BeginGameScript>().pre = pre;
        };
        Engine.BuildLevel("MainMenu");
        Frames();
        Assert.Contains("splash", GUI.Textures);

        Key(KeyCode.Space);
        Frames();
        Assert.True(Loaded("BeginTextScene"));
        Assert.Equal(15, GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().whatlevelon);
        Assert.NotNull(GameObject.Find("MainMenu"));

        // Back on the boot level BeginGameScript finds the kept one and makes no second.
        Application.LoadLevel("MainMenu");
        Frames(2);
        Object.Destroy(GameObject.Find("SwitchObject(Clone)"));
        Frames();
        Assert.Null(GameObject.Find("SwitchObject(Clone)"));
    }
}
