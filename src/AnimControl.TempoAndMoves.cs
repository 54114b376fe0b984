/*
 * Animates the dancer: the camera follow and hat push each frame, tap markers, tempo limits,
 * choosing a music track, and one method per dance move. Every move method follows one pattern. It
 * turns the one-shot viaRandomizer flag into randomize and flips its own select flag. Then it
 * either crossfades to the plain clip or its Copy at a speed taken from Bpm, or, while badPosition
 * is set, only raises runStandBy. danceMove is the shared state: the move methods write it, track
 * selection calls move methods directly, and bumpingHat reads it. A clip's speed is set only when
 * its move starts, so later Bpm changes affect only moves started afterward.
 */
using UnityEngine;

public partial class AnimControl : MonoBehaviour
{

    /// <summary>
    /// Forces go here, not in Update, so the push is applied once per physics step whatever the
    /// frame rate.
    /// </summary>
    public virtual void FixedUpdate()
    {
        // Pushes the hat joint up every physics step while bumpHat is set; only in the Christmas
        // setup, and only when the hat object exists.
        if (bumpHat && isChristmas && santaHat != null)
            santaHatJoint.rigidbody.AddForce(Vector3.up * 70);
    }

    /// <summary>
    /// Runs after animation has posed the dancer this frame, so the camera follows the hips' final
    /// position rather than last frame's.
    /// </summary>
    public virtual void LateUpdate()
    {
        // On Android the back button arrives as KeyCode.Escape, and it quits the app.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
            Application.Quit();
        // The target sits a quarter of the way from the pivot toward the hips, so the camera lags
        // the dancer instead of locking to it. Example: pivot x 0, hips x 8 gives targetX 2.
        targetX = (hipsTransform.position.x - cameraPivotTransform.position.x) / 4 + cameraPivotTransform.position.x;
        // The same quarter-way target is used on z. For example, pivot z 4 and hips z 0 give
        // targetZ 3.
        targetZ = (hipsTransform.position.z - cameraPivotTransform.position.z) / 4 + cameraPivotTransform.position.z;
        // X and Z are damped separately, each with its own velocity component in velocityCamera. Y
        // is never changed, so the camera height stays fixed.
        cameraPivotTransform.position = new Vector3 (Mathf.SmoothDamp (cameraPivotTransform.position.x, targetX, ref velocityCamera.x, smoothTimeCamera), cameraPivotTransform.position.y, cameraPivotTransform.position.z);
        // The position is read back after x was written, so the x damped on the line above is kept
        // and only z changes here.
        cameraPivotTransform.position = new Vector3 (cameraPivotTransform.position.x, cameraPivotTransform.position.y, Mathf.SmoothDamp (cameraPivotTransform.position.z, targetZ, ref velocityCamera.z, smoothTimeCamera));
        // SmoothDampAngle is used because eulerAngles.y wraps at 360. A plain SmoothDamp from 350
        // to 10 would swing the long way round.
        cameraPivotTransform.eulerAngles = new Vector3 (cameraPivotTransform.eulerAngles.x, Mathf.SmoothDampAngle (cameraPivotTransform.eulerAngles.y, rotationTarget, ref rotationVelocity, smoothRotateTime), cameraPivotTransform.eulerAngles.z);
    }

    //END UPDATE
    //tapTime
    public virtual void tapTime()
    {
        // The flag and count are set before the marker spawns, and nothing in this method resets
        // them.
        tapTimerTapped = true;
        tapCounts += 1;
        // The spawn point at the origin is replaced at the end of this method once the tap
        // position is known.
        GameObject tapInstance = (GameObject)Instantiate(Resources.Load("TAP"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        // The marker is parented to the camera first, so zeroing its local rotation lines it up
        // with the camera's facing.
        tapInstance.transform.parent = telepromptCam.transform;
        tapInstance.transform.localEulerAngles = new Vector3(0, 0, 0);
        // This maps the pointer from pixels to the 0–1 range across the teleprompt camera. A tap
        // at the centre of the screen gives 0.5, 0.5.
        Vector3 viewportPoint = telepromptCam.camera.ScreenToViewportPoint(Input.mousePosition);
        // Viewport z is a distance from the camera. The point is projected at depth 3.5 to match
        // the z offset used just below.
        viewportPoint.z = 3.5f;
        // This converts the viewport point back to a world point on the plane 3.5 units in front
        // of the camera.
        Vector3 worldPoint = telepromptCam.camera.ViewportToWorldPoint(viewportPoint);
        // Z is taken from the camera's position plus 3.5, not from the projected point. Only x and
        // y follow the tap.
        tapInstance.transform.position = new Vector3(worldPoint.x, worldPoint.y, telepromptCam.transform.position.z + 3.5f);
    }

    //bpm
    public virtual void bpmIncrement()
    {
        // The check runs before the increment, so 181 can still be reached: a call at 180 passes
        // and adds one.
        if(Bpm > 180) return;
        Bpm += 1;
    }

    public virtual void bpmDecrement()
    {
        // Likewise the lowest value reached is 9: a call at 10 passes and subtracts one.
        if(Bpm < 10) return;
        Bpm -= 1;
    }

    //selectTrack

    public virtual void selectTrack2()
    {
        // Choosing a track clears musicOff. Track 2 plays at 0.75 volume, while track 4 plays at
        // full volume.
        musicOff = false;
        musicTrack2Object.audio.volume = 0.75f;
        // This track has a fixed tempo of 116, and BpmLast is set to the same value so the two
        // start out equal. PlayWaveHipHopDance7 is called after this, so it runs with 116.
        Bpm = 116;
        BpmLast = Bpm;
        PlayWaveHipHopDance7();
        // Pitch is reset to 1 before playback, whatever pitch the source held before.
        musicTrack2Object.audio.pitch = 1;
        musicTrack2Object.audio.Play();
        // Only one music object plays at a time; the other is stopped and muted.
        musicTrack4Object.audio.Stop();
        musicTrack4Object.audio.volume = 0;
        // trackNumber records which music object is playing: 2 here, 4 in selectTrack4, and 0 in
        // selectTrackOff.
        trackNumber = 2;
    }

    public virtual void selectTrack4()
    {
        // The two branches are exclusive. Each loads a different clip into the track 4 object,
        // with its own tempo and starting move.
        if(isChristmas)
        {
            musicOff = false;
            // The clip is loaded on every call and replaces the one on the track 4 object. The
            // same AudioSource plays both the Christmas clip and the normal clip.
            musicTrack4Object.audio.clip = (AudioClip)Resources.Load("jingleBells60");
            musicTrack4Object.audio.volume = 1;
            Bpm = 140;
            BpmLast = Bpm;
            // Samba2 reads Bpm, so it must come after the tempo is set above.
            Samba2();
            musicTrack4Object.audio.Play();
            musicTrack2Object.audio.Stop();
            musicTrack2Object.audio.volume = 0;
            trackNumber = 4;
        }
        if(!isChristmas)
        {
            musicOff = false;
            // Outside the Christmas setup, track 4 runs at 120 and starts with Samba3 instead of
            // Samba2.
            musicTrack4Object.audio.clip = (AudioClip)Resources.Load("ToMyShoes_B");
            musicTrack4Object.audio.volume = 1;
            Bpm = 120;
            BpmLast = Bpm;
            Samba3();
            musicTrack4Object.audio.Play();
            musicTrack2Object.audio.Stop();
            musicTrack2Object.audio.volume = 0;
            trackNumber = 4;
        }
    }

    /// <summary>
    /// Silence: both music objects are stopped and muted, trackNumber 0 marks no track, and the
    /// dancer goes to Rest.
    /// </summary>
    public virtual void selectTrackOff()
    {
        musicOff = true;
        musicTrack2Object.audio.volume = 0;
        musicTrack2Object.audio.Stop();
        musicTrack4Object.audio.Stop();
        musicTrack4Object.audio.volume = 0;
        trackNumber = 0;
        // Rest runs only after both sources have been stopped and muted.
        Rest();
    }

    // standardBlock for animation

    public virtual void HipHop1()
    {
        // viaRandomizer is a one-shot flag. This block copies it into randomize and then always
        // clears it, so a later direct call sees randomize false unless the randomizer sets the
        // flag again.
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }

        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // The select flag flips on every call, so repeated presses alternate between a clip and
        // its Copy. Crossfading always targets the other state, so the same move repeated still
        // gets a blend instead of restarting one state.
        anim1Select = !anim1Select;
        // While badPosition is set, no clip is started; only the else branch at the end runs.
        if (!badPosition)
        {
            // danceMove holds n for the plain clip and 100 + n for its Copy. Both are checked to
            // tell a new move from a repeat of the current one.
            if (danceMove != 1 && danceMove != 101)
            {
                if (!anim1Select)
                {
                    // Playback speed scales with tempo; at Bpm 100 the clip runs at normal speed.
                    random1State.speed = Bpm / 100;
                    // A longer one-second fade is used when switching in from a different move.
                    // Repeats of the same move use the shorter 0.4 s fade below.
                    animationTarget.CrossFade("random1", 1, PlayMode.StopSameLayer);
                    // countQueues goes up once for every crossfade started. Nothing in these move
                    // methods ever lowers it.
                    countQueues += 1;
                    danceMove = 1;
                }

                // This test runs after the block above has finished, so it sees the same
                // anim1Select value. Exactly one of the two blocks runs.
                if (anim1Select)
                {
                    random1CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("random1Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 101;
                }
            }
            else
            {
            // Here danceMove is already 1 or 101, so the move is repeating. For example, with
            // danceMove 1 and anim1Select false on entry, the flag becomes true, random1Copy fades
            // in over 0.4 s, and danceMove becomes 101.
            if (!anim1Select)
                {
                    random1State.speed = Bpm / 100;
                    animationTarget.CrossFade("random1", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 1;
                }

            if (anim1Select)
                {
                    random1CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("random1Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 101;
                }
		    }
        }
        else
        {
            // While the dancer is in a bad position, runStandBy is raised instead of a crossfade.
            // danceMove still records the code of the clip the flipped flag chose, and countQueues
            // is left unchanged.
            runStandBy = true;
            if(!anim1Select)
                danceMove = 1;

            if(anim1Select)
                danceMove = 101;
        }
    }

    public virtual void HipHop2()
    {
        // On every path viaRandomizer ends false. randomize ends true only when this call came
        // through the randomizer.
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern as HipHop1; codes 2 and 102.
        anim2Select = !anim2Select;
        if (!badPosition)
        {
            // Example of a new move: with danceMove 1 from HipHop1 and anim2Select true on entry,
            // the flag flips to false, hip_hop_dancing_27 fades in over one second, and danceMove
            // becomes 2.
            if (danceMove != 2 && danceMove != 102)
            {
                if (!anim2Select)
                {
                    hip_hop_dancing_27State.speed = Bpm / 100;
                    animationTarget.CrossFade("hip_hop_dancing_27", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 2;
                }

                if (anim2Select)
                {
                    hip_hop_dancing_27CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("hip_hop_dancing_27Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 102;
                }
            }
            else
            {
            // Here danceMove is already 2 or 102, so only the shorter 0.4 s fade is used. The
            // flipped flag picks whichever of the two states was not chosen last time.
            if (!anim2Select)
                {
                    hip_hop_dancing_27State.speed = Bpm / 100;
                    animationTarget.CrossFade("hip_hop_dancing_27", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 2;
                }

            if (anim2Select)
                {
                    hip_hop_dancing_27CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("hip_hop_dancing_27Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 102;
                }
		    }
        }
        else
        {
            // When blocked, danceMove is set to 2 or 102 to match the flipped anim2Select, but
            // neither state's speed is touched.
            runStandBy = true;
            if(!anim2Select)
                danceMove = 2;

            if(anim2Select)
                danceMove = 102;
        }
    }

    public virtual void HipHop3()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 3 and 103.
        anim3Select = !anim3Select;
        if (!badPosition)
        {
            // Codes 3 and 103 both count as this move. Coming from 2 or 102 takes the one-second
            // fade; a repeat takes the 0.4 s branch below.
            if (danceMove != 3 && danceMove != 103)
            {
                if (!anim3Select)
                {
                    hip_hop_dancing_31State.speed = Bpm / 100;
                    animationTarget.CrossFade("hip_hop_dancing_31", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 3;
                }
                if (anim3Select)
                {
                    hip_hop_dancing_31CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("hip_hop_dancing_31Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 103;
                }
            }
            else
            {
                if (!anim3Select)
                {
                    hip_hop_dancing_31State.speed = Bpm / 100;
                    animationTarget.CrossFade("hip_hop_dancing_31", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 3;
                }
                if (anim3Select)
                {
                    hip_hop_dancing_31CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("hip_hop_dancing_31Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 103;
                }
            }
        }
        else
        {
            // runStandBy is raised and danceMove is set to 3 or 103 to match the flag, without
            // starting either hip_hop_dancing_31 state.
            runStandBy = true;
            if(!anim3Select)
                danceMove = 3;

            if(anim3Select)
                danceMove = 103;
        }
    }

    public virtual void Belly1()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 4 and 104.
        anim4Select = !anim4Select;
        if (!badPosition)
        {
            // Only this move's first entry also blends in moonwalk_1 and sets walkCycleOn.
            // Switching to it from any code other than 4 or 104 triggers both.
            if (danceMove != 4 && danceMove != 104)
            {
                if (!anim4Select)
                {
                    belly3State.speed = Bpm / 100;
                    animationTarget.CrossFade("belly3", 1, PlayMode.StopSameLayer);
                    // Only on entering from another move, moonwalk_1 is blended in at full weight
                    // and walkCycleOn is set. Repeats of this move do not re-blend it.
                    animationTarget.Blend("moonwalk_1", 1, 1);
                    walkCycleOn = true;
                    countQueues += 1;
                    danceMove = 4;
                }
                if (anim4Select)
                {
                    belly3CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("belly3Copy", 1, PlayMode.StopSameLayer);
                    animationTarget.Blend("moonwalk_1", 1, 1);
                    walkCycleOn = true;
                    countQueues += 1;
                    danceMove = 104;
                }
            }
            else
            {
                // A repeat does not blend in moonwalk_1 again and does not touch walkCycleOn; only
                // the belly3 state or its Copy is crossfaded.
                if (!anim4Select)
                {
                    belly3State.speed = Bpm / 100;
                    animationTarget.CrossFade("belly3", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 4;
                }
                if (anim4Select)
                {
                    belly3CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("belly3Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 104;
                }
            }
        }
        else
        {
            // When blocked, neither the moonwalk blend nor walkCycleOn is applied; only runStandBy
            // and the 4 or 104 code are set.
            runStandBy = true;
            if(!anim4Select)
                danceMove = 4;

            if(anim4Select)
                danceMove = 104;
        }
    }

    public virtual void Belly2()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // This uses the same flip-and-crossfade pattern as the moves above, with codes 5 and 105
        // and the belly_dance_3 states.
        anim5Select = !anim5Select;
        if (!badPosition)
        {
            // Coming from any code other than 5 or 105 gives the one-second fade. For example,
            // with danceMove 4 and anim5Select false on entry, the flag becomes true and
            // belly_dance_3Copy fades in with danceMove 105.
            if (danceMove != 5 && danceMove != 105)
            {
                if (!anim5Select)
                {
                    belly_dance_3State.speed = Bpm / 100;
                    animationTarget.CrossFade("belly_dance_3", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 5;
                }
                if (anim5Select)
                {
                    belly_dance_3CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("belly_dance_3Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 105;
                }
            }
            else
            {
                if (!anim5Select)
                {
                    belly_dance_3State.speed = Bpm / 100;
                    animationTarget.CrossFade("belly_dance_3", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 5;
                }
                if (anim5Select)
                {
                    belly_dance_3CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("belly_dance_3Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 105;
                }
            }
        }
        else
        {
            // The flag has already flipped, so the recorded code of 5 or 105 names the state the
            // next successful call will not pick.
            runStandBy = true;
            if(!anim5Select)
                danceMove = 5;

            if(anim5Select)
                danceMove = 105;
        }
    }

    public virtual void Belly3()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 32 and 132.
        anim32Select = !anim32Select;
        if (!badPosition)
        {
            // This move is coded 32 and 132, outside the 1–15 range of the others, so comparisons
            // with the other moves' codes never match it.
            if (danceMove != 32 && danceMove != 132)
            {
                if (!anim32Select)
                {
                    arms_hip_hop_dance_6State.speed = Bpm / 100;
                    animationTarget.CrossFade("arms_hip_hop_dance_6", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 32;
                }
                if (anim32Select)
                {
                    arms_hip_hop_dance_6CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("arms_hip_hop_dance_6Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 132;
                }
            }
            else
            {
                if (!anim32Select)
                {
                    arms_hip_hop_dance_6State.speed = Bpm / 100;
                    animationTarget.CrossFade("arms_hip_hop_dance_6", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 32;
                }
                if (anim32Select)
                {
                    arms_hip_hop_dance_6CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("arms_hip_hop_dance_6Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 132;
                }
            }
        }
        else
        {
            runStandBy = true;
            if(!anim32Select)
                danceMove = 32;

            if(anim32Select)
                danceMove = 132;
        }
    }

    public virtual void Belly4()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 33 and 133.
        anim33Select = !anim33Select;
        if (!badPosition)
        {
            // For example, with danceMove 32 from Belly3 and anim33Select true on entry, the flag
            // turns false, snake_hip_hop_dance_8 fades in over one second, and danceMove becomes
            // 33.
            if (danceMove != 33 && danceMove != 133)
            {
                if (!anim33Select)
                {
                    snake_hip_hop_dance_8State.speed = Bpm / 100;
                    animationTarget.CrossFade("snake_hip_hop_dance_8", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 33;
                }
                if (anim33Select)
                {
                    snake_hip_hop_dance_8CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("snake_hip_hop_dance_8Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 133;
                }
            }
            else
            {
                if (!anim33Select)
                {
                    snake_hip_hop_dance_8State.speed = Bpm / 100;
                    animationTarget.CrossFade("snake_hip_hop_dance_8", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 33;
                }
                if (anim33Select)
                {

                    snake_hip_hop_dance_8CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("snake_hip_hop_dance_8Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 133;
                }
            }
        }
        else
        {
            runStandBy = true;
            if(!anim33Select)
                danceMove = 33;

            if(anim33Select)
                danceMove = 133;
        }
    }

    public virtual void Swing1()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 6 and 106.
        anim6Select = !anim6Select;
        if (!badPosition)
        {
            // Codes 6 and 106 mark this move. Switching here from any other move uses the
            // one-second fade on swing_dancing_8 or its Copy.
            if (danceMove != 6 && danceMove != 106)
            {
                if (!anim6Select)
                {
                    swing_dancing_8State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_8", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 6;
                }
                if (anim6Select)
                {
                    swing_dancing_8CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_8Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 106;
                }
            }
            else
            {
                if (!anim6Select)
                {
                    swing_dancing_8State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_8", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 6;
                }
                if (anim6Select)
                {
                    swing_dancing_8CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_8Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 106;
                }
            }
        }
        else
        {
            // When blocked, runStandBy is set and danceMove becomes 6 or 106 with no crossfade.
            runStandBy = true;
            if(!anim6Select)
                danceMove = 6;

            if(anim6Select)
                danceMove = 106;
        }
    }

    public virtual void Swing2()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 7 and 107.
        anim7Select = !anim7Select;
        if (!badPosition)
        {
            // For example, with danceMove 106 and anim7Select false on entry, the flag becomes
            // true and swing_dancing_10Copy fades in over one second, because 106 belongs to a
            // different move.
            if (danceMove != 7 && danceMove != 107)
            {
                if (!anim7Select)
                {
                    swing_dancing_10State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_10", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 7;
                }
                if (anim7Select)
                {
                    swing_dancing_10CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_10Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 107;
                }
            }
            else
            {
                if (!anim7Select)
                {
                    swing_dancing_10State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_10", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 7;
                }
                if (anim7Select)
                {
                    swing_dancing_10CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_10Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 107;
                }
            }
        }
        else
        {
            runStandBy = true;
            if(!anim7Select)
                danceMove = 7;

            if(anim7Select)
                danceMove = 107;
        }
    }

    public virtual void Swing3()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 8 and 108.
        anim8Select = !anim8Select;
        if (!badPosition)
        {
            // Codes 8 and 108 are checked together, so a repeat reaches the 0.4 s branch whichever
            // of the two clips is currently playing.
            if (danceMove != 8 && danceMove != 108)
            {
                if (!anim8Select)
                {
                    swing_dancing_11State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_11", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 8;
                }
                if (anim8Select)
                {
                    swing_dancing_11CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_11Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 108;
                }
            }
            else
            {
                if (!anim8Select)
                {
                    swing_dancing_11State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_11", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 8;
                }
                if (anim8Select)
                {
                    swing_dancing_11CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_11Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 108;
                }
            }
        }
        else
        {
            runStandBy = true;
            if(!anim8Select)
                danceMove = 8;

            if(anim8Select)
                danceMove = 108;
        }
    }

    public virtual void Swing4()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 9 and 109.
        anim9Select = !anim9Select;
        if (!badPosition)
        {
            // Coming from 8 or 108 counts as a different move, so swing_dancing_12 or its Copy
            // fades in over one second.
            if (danceMove != 9 && danceMove != 109)
            {
                if (!anim9Select)
                {
                    swing_dancing_12State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_12", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 9;
                }
                if (anim9Select)
                {
                    swing_dancing_12CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_12Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 109;
                }
            }
            else
            {
                if (!anim9Select)
                {
                    swing_dancing_12State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_12", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 9;
                }
                if (anim9Select)
                {
                    swing_dancing_12CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_12Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 109;
                }
            }
        }
        else
        {
            // runStandBy is raised and the 9 or 109 code is stored, and swing_dancing_12's states
            // keep their previous speed.
            runStandBy = true;
            if(!anim9Select)
                danceMove = 9;

            if(anim9Select)
                danceMove = 109;
        }
    }

    public virtual void Swing5()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 10 and 110.
        anim10Select = !anim10Select;
        if (!badPosition)
        {
            // Codes 10 and 110 mark this move. With danceMove 10 and anim10Select false on entry,
            // the flag becomes true, the repeat branch fades swing_dancing_13Copy in over 0.4 s,
            // and danceMove becomes 110.
            if (danceMove != 10 && danceMove != 110)
            {
                if (!anim10Select)
                {
                    swing_dancing_13State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_13", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 10;
                }
                if (anim10Select)
                {
                    swing_dancing_13CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_13Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 110;
                }
            }
            else
            {
                if (!anim10Select)
                {
                    swing_dancing_13State.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_13", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 10;
                }
                if (anim10Select)
                {
                    swing_dancing_13CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("swing_dancing_13Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 110;
                }
            }
        }
        else
        {
            runStandBy = true;
            if(!anim10Select)
                danceMove = 10;

            if(anim10Select)
                danceMove = 110;
        }
    }

    public virtual void Samba1()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 11 and 111.
        anim11Select = !anim11Select;
        if (!badPosition)
        {
            // Codes 11 and 111 mark this move. Coming from any other code gives the one-second
            // fade on samba_dancing_9 or its Copy.
            if (danceMove != 11 && danceMove != 111)
            {
                if (!anim11Select)
                {
                    samba_dancing_9State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_9", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 11;
                }
                if (anim11Select)
                {
                    samba_dancing_9CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_9Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 111;
                }
            }
            else
            {
                if (!anim11Select)
                {
                    samba_dancing_9State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_9", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 11;
                }
                if (anim11Select)
                {
                    samba_dancing_9CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_9Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 111;
                }
            }
        }
        else
        {
            // When blocked, only runStandBy and the 11 or 111 code are set; no samba_dancing_9
            // state is started.
            runStandBy = true;
            if(!anim11Select)
                danceMove = 11;

            if(anim11Select)
                danceMove = 111;
        }
    }

    public virtual void Samba2()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 12 and 112.
        anim12Select = !anim12Select;
        if (!badPosition)
        {
            // selectTrack4 calls this on the Christmas track after setting Bpm to 140, so the
            // speed here follows that tempo.
            if (danceMove != 12 && danceMove != 112)
            {
                if (!anim12Select)
                {
                    samba_dancing_10State.speed = Bpm / 100;
                    // Here the 0.4 s fade is used both when switching from another move and when
                    // repeating.
                    animationTarget.CrossFade("samba_dancing_10", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 12;
                }
                if (anim12Select)
                {
                    samba_dancing_10CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_10Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 112;
                }
            }
            else
            {
                if (!anim12Select)
                {
                    samba_dancing_10State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_10", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 12;
                }
                if (anim12Select)
                {
                    samba_dancing_10CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_10Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 112;
                }
            }
        }
        else
        {
            runStandBy = true;
            if(!anim12Select)
                danceMove = 12;

            if(anim12Select)
                danceMove = 112;
        }
    }

    public virtual void Samba3()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 13 and 113.
        anim13Select = !anim13Select;
        if (!badPosition)
        {
            // selectTrack4 calls this outside the Christmas setup after setting Bpm to 120.
            // Because it is called directly, viaRandomizer is normally false on entry.
            if (danceMove != 13 && danceMove != 113)
            {
                if (!anim13Select)
                {
                    samba_dancing_11State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_11", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 13;
                }
                if (anim13Select)
                {
                    samba_dancing_11CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_11Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 113;
                }
            }
            else
            {
                if (!anim13Select)
                {
                    samba_dancing_11State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_11", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 13;
                }
                if (anim13Select)
                {
                    samba_dancing_11CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_11Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 113;
                }
            }
        }
        else
        {
            // When blocked, runStandBy is set and danceMove becomes 13 or 113, even when the call
            // came from selectTrack4.
            runStandBy = true;
            if(!anim13Select)
                danceMove = 13;

            if(anim13Select)
                danceMove = 113;
        }
    }

    public virtual void Samba4()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 14 and 114.
        anim14Select = !anim14Select;
        if (!badPosition)
        {
            // Codes 14 and 114 mark this move. For example, coming from 13 with anim14Select false
            // on entry, the flag becomes true and samba_dancing_12Copy fades in over one second.
            if (danceMove != 14 && danceMove != 114)
            {
                if (!anim14Select)
                {
                    samba_dancing_12State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_12", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 14;
                }
                if (anim14Select)
                {
                    samba_dancing_12CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_12Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 114;
                }
            }
            else
            {
                if (!anim14Select)
                {
                    samba_dancing_12State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_12", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 14;
                }
                if (anim14Select)
                {
                    samba_dancing_12CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_12Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 114;
                }
            }
        }
        else
        {
            runStandBy = true;
            if(!anim14Select)
                danceMove = 14;

            if(anim14Select)
                danceMove = 114;
        }
    }

    public virtual void Samba5()
    {
        if (viaRandomizer)
        {
            randomize = true;
            viaRandomizer = false;
        }
        else
        {
            viaRandomizer = false;
            randomize = false;
        }
        // Same pattern; codes 15 and 115.
        anim15Select = !anim15Select;
        if (!badPosition)
        {
            // Codes 15 and 115 mark this move. A repeat alternates samba_dancing_16 and its Copy
            // with 0.4 s fades, and each one adds 1 to countQueues.
            if (danceMove != 15 && danceMove != 115)
            {
                if (!anim15Select)
                {
                    samba_dancing_16State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_16", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 15;
                }
                if (anim15Select)
                {
                    samba_dancing_16CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_16Copy", 1, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 115;
                }
            }
            else
            {
                if (!anim15Select)
                {
                    samba_dancing_16State.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_16", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 15;
                }
                if (anim15Select)
                {
                    samba_dancing_16CopyState.speed = Bpm / 100;
                    animationTarget.CrossFade("samba_dancing_16Copy", 0.4f, PlayMode.StopSameLayer);
                    countQueues += 1;
                    danceMove = 115;
                }
            }
        }
        else
        {
            // runStandBy is raised and danceMove records 15 or 115 to match the flipped
            // anim15Select.
            runStandBy = true;
            if(!anim15Select)
                danceMove = 15;

            if(anim15Select)
                danceMove = 115;
        }
    }
}
