/*
 * Holds game-wide state on an object that survives scene loads: item, visit and loop flags, health
 * and the current level index. On each load OnLevelWasLoaded records the build index, restarts the
 * fade and, if changecoors is set, moves the Player to the stored coordinates. It then calls
 * doinitstuff, which uses those flags to strip objects used up on earlier visits from the new
 * scene. OnGUI draws btex over the whole screen with alpha fadein, so every load starts behind the
 * texture and fades out of it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SwitchingObjectScript : MonoBehaviour
{
    /// <summary>
    /// A one-shot request: the next OnLevelWasLoaded applies the change fields and then clears it.
    /// </summary>
    public bool changecoors;
    public float changex;
    public float changey;
    public float changez;
    public float changerot;
    public float fadespeed;
    /// <summary>
    /// Cleared on entering level 11; while it is false after the poison intro, Update drains hlth.
    /// </summary>
    public bool safe;
    /// <summary>
    /// Starts at 100, and this class only lowers it and never clamps it, so draining at one a
    /// second it reaches 0 after 100 seconds.
    /// </summary>
    public float hlth;
    /// <summary>
    /// Build index of the last loaded scene; doinitstuff branches on it.
    /// </summary>
    public int whatlevelon;
    /// <summary>
    /// Alpha of the btex overlay, where 1 is fully opaque; it is reset to 1 on each load.
    /// </summary>
    public float fadein;
    public Texture2D btex;
    public bool HaveKey;
    public bool HaveCrowbar;
    public bool HaveMap;
    public bool HavePaper1;
    public bool HavePaper2;
    public bool HaveGun;
    public bool WentDownHatch;
    /// <summary>
    /// Each FirstTime flag is set at the end of its level's branch in doinitstuff, and most are
    /// read there on the next visit to remove that level's intro trigger.
    /// </summary>
    public bool FirstTimeFarmhouse;
    public bool FirstTimeIsland;
    public bool FirstTimeTunnels;
    public bool FirstTimeCellar;
    public bool FirstTimePoison;
    public bool FirstTimeHell;
    public bool FirstTimeStars;
    /// <summary>
    /// When true, doinitstuff starts IntroText2 and sets UseButton.state to 2 in levels 1, 3 and
    /// 14, removes GunTest in level 8 and plays footsteps in level 12.
    /// </summary>
    public bool TimeForLooping;
    public int WhatLoopAmIOn;
    public bool TunnelLightsTurnOnAutomatically;
    public bool TunnelBoardsWereDestroyed;
    public bool CellarBoardsWereDestroyed;
    public bool DonePoisonIntro;
    public bool menuactive;
    public float volumeholder;

    public SwitchingObjectScript()
    {
        fadespeed = 5;
        hlth = 100;
        fadein = 1;
        menuactive = true;
    }

    public virtual void Awake()
    {
        // Without this, the next non-additive scene load would destroy the object and all its
        // flags.
        Object.DontDestroyOnLoad(transform.gameObject);
        Application.targetFrameRate = 120;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Out of a safe zone after the poison intro, health falls by one a second.
        if (DonePoisonIntro && !safe) hlth -= Time.deltaTime;
    }

    public virtual void OnLevelWasLoaded(int lev)
    {
        fadein = 1;
        whatlevelon = lev;
        // A switch with changecoors puts the Player at its coordinates, facing changerot.
        if (changecoors)
        {
            GameObject plr = GameObject.Find("Player");
            plr.transform.position = new Vector3(changex, changey, changez);
            plr.transform.eulerAngles = new Vector3(0, changerot, 0);
            MyMouseLook look = plr.GetComponent<MyMouseLook>();
            // Both yaw fields take changerot, so the look component agrees with the new transform
            // heading.
            look.yRotation = look.currentYRotation = changerot;
            changecoors = false;
        }
        // Must come after whatlevelon is set, since that value picks the cleanup branch.
        doinitstuff();
    }

    public virtual void OnGUI()
    {
        // Drawing uses a 1920x1080 virtual canvas scaled to the real screen; on a 1280x720 screen
        // both factors are 2/3.
        float screenwidth = 1920f;
        float screenheight = 1080f;
        Vector3 scale = new Vector3();
        scale.x = Screen.width / screenwidth;
        scale.y = Screen.height / screenheight;
        scale.z = 1;
        Matrix4x4 svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        // fadein only falls while strictly between 0 and 2, losing deltaTime/fadespeed per frame
        // (on the repaint call alone, as OnGUI can run several times a frame); at fadespeed 5 it
        // goes from 1 to 0 in about five seconds. Once at or below 0 it stops, and a value of 2 or
        // more freezes it.
        if (Event.current.type == EventType.Repaint && !(fadein <= 0) && !(fadein >= 2)) fadein -= Time.deltaTime / fadespeed;
        Color col = GUI.color;
        col.a = fadein;
        GUI.color = col;
        GUI.DrawTexture(Rect.MinMaxRect(0, 0, 1920, 1080), btex);
        col = GUI.color;
        col.a = 1;
        GUI.color = col;
        GUI.matrix = svMat;
    }

    /// <summary>
    /// Scene indices without a branch get no cleanup. Where a branch tests its own FirstTime flag,
    /// it does so before setting it, so that level's intro trigger survives the first visit and is
    /// removed on every later one.
    /// </summary>
    public virtual void doinitstuff()
    {
        if (whatlevelon == 1)
        {
            if (TimeForLooping == true)
            {
                // Level 1 drives a DisplayTextFinal on IntroText2, while levels 3 and 14 use
                // DisplayText.
                GameObject.Find("IntroText2").GetComponent<DisplayTextFinal>().act = true;
                UseButton.state = 2;
            }
            if (FirstTimeIsland == true) Destroy(GameObject.Find("IntroTextTrigger"));
            if (WentDownHatch == true) Destroy(GameObject.Find("ExamineHatch"));
            FirstTimeIsland = true;
        }
        if (whatlevelon == 7)
        {
            if (TunnelBoardsWereDestroyed == true) Destroy(GameObject.Find("BoardedOff"));
            if (FirstTimeTunnels == true)
            {
                Destroy(GameObject.Find("IntroTextTrigger"));
                Destroy(GameObject.Find("IntroMusicTrigger"));
            }
            if (HaveCrowbar == true)
            {
                Destroy(GameObject.Find("crowbar"));
                Destroy(GameObject.Find("CrowbarExamine"));
                Destroy(GameObject.Find("PunchBoards"));
            }
            FirstTimeTunnels = true;
        }
        if (whatlevelon == 8)
        {
            if (TimeForLooping == true) Destroy(GameObject.Find("GunTest"));
            if (FirstTimeFarmhouse == true) Destroy(GameObject.Find("IntroTextTrigger"));
            if (HaveKey == true)
            {
                Destroy(GameObject.Find("key"));
                Destroy(GameObject.Find("DoorLocked"));
            }
            if (HaveMap == true)
            {
                Destroy(GameObject.Find("ExamineFiles"));
                Destroy(GameObject.Find("TakeMap"));
            }
            FirstTimeFarmhouse = true;
        }
        if (whatlevelon == 10)
        {
            if (HavePaper1 == true)
            {
                Destroy(GameObject.Find("Paper1"));
                Destroy(GameObject.Find("ExaminePaper1"));
            }
        }
        if (whatlevelon == 3)
        {
            if (TimeForLooping == true)
            {
                GameObject.Find("IntroText2").GetComponent<DisplayText>().act = true;
                UseButton.state = 2;
                GameObject.Find("AS").GetComponent<ActivateScareBillboardsScript>().activatebillboards();
            }
            if (FirstTimeHell == true) Destroy(GameObject.Find("IntroTextTrigger"));
            if (HavePaper2 == true)
            {
                Destroy(GameObject.Find("Paper2"));
                Destroy(GameObject.Find("ExaminePaper2"));
            }
            FirstTimeHell = true;
        }
        if (whatlevelon == 12)
        {
            if (TimeForLooping == true) GameObject.Find("FootstepsAudio").audio.Play();
            if (CellarBoardsWereDestroyed == true) Destroy(GameObject.Find("Blockage"));
            if (FirstTimeCellar == true)
            {
                Destroy(GameObject.Find("IntroTextTrigger"));
                Destroy(GameObject.Find("MusicTrigger"));
                Destroy(GameObject.Find("MusicTriggerIntro"));
            }
            // Either a previous cellar visit or a visit to level 11 removes SinisterTexttrigger.
            if (FirstTimeCellar == true) Destroy(GameObject.Find("SinisterTexttrigger"));
            if (FirstTimePoison == true) Destroy(GameObject.Find("SinisterTexttrigger"));
            FirstTimeCellar = true;
        }
        if (whatlevelon == 11)
        {
            safe = false;
            // Here the trigger is removed once DonePoisonIntro is set, not on the second visit.
            if (DonePoisonIntro == true) Destroy(GameObject.Find("IntroTextTrigger"));
            FirstTimePoison = true;
        }
        if (whatlevelon == 14)
        {
            if (FirstTimeStars == true) Destroy(GameObject.Find("IntroTextTrigger"));
            if (TimeForLooping == true)
            {
                GameObject.Find("IntroText2").GetComponent<DisplayText>().act = true;
                UseButton.state = 2;
            }
            FirstTimeStars = true;
        }
    }

    public virtual void Main()
    {
    }
}
