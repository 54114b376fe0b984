/*
 * Checks the formulas, limits and fallbacks beneath the player-level jobs. Most facts call Start,
 * then write fields or call methods such as getBpm, getRandomDance, animationCheck and scrollLeft
 * directly, stepping the engine only where a coroutine or animation must advance. Settings facts
 * write the PlayerPrefs file before Start so the values load at startup.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Tempo_is_60_over_the_mean_stored_interval_clamped_to_30_to_240()
    {
        Start();
        // Zeros are not averaged. (0.5, 0.4, 0) averages 0.45 s, and 60 / 0.45 gives 133. (3, 0,
        // 0) gives 20, raised to 30. Intervals of 0.1 s give 600, cut to 240, and all zeros also
        // give 240.
        foreach (var (times, bpm) in new[] { (new[] { 0.5f, 0.4f, 0 }, 133), (new[] { 0.1f, 0.1f, 0.1f }, 240), (new[] { 3f, 0, 0 }, 30), (new float[3], 240) })
        {
            c.tapTimes = times;
            c.getBpm();
            Assert.Equal(bpm, c.Bpm);
        }
    }

    [Fact]
    public void Taps_count_only_above_the_dead_zone_and_in_the_top_half_while_the_menu_is_out()
    {
        Start();
        // A tap at y 50 falls in the dead zone, a tap at y 200 is ignored while the menu is out,
        // and a 0.6 s hold is not a tap. Only the tap at y 500 counts.
        Do("tap 480 50");
        Assert.Equal(0, c.tapCounts);
        Do("toggleTeleprompt", "tap 480 200");
        Assert.Equal(0, c.tapCounts);
        Do("hold 480 500 0.6");
        Assert.Equal(0, c.tapCounts);
        Do("tap 480 500");
        Assert.Equal(1, c.tapCounts);
    }

    [Fact]
    public void Random_picks_come_from_the_free_lists_before_the_upgrade_and_the_full_ones_after()
    {
        Start();
        // A thousand draws, reduced to their distinct values, should cover the whole allowed list.
        // Mode 1 draws from the free hip-hop list before the upgrade and the full list after it.
        // Mode 0 yields all 34 codes, and mode 6 yields only 0.
        int[] Draws() => Enumerable.Range(0, 1000).Select(_ => c.getRandomDance()).Distinct().ToArray();
        c.randomModeIndex = 1;
        Assert.Equal(c.hipHopFreeArray.OrderBy(n => n), Draws().OrderBy(n => n));
        c.proUnlockedIndex = 1;
        Assert.Equal(c.hipHopArray.OrderBy(n => n), Draws().OrderBy(n => n));
        c.randomModeIndex = 0;
        Assert.Equal(Enumerable.Range(1, 34), Draws().OrderBy(n => n));
        c.randomModeIndex = 6;
        Assert.Equal(new[] { 0 }, Draws());
    }

    [Fact]
    public void Random_number_n_plays_the_move_whose_code_is_n()
    {
        Start();
        c.randomModeIndex = 1;
        // A one-element list makes each pick deterministic, so every code from 1 to 34 is tried
        // once.
        c.hipHopFreeArraySize = 1;
        for (int n = 1; n <= 34; n++)
        {
            c.hipHopFreeArray = new[] { n };
            c.randomMove();
            Assert.Equal(n, c.danceMove % 100);
        }
    }

    [Fact]
    public void Guarded_stretches_of_a_move_mark_a_bad_clip_zone()
    {
        Start();
        // Sets the move and clip time, runs animationCheck for one frame and reads badClipZone.
        // For example, move 3 at 3.2 s is a bad zone, but its Copy 103 at 3.7 s is not.
        bool Zone(int move, AnimationState state, float time)
        {
            c.danceMove = move;
            state.time = time;
            c.StartCoroutine(c.animationCheck());
            Engine.Frame();
            return c.badClipZone;
        }
        Assert.True(Zone(3, c.hip_hop_dancing_31State, 3.2f));
        Assert.False(Zone(103, c.hip_hop_dancing_31CopyState, 3.7f));
        Assert.True(Zone(105, c.belly_dance_3CopyState, 3.5f));
        Assert.True(Zone(16, c.tut_hip_hop_dance_2State, 3));
        Assert.True(Zone(134, c.headspin_start_4State, 2));
        Assert.False(Zone(2, c.hip_hop_dancing_27State, 3.2f));
    }

    [Theory]
    [InlineData(20, 1f), InlineData(40, 1.5f), InlineData(60, 6.5f), InlineData(130, 7.5f), InlineData(160, 10f), InlineData(190, 13f), InlineData(220, 16f)]
    public void Standby_walk_speed_follows_the_tempo_band(float bpm, float divisor)
    {
        Start();
        // Hips at x 3 are off centre, so a move request starts the moonwalk standby.
        c.hipsTransform.position = new Vector3(3, 0, 0);
        c.Bpm = c.BpmLast = bpm;
        Do("wait 0.2", "Swing1", "wait 0.1");
        Assert.Equal("moonwalk_1", c.anim.front);
        Assert.Equal(1.95f / divisor * bpm / 100, c.walkState.speed, 4);
    }

    [Fact]
    public void Off_centre_the_dancer_stands_by_and_dances_or_rests_once_back()
    {
        Start();
        c.hipsTransform.position = new Vector3(3, 0, 0);
        Do("wait 0.2", "Swing1");
        Assert.True(c.runStandBy);
        c.hipsTransform.position = Vector3.zero;
        Do("wait 0.2");
        Assert.StartsWith("swing_dancing_8", c.anim.front);
        Assert.False(c.runStandBy);
        // With the hips facing 0 degrees the rest swipe does not end the dance. Only after they
        // turn to 180 degrees does the dancer rest.
        c.hipsTransform.eulerAngles = Vector3.zero;
        Do("wait 0.2", "swipe 480 600 480 100");
        Assert.StartsWith("swing_dancing_8", c.anim.front);
        c.hipsTransform.eulerAngles = new Vector3(0, 180, 0);
        Do("wait 0.2");
        Assert.Equal("breathing_idle_1", c.anim.front);
    }

    [Fact]
    public void Menu_scrolls_in_steps_of_30_within_90_and_snaps_to_the_nearest_step_halves_to_even()
    {
        Start();
        // Five left steps from 0 stop at -90, and eight right steps reach 90. Snapping rounds
        // half-steps to even: 45 is 1.5 steps and goes to 60, while 75 is 2.5 steps and also goes
        // to 60.
        for (int i = 0; i < 5; i++) c.scrollLeft();
        Assert.Equal(-90, c.telepromptButtons.localPosition.x);
        for (int i = 0; i < 8; i++) c.scrollRight();
        Assert.Equal(90, c.telepromptButtons.localPosition.x);
        foreach (var (from, to) in new[] { (44f, 30f), (46f, 60f), (45f, 60f), (75f, 60f) })
        {
            c.telepromptButtons.localPosition = new Vector3(from, 0, 0);
            c.centerTelepromptMenu();
            Engine.Run(1);
            Assert.Equal(to, c.telepromptButtons.localPosition.x, 0);
        }
    }

    [Fact]
    public void Menu_pages_past_an_edge_wrap_round_beside_their_neighbour()
    {
        Start();
        var first = GameObject.Find("menuPage1").transform;
        var last = GameObject.Find("menuPage7").transform;
        // Scrolling left puts page 1 at 120, and scrolling right returns it to -90. Scrolling
        // right again puts page 7 at -120.
        Do("scrollLeft", "wait 0.1");
        Assert.Equal(120, first.localPosition.x);
        Do("scrollRight", "wait 0.1");
        Assert.Equal(-90, first.localPosition.x);
        Do("scrollRight", "wait 0.1");
        Assert.Equal(-120, last.localPosition.x);
    }

    [Fact]
    public void View_turns_further_each_frame_at_the_lower_frame_rate()
    {
        Start();
        // One turn adds 1 degree at 60 fps and 1.5 degrees at 45 fps, giving 2.5 after the switch.
        c.rotateLeft();
        Assert.Equal(1, c.rotationTarget);
        Do("toggleFps");
        c.rotateLeft();
        Assert.Equal(2.5f, c.rotationTarget);
    }

    [Fact]
    public void Stored_settings_out_of_range_load_as_0_and_a_saved_upgrade_starts_unlocked_without_ads()
    {
        // The values 3, -1, 2 and 7 are all out of range and load as 0, so ads stay on.
        File.WriteAllLines(PlayerPrefs.path, new[] { "proUnlockedIndex=3", "framerateModeIndex=-1", "graphicsModeIndex=2", "adsEnabledIndex=7" });
        Start();
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { c.proUnlockedIndex, c.framerateModeIndex, c.graphicsModeIndex, c.adsEnabledIndex });
        Assert.True(AdMobAndroid.bannerUp);
        File.WriteAllLines(PlayerPrefs.path, new[] { "proUnlockedIndex=1", "adsEnabledIndex=1" });
        // The log is cleared so the restore check sees only the second start, where a saved
        // upgrade with ads set to 1 starts unlocked without a banner.
        log.Clear();
        Start();
        Assert.False(AdMobAndroid.bannerUp);
        Assert.All(c.proButtonsArray, b => Assert.True(b.activeInHierarchy));
        Assert.False(Printed("billing: nothing to restore"));
    }

    [Fact]
    public void Without_billing_the_upgrade_says_billing_is_not_available()
    {
        Start();
        // Turning billing off makes the purchase take the not-available path.
        c.canBill = false;
        Do("purchaseUnlock");
        Assert.True(Printed("toast: Billing is not available.  Check settings."));
    }

    [Fact]
    public void Only_an_early_iPad_turns_the_launch_screen_to_follow_the_device()
    {
        // An Unknown generation keeps LandscapeLeft, while iPad2Gen follows the device to
        // PortraitUpsideDown. The 0.05 s run lets the launch scene apply the orientation.
        foreach (var (generation, turned) in new[] { (iPhoneGeneration.Unknown, ScreenOrientation.LandscapeLeft), (iPhoneGeneration.iPad2Gen, ScreenOrientation.PortraitUpsideDown) })
        {
            Engine.Reset();
            Scenes.Register();
            iPhoneSettings.generation = generation;
            Input.deviceOrientation = DeviceOrientation.PortraitUpsideDown;
            Engine.LoadScene("launch");
            Engine.Run(0.05f);
            Assert.Equal(turned, Screen.orientation);
        }
    }
}
