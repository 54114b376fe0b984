// The two scenes, built in code as the engine would load them from the scene files (which are not written):
// "launch", where the game starts, and "main1r0", the dancer and everything that AnimControl reaches.
using System.Linq;
using UnityEngine;

public static class Scenes
{
    public static bool christmas, mouseInput;

    /// <summary>The move buttons and their clips, in the order of the moves' codes (1 to 34).</summary>
    public static readonly string[] moves = {
        "HipHop1", "HipHop2", "HipHop3", "Belly1", "Belly2", "Swing1", "Swing2", "Swing3", "Swing4", "Swing5",
        "Samba1", "Samba2", "Samba3", "Samba4", "Samba5", "PlayHipHopDance2", "PlaySlideHipHopDance2",
        "PlayWaveHipHopDance7", "PlayHipHopDancing56", "PlayHouseDancing9", "Misc1", "Misc2", "Misc3", "Misc4",
        "Misc5", "Misc6", "Misc7", "Samba6", "Misc8", "PlayHipHopDancing72", "PlayHouseDancing15", "Belly3",
        "Belly4", "PlayHeadspinStart4" };
    public static readonly string[] clips = {
        "random1", "hip_hop_dancing_27", "hip_hop_dancing_31", "belly3", "belly_dance_3", "swing_dancing_8",
        "swing_dancing_10", "swing_dancing_11", "swing_dancing_12", "swing_dancing_13", "samba_dancing_9",
        "samba_dancing_10", "samba_dancing_11", "samba_dancing_12", "samba_dancing_16", "tut_hip_hop_dance_2",
        "slide_hip_hop_dance_2", "wave_hip_hop_dance_7", "hip_hop_dancing_56", "house_dancing_9", "silly_dancing_9",
        "silly_dancing_8", "hip_hop_dancing_57", "hip_hop_dancing_58", "jazz_dancing_5", "macarena_dance_1",
        "dancing_12", "samba_dancing_23", "shopping_cart_dance_4", "hip_hop_dancing_72", "house_dancing_15",
        "arms_hip_hop_dance_6", "snake_hip_hop_dance_8", "headspin_start_4" };
    /// <summary>The codes of the moves that come without the upgrade.</summary>
    public static readonly int[] free = { 1, 2, 4, 6, 11, 12, 13, 18, 21 };

    public static void Register()
    {
        Engine.Scenes["launch"] = Launch;
        Engine.Scenes["main1r0"] = MainScene;
    }

    static void Launch()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<LaunchMainLevel>().mainCamera = camera.AddComponent<Camera>();
    }

    static void MainScene()
    {
        var control = new GameObject("danceControl");
        control.AddComponent<Renderer>();
        var c = control.AddComponent<AnimControl>();
        c.isChristmas = christmas;
        c.isMouseInput = mouseInput;
        c.tapTimes = new float[3];
        c.deadzoneY = 80;
        c.telepromptFactor = 0.5f;

        // The dancer: the model's own clips, the hips at the centre facing the camera, the bones found by name.
        var dancer = new GameObject("soldierModel");
        c.animationTarget = c.anim = dancer.AddComponent<Animation>();
        foreach (var (clip, length) in new[] { ("Ma_Dance01_Subject001", 10f), ("moonwalk_1", 2.4f), ("breathing_idle_1", 4f) })
            c.anim.AddClip(new AnimationClip { name = clip, length = length }, clip);
        foreach (var clip in clips)
            if (Resources.Load("soldierModel@" + clip) is AnimationClip model) c.anim.AddClip(model, clip);
        var hips = Child("Ch06:Hips", dancer, 0, 0, 0);
        hips.transform.localEulerAngles = new Vector3(0, 180, 0);
        c.hipsTransform = hips.transform;
        Child("Ch06:rshoe", hips, 1, -9, 0);
        Child("Ch06:lshoe", hips, -1, -9, 0);
        Child("Ch06:TeethLower", Child("Ch06:Head", Child("Ch06:Neck", hips, 0, 12, 0), 0, 2, 0), 0, 1, 0);
        Child("dancer_shadow_old", null, 0, -9.4f, 0);
        Child("LookAtMe", null, 0, 14, -40);
        c.mouthTransform = Child("mouth", null, 0, 0, 0).transform;

        // The stage: scenery drawn only in high graphics, and something for a click to hit.
        Child("backdrop", null, 0, 0, 60).tag = "medRes";
        var stage = Child("stage", null, 0, 0, 30);
        stage.tag = "medRes";
        stage.transform.localScale = new Vector3(200, 200, 1);
        stage.AddComponent<BoxCollider>();
        foreach (var o in GameObject.FindGameObjectsWithTag("medRes")) o.AddComponent<Renderer>();

        c.musicTrack2Object = Sound("musicTrack2", null);
        c.musicTrack4Object = Sound("musicTrack4", null);

        // The main camera (switched on by the game) on its pivot, with the particles that a click makes.
        var pivot = new GameObject("cameraPivot");
        c.cameraPivotTransform = pivot.transform;
        c.mainCameraObject = Child("Main Camera", pivot, 0, 5, -40);
        c.mainCameraObject.tag = "MainCamera";
        c.mainCameraObject.AddComponent<Camera>();
        c.mainCameraObject.AddComponent<FireParticles4>().ParticleA = Engine.Prefab("particle");
        c.mainCameraObject.SetActiveRecursively(false);

        // The GUI camera: the frame rate, the HUD buttons and the pause menu, hidden until a pause.
        c.guiCamera = new GameObject("GUI Camera");
        c.guiCameraAccess = c.guiCamera.AddComponent<Camera>();
        var fps = Child("fps", c.guiCamera, 0, 0, 1);
        fps.AddComponent<GUIText>();
        fps.AddComponent<FramesPerSecond>();
        c.musicPickerHiRes = Child("musicPicker", c.guiCamera, 0, 0, 1);
        c.musicPlayerButtonsArray = new[] { "skipBack", "playMusic", "skipForward" }.Select(n => Child(n, c.guiCamera, 0, 0, 1)).ToArray();
        c.pauseButtons = Child("pauseMenu", c.guiCamera, 0, 0, 1);
        foreach (var option in new[] { "music", "graphics", "framerate", "help", "goPro", "testBuy", "testRefund" })
            Button(c, option, c.pauseButtons);
        c.pauseButtons.SetActiveRecursively(false);

        // The teleprompt camera and its panel, slid in below the screen, with the menu of moves on seven pages
        // that wrap round at the panel's edges.
        c.telepromptCam = Child("Teleprompt Camera", null, 0, 300, 0);
        c.telepromptCam.AddComponent<Camera>();
        var panel = Child("telepromptPanel", c.telepromptCam, 0, -30, 10);
        c.telepromptTransform = panel.transform;
        c.telepromptOutAudio = Sound("telepromptOut", panel);
        c.telepromptHideAudio = Sound("telepromptHide", panel);
        var cursor = Child("cursor", panel, 0, 10, 0);
        cursor.AddComponent<Renderer>();
        cursor.AddComponent<CursorBlinker>();
        foreach (var x in new[] { -115, 115 })
        {
            var edge = Child("menuEdge", panel, x, 0, 0);
            edge.transform.localScale = new Vector3(20, 20, 20);
            edge.AddComponent<BoxCollider>().isTrigger = true;
        }
        var menu = Child("pauseButtonsParentParent", panel, 0, 0, 0);
        var pages = Enumerable.Range(0, 7).Select(k => Child("menuPage" + (k + 1), menu, 30 * k - 90, 0, 0)).ToArray();
        for (int k = 0; k < pages.Length; k++)
        {
            pages[k].transform.localScale = new Vector3(10, 10, 10);
            pages[k].AddComponent<BoxCollider>();
            var wrap = pages[k].AddComponent<telepromptMenuTriggers>();
            wrap.myIndex = k;
            wrap.buttonsToMyLeft = pages[(k + 6) % 7].transform;
            wrap.buttonsToMyRight = pages[(k + 1) % 7].transform;
        }
        foreach (var style in new[] { "randomHipHop", "randomSilly", "randomBelly", "randomSwing", "randomAll", "randomSamba" })
            Button(c, style, pages[0]);
        var buttons = moves.Select((m, i) => Child(m, pages[1 + i % 6], 0, 0, 0)).ToArray();
        c.freeButtonsArray = free.Select(code => buttons[code - 1]).ToArray();
        c.proButtonsArray = buttons.Except(c.freeButtonsArray).ToArray();
        c.proLabelsArray = c.proButtonsArray.Select(b => Child(b.name + " label", b.transform.parent.gameObject, 0, 0, 0)).ToArray();
        foreach (var b in c.proButtonsArray) b.SetActiveRecursively(false);

        // The random styles, grouped by the clips' names; the free lists are the free moves among them.
        foreach (var (style, part) in new[] { ("hipHop", "hip_hop"), ("belly", "belly"), ("swing", "swing"), ("samba", "samba"), ("silly", "silly") })
        {
            var codes = Enumerable.Range(1, 34).Where(code => clips[code - 1].Contains(part)).ToArray();
            Set(c, style + "Array", codes);
            Set(c, style + "ArraySize", codes.Length);
            var freeCodes = codes.Intersect(free).ToArray();
            Set(c, style + "FreeArray", freeCodes);
            Set(c, style + "FreeArraySize", freeCodes.Length);
        }
        c.allFreeArray = free;
        c.allFreeArraySize = free.Length;

        // The buttons that the game makes at its start.
        c.pauseButtonObject = Prefab("pauseButton", "pauseHiRes", "Pause Text 3D");
        c.telepromptButtonObject = Prefab("telepromptButton", "telepromptHiRes");
        c.backButtonObject = Prefab("backButton", "backHiRes", "Back Text 3D");
        c.backButtonObject.SetActiveRecursively(false);
        c.santaHatToggle = Prefab("santaHatToggle", "toggleOffSprite");
        c.santaHatToggle.AddComponent<Renderer>();
    }

    static GameObject Child(string name, GameObject parent, float x, float y, float z)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    static GameObject Sound(string name, GameObject parent)
    {
        var g = Child(name, parent, 0, 0, 0);
        g.AddComponent<AudioSource>().clip = new AudioClip { name = name };
        return g;
    }

    /// <summary>A button and its text, set on the fields NAMEButtonHiRes and NAMEButtonText.</summary>
    static void Button(AnimControl c, string name, GameObject parent)
    {
        var button = Child(name + "Button", parent, 0, 0, 0);
        Set(c, name + "ButtonHiRes", button);
        Set(c, name + "ButtonText", Child(name + "Text", button, 0, 0, 0));
    }

    static GameObject Prefab(string name, params string[] children)
    {
        var root = Engine.Prefab(name);
        foreach (var child in children) Engine.Prefab(child).transform.parent = root.transform;
        return root;
    }

    static void Set(AnimControl c, string field, object value) => typeof(AnimControl).GetField(field).SetValue(c, value);
}
