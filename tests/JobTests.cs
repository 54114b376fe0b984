/*
 * Exercises the game end to end. Each fact brings up the scenes, feeds player actions to Do as
 * command strings such as "tap x y", "swipe x1 y1 x2 y2", "hold x y seconds", "wait seconds" or a
 * button name, and advances time with Engine.Frame and Engine.Run. It then checks scene objects,
 * audio sources, PlayerPrefs and printed log lines such as "made …(Clone)", "toast: …" or "sound …
 * started". Timed behaviour is usually checked on both sides of its deadline, so a timer that
 * shifts in either direction fails. PlayerPrefs survive a second Start, which the restart fact
 * relies on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test a job of shared/JOBS.md, through the player's scenes and input.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Expression-bodied properties, so every read fetches the audio source again rather than
    /// keeping the first one.
    /// </summary>
    AudioSource track2 => c.musicTrack2Object.audio;
    AudioSource track4 => c.musicTrack4Object.audio;

    [Fact]
    public void Launch_sets_the_camera_and_the_logo_and_loads_the_main_scene_with_the_logo_kept()
    {
        // This fact does not go through Start, so it resets the engine and registers the scenes
        // itself before loading "launch".
        Engine.Reset();
        Scenes.Register();
        Engine.LoadScene("launch");
        var camera = Camera.main;
        // Two frames are enough for the launch setup to run before the camera and logo are
        // checked. The third frame further down is the one that moves on to main1r0, and the logo
        // object must still exist after that load.
        Engine.Frame();
        Engine.Frame();
        Assert.True(camera.orthographic);
        Assert.Equal(960, camera.orthographicSize);
        Assert.Equal(0, camera.backgroundColor.r + camera.backgroundColor.g + camera.backgroundColor.b);
        var logo = GameObject.FindGameObjectsWithTag("launchLogo").Single();
        // Expected x scale is 0.07 × 800 = 56, compared to 3 decimal places.
        Assert.Equal(0.07f * 800, logo.transform.localScale.x, 3);
        Engine.Frame();
        Assert.Equal("main1r0", Engine.loadedLevel);
        Assert.True(logo != null);
    }

    [Fact]
    public void Main_scene_start_sets_up_dancer_buttons_screen_ads_and_billing()
    {
        Start();
        Assert.Empty(GameObject.FindGameObjectsWithTag("launchLogo"));
        Assert.Equal(0.7f, c.optionLabelsMaterial.color.r, 3);
        Assert.Equal(0.8f, c.optionLabelsMaterial.color.b, 3);
        Assert.Equal(2, c.resolutionFactorAverage);
        Assert.NotNull(c.headspin_start_4CopyState);
        Assert.Same(c.dancerHeadTransform, c.mouthTransform.parent);
        Assert.True(c.mainCameraObject.activeInHierarchy);
        Assert.Equal("breathing_idle_1", c.anim.front);
        Assert.Equal(1, c.pauseButtonHiRes.transform.localScale.x);
        Assert.False(c.musicPickerHiRes.activeInHierarchy);
        Assert.All(c.proButtonsArray, b => Assert.False(b.activeInHierarchy));
        Assert.All(c.proLabelsArray, l => Assert.True(l.activeInHierarchy));
        Assert.True(AdMobAndroid.bannerUp);
        Assert.True(c.canBill);
        Assert.True(Printed("billing: nothing to restore"));
    }

    [Fact]
    public void Each_move_button_fades_in_its_clip_at_the_tempo_and_a_repeat_switches_copy()
    {
        Start();
        // Codes 1 to 34 index Scenes.moves and Scenes.clips at code - 1. danceMove % 100 gives
        // back the code, and a danceMove above 100 selects the clip's "Copy" state. Clip speed is
        // Bpm / 100, so the starting tempo of 97 plays at 0.97.
        for (int code = 1; code <= 34; code++)
        {
            Do(Scenes.moves[code - 1]);
            Assert.Equal(code, c.danceMove % 100);
            Assert.Equal(Scenes.clips[code - 1] + (c.danceMove > 100 ? "Copy" : ""), c.anim.front);
            Assert.Equal(c.Bpm / 100, c.anim[c.anim.front].speed);
        }
        // The loop ended on HipHop2's plain clip, so pressing it again plays the Copy state, and a
        // third press returns to the plain clip with a 0.4 s fade.
        Do("HipHop2");
        Assert.Equal("hip_hop_dancing_27Copy", c.anim.front);
        Do("HipHop2");
        Assert.Equal("dancer hip_hop_dancing_27 (fade 0.4 s, speed 0.97)", log.Last(l => l.StartsWith("dancer")));
    }

    [Fact]
    public void Random_style_plays_a_free_move_and_another_follows_after_its_length()
    {
        Start();
        Do("randomSwing");
        var first = c.danceMove;
        Assert.Equal(6, first % 100);
        // Waits one clip length at playback speed Bpm / 100, plus 0.3 s of margin. The next random
        // pick keeps code 6 but must give a different danceMove value.
        Engine.Run(c.swing_dancing_8State.length / (c.Bpm / 100) + 0.3f);
        Assert.Equal(6, c.danceMove % 100);
        Assert.NotEqual(first, c.danceMove);
    }

    /// <summary>
    /// Runs once with touch input and once with mouse input, so both swipe paths are covered.
    /// </summary>
    [Theory, InlineData(false), InlineData(true)]
    public void Swipe_down_rests_and_stops_the_music_and_swipe_up_resumes_the_last_move(bool mouse)
    {
        Start(mouse: mouse);
        // A swipe from y 600 to y 100 is the rest gesture. The reverse swipe afterwards must bring
        // back move code 6.
        Do("selectTrack2", "Swing1", "swipe 480 600 480 100");
        Assert.Equal("breathing_idle_1", c.anim.front);
        Assert.False(track2.isPlaying);
        Do("swipe 480 100 480 600");
        Assert.Equal(6, c.danceMove % 100);
    }

    [Fact]
    public void Taps_set_the_tempo_show_digits_and_markers_and_start_over_after_two_seconds()
    {
        Start();
        // The two HipHop2 presses come first so that a move is playing. Three taps 0.4 s apart
        // must then yield a tempo between 120 and 140.
        Do("HipHop2", "HipHop2", "tap 480 500", "wait 0.4", "tap 480 500", "wait 0.4", "tap 480 500");
        Assert.Equal(3, Count("made TAP(Clone)"));
        Assert.InRange(c.Bpm, 120, 140);
        // The last digit of the new tempo appears as a "made N(Clone)" digit object.
        Assert.True(Printed($"made {c.Bpm % 10}(Clone)"));
        Assert.Equal(c.Bpm / 100, c.anim[c.anim.front].speed);
        // Two more taps make five in all, after which every stored tap time is back to 0.
        Do("wait 0.4", "tap 480 500", "wait 0.4", "tap 480 500");
        Assert.All(c.tapTimes, t => Assert.Equal(0, t));
        // After 2.5 s without a tap the count starts over at 0.
        Do("wait 2.5");
        Assert.Equal(0, c.tapCounts);
        // Digit objects made minus digit objects removed must equal 3, so exactly three digits
        // stay on screen.
        Assert.Equal(3, log.Count(l => l.StartsWith("made ") && char.IsDigit(l[5])) - log.Count(l => l.StartsWith("removed ") && char.IsDigit(l[8])));
    }

    [Fact]
    public void Tempo_buttons_step_by_one_and_stop_at_181_and_9()
    {
        Start();
        // From the starting 97 one press gives 98. From 180 two presses stop at 181, and from 10
        // two presses stop at 9: each limit is passed by one step and then held.
        Do("bpmIncrement");
        Assert.Equal(98, c.Bpm);
        c.Bpm = 180;
        Do("bpmIncrement", "bpmIncrement");
        Assert.Equal(181, c.Bpm);
        c.Bpm = 10;
        Do("bpmDecrement", "bpmDecrement");
        Assert.Equal(9, c.Bpm);
    }

    [Fact]
    public void Tracks_play_at_their_tempo_and_the_music_option_cycles_with_its_label()
    {
        Start();
        // Each track sets its own tempo: track 2 sets 116 and track 4 sets 120.
        Do("selectTrack2");
        Assert.True(track2.isPlaying);
        Assert.Equal(116, c.Bpm);
        Do("selectTrack4");
        Assert.Equal("ToMyShoes_B", track4.clip.name);
        Assert.True(track4.isPlaying && !track2.isPlaying);
        Assert.Equal(120, c.Bpm);
        Do("selectTrackOff");
        Assert.False(track4.isPlaying);
        Assert.Equal("breathing_idle_1", c.anim.front);
        // While paused, musicOption cycles track1, track2, off, printing a label each time. The
        // track1 setting plays on track4's audio source.
        Do("pauseButton", "musicOption");
        Assert.True(Printed("made track1(Clone)") && track4.isPlaying);
        Do("musicOption");
        Assert.True(Printed("made track2(Clone)") && track2.isPlaying);
        Do("musicOption");
        Assert.True(Printed("made off(Clone)") && !track2.isPlaying);
    }

    [Fact]
    public void Pause_stops_the_music_swaps_hud_and_menu_and_pulses_the_labels_until_unpaused()
    {
        Start();
        Do("selectTrack2", "pauseButton");
        Assert.False(track2.isPlaying);
        Assert.True(c.pauseButtons.activeInHierarchy && c.backButtonObject.activeInHierarchy);
        Assert.False(c.pauseButtonObject.activeInHierarchy || c.santaHatToggle.activeInHierarchy);
        Assert.True(c.unlockProText != null && c.musicOptionLabel != null);
        // Alpha is sampled first so that the 0.2 s run can show the labels pulsing.
        float alpha = c.optionLabelsMaterial.color.a;
        Engine.Run(0.2f);
        Assert.NotEqual(alpha, c.optionLabelsMaterial.color.a);
        var move = c.anim.front;
        Do("pauseButton");
        Assert.True(track2.isPlaying);
        // Unpausing resumes track 2 at volume 0.75, drops the pause labels and restarts the
        // current move as its Copy state.
        Assert.Equal(0.75f, track2.volume);
        Assert.False(c.pauseButtons.activeInHierarchy);
        Assert.True(c.unlockProText == null && c.musicOptionLabel == null);
        Assert.Equal(move + "Copy", c.anim.front);
    }

    [Fact]
    public void Graphics_option_switches_the_medRes_renderers_and_is_saved()
    {
        Start();
        // The medRes objects are collected once so the same set is checked after each switch.
        // "wait 0.1" gives the switch time to apply.
        var scenery = GameObject.FindGameObjectsWithTag("medRes");
        Do("graphicsOption", "wait 0.1");
        Assert.All(scenery, o => Assert.False(o.renderer.enabled));
        Assert.True(Printed("made med(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("graphicsModeIndex"));
        Do("graphicsOption", "wait 0.1");
        Assert.All(scenery, o => Assert.True(o.renderer.enabled));
    }

    [Fact]
    public void Frame_rate_option_switches_between_60_and_45_with_label_toast_and_save()
    {
        Start();
        Do("toggleFps");
        Assert.Equal(45, Application.targetFrameRate);
        Assert.True(Printed("made 45fps(Clone)"));
        Assert.True(Printed("toast: Target Framerate only. Actual may vary."));
        Assert.Equal(1, PlayerPrefs.GetInt("framerateModeIndex"));
        Do("toggleFps");
        Assert.Equal(60, Application.targetFrameRate);
    }

    [Fact]
    public void Saved_settings_are_back_after_a_restart()
    {
        Start();
        // Both settings are changed before the second Start, which must read them back from
        // PlayerPrefs.
        Do("toggleFps", "graphicsOption");
        Start();
        Assert.Equal(45, Application.targetFrameRate);
        Assert.Equal(1, c.graphicsModeIndex);
        Assert.All(GameObject.FindGameObjectsWithTag("medRes"), o => Assert.False(o.renderer.enabled));
    }

    [Fact]
    public void Teleprompter_slides_out_and_in_with_its_sounds_and_a_low_drag_scrolls_and_snaps_the_menu()
    {
        Start();
        // Each "wait 1" lets the slide finish: the teleprompter sits at y 0 when out and y -30
        // when hidden. The low horizontal swipe from x 300 to x 500 moves the buttons one 30-unit
        // step. Checks are to 0 decimals.
        Do("toggleTeleprompt", "wait 1");
        Assert.Equal(0, c.telepromptTransform.localPosition.y, 0);
        Assert.True(Printed("sound telepromptOut started"));
        Do("swipe 300 100 500 100", "wait 1");
        Assert.Equal(30, c.telepromptButtons.localPosition.x, 0);
        Do("toggleTeleprompt", "wait 1");
        Assert.Equal(-30, c.telepromptTransform.localPosition.y, 0);
        Assert.True(Printed("sound telepromptHide started"));
    }

    [Fact]
    public void Holds_turn_and_centre_the_view_and_the_pivot_follows_the_hips()
    {
        Start();
        // A one-second hold at x 900 turns the target to 20–40 degrees, and after a further second
        // the pivot is within 1 degree of it. A hold at x 60 brings it back near 0, and one at x
        // 480 sets it to exactly 0.
        Do("hold 900 400 1", "wait 1");
        Assert.InRange(c.rotationTarget, 20, 40);
        Assert.InRange(c.cameraPivotTransform.eulerAngles.y, c.rotationTarget - 1, c.rotationTarget);
        Do("hold 60 400 1");
        Assert.InRange(c.rotationTarget, -5, 5);
        Do("hold 480 400 1");
        Assert.Equal(0, c.rotationTarget);
        // With the hips moved to x 8, after 2 s the pivot must have moved toward them but not past
        // them.
        c.hipsTransform.position = new Vector3(8, 0, 0);
        Engine.Run(2);
        Assert.InRange(c.cameraPivotTransform.position.x, 1, 8);
    }

    [Fact]
    public void Hints_come_after_60_and_120_seconds_of_play_and_10_seconds_after_the_first_turn()
    {
        Start();
        // The 30 paused seconds do not count. After 31 s of play no hint has appeared, but after
        // 61 s the first one has, and after 121 s the second. The reset-view hint comes between 9
        // and 10.5 s after the first turn.
        Do("pauseButton", "wait 30", "pauseButton", "wait 31");
        Assert.False(Printed("toast: Open the dance menu to choose moves."));
        Engine.Run(30);
        Assert.True(Printed("toast: Open the dance menu to choose moves."));
        Engine.Run(60);
        Assert.True(Printed("toast: Press screen left to rotate view."));
        Do("hold 900 400 1", "wait 9");
        Assert.False(Printed("toast: Press screen middle to reset view."));
        Engine.Run(1.5f);
        Assert.True(Printed("toast: Press screen middle to reset view."));
    }

    [Fact]
    public void Help_alert_shows_the_controls_until_a_tap_and_back_just_closes()
    {
        Start();
        Do("pauseButton", "help");
        Assert.Contains(log, l => l.StartsWith("alert: Using your music:") && l.EndsWith("[See Controls] [Back]"));
        Do("alert See Controls");
        Assert.True(c.helpScreenImage != null && c.isHelp);
        Do("tap 480 400");
        Assert.True(c.helpScreenImage == null);
        Do("help", "alert Back");
        Assert.True(c.helpScreenImage == null);
        // After Back the alert handler must be unsubscribed, leaving the event null.
        Assert.Null(EtceteraAndroidManager.alertButtonClickedEvent);
    }

    [Fact]
    public void Upgrade_fails_unpaid_and_a_paid_purchase_unlocks_until_refunded()
    {
        Start();
        // Both purchaseUnlock and testPurchase fail while unpaid, hence two failure toasts.
        // payForTests lets the next purchase succeed.
        Do("purchaseUnlock", "testPurchase");
        Assert.Equal(2, Count("toast: Purchase failed."));
        Assert.Equal(0, c.proUnlockedIndex);
        IABAndroid.payForTests();
        Do("purchaseUnlock");
        Assert.True(Printed("toast: Purchase succeeded."));
        Assert.Equal(1, PlayerPrefs.GetInt("proUnlockedIndex"));
        Assert.All(c.proButtonsArray, b => Assert.True(b.activeInHierarchy));
        Assert.All(c.proLabelsArray, l => Assert.False(l.activeInHierarchy));
        Assert.False(AdMobAndroid.bannerUp);
        // A refund relocks the upgrade and brings the banner back.
        Do("testRefund");
        Assert.True(Printed("toast: Purchase refunded."));
        Assert.Equal(0, c.proUnlockedIndex);
        Assert.True(AdMobAndroid.bannerUp);
    }

    [Fact]
    public void Banner_is_refreshed_every_60_seconds_until_hidden()
    {
        Start();
        // The first refresh is due at 20 s and then every 60 s. Once hideAd is pressed, 61 more
        // seconds bring no refresh.
        Engine.Run(20.1f);
        Assert.Equal(1, Count("banner refreshed"));
        Engine.Run(60);
        Assert.Equal(2, Count("banner refreshed"));
        Do("hideAd");
        Assert.False(AdMobAndroid.bannerUp);
        Engine.Run(61);
        Assert.Equal(2, Count("banner refreshed"));
    }

    [Fact]
    public void Christmas_hat_sits_on_the_head_is_bumped_only_while_dancing_and_toggles()
    {
        Start(christmas: true);
        Assert.Same(c.dancerHeadTransform, c.santaHat.transform.parent);
        // Idle for 1 s, the hat joint is never pushed. Only 30 s of dancing must push it upward.
        Engine.Run(1);
        Assert.False(Printed("pushed Joint.1"));
        Do("HipHop2", "wait 30");
        Assert.True(Printed("pushed Joint.1"));
        Assert.True(c.santaHatJoint.rigidbody.velocity.y > 0);
        Do("pauseButton");
        Assert.True(c.santaHatToggle.activeInHierarchy);
        // The toggle destroys the hat and hides its own renderer, and a second press restores
        // both.
        Do("toggleSantaHat");
        Assert.True(c.santaHat == null);
        Assert.False(c.santaHatToggle.renderer.enabled);
        Do("toggleSantaHat");
        Assert.True(c.santaHat != null && c.santaHatToggle.renderer.enabled);
        Do("pauseButton");
        Assert.False(c.santaHatToggle.activeInHierarchy);
        // With Christmas on, track 4 plays jingleBells60 at 140 instead of ToMyShoes_B at 120.
        Do("selectTrack4");
        Assert.Equal("jingleBells60", track4.clip.name);
        Assert.Equal(140, c.Bpm);
    }

    [Fact]
    public void Back_key_quits()
    {
        Start();
        Do("back");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Cursor_blinks_every_half_second_after_the_first_second()
    {
        Start();
        var cursor = GameObject.Find("cursor").renderer;
        // The cursor is shown at 1.2 s, hidden at 1.7 s and shown again at 2.2 s.
        Engine.Run(1.2f);
        Assert.True(cursor.enabled);
        Engine.Run(0.5f);
        Assert.False(cursor.enabled);
        Engine.Run(0.5f);
        Assert.True(cursor.enabled);
    }

    [Fact]
    public void A_click_on_something_within_200_units_makes_a_particle_there_for_half_a_second()
    {
        Start();
        Do("tap 480 500");
        var particle = GameObject.Find("particle(Clone)");
        // A tap on the stage places a particle at z 29.5 that is gone after 0.5 s.
        Assert.Equal(29.5f, particle.transform.position.z);
        Engine.Run(0.5f);
        Assert.True(particle == null);
        // Moving the stage to z 300 puts it beyond the 200-unit reach, so a tap there makes no
        // particle.
        GameObject.Find("stage").transform.position = new Vector3(0, 0, 300);
        Do("tap 480 500");
        Assert.Null(GameObject.Find("particle(Clone)"));
    }

    [Fact]
    public void Frame_rate_text_shows_every_half_second_and_without_a_text_the_script_switches_off()
    {
        Start();
        Engine.Run(0.6f);
        // At the default 60 fps target, the text reads "60.00" after 0.6 s.
        Assert.Equal("60.00", GameObject.Find("fps").GetComponent<GUIText>().text);
        // A FramesPerSecond on an object without a GUIText must disable itself within one frame.
        var bare = new GameObject("bare").AddComponent<FramesPerSecond>();
        Engine.Frame();
        Assert.False(bare.enabled);
    }

    [Fact]
    public void Toast_objects_go_5_5_seconds_after_their_first_frame()
    {
        Start();
        var toast = UnityEngine.Object.Instantiate(Resources.Load("restoreErrorToast"));
        // The 5.5 s are counted from the first frame, so a frame is run first. The toast is still
        // there at 5.4 s and gone by 5.6 s.
        Engine.Frame();
        Engine.Run(5.4f);
        Assert.True(toast != null);
        Engine.Run(0.2f);
        Assert.True(toast == null);
    }
}
