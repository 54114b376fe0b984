/*
 * Runs the dancing character's per-frame control in the Update method of the partial AnimControl
 * component. Each frame it turns touch or mouse gestures into drags of the telepromptButtons
 * strip, hold-to-rotate calls, swipes that rest or resume the dance, and taps that feed a
 * tap-tempo Bpm estimate. It then slides menus into place, places and scales the shadow under the
 * character, pulses the option labels while paused and advances several timers. Fields shared with
 * the rest of the class carry state between frames: the gesture flags and timers, runStandBy and
 * danceMove for picking the next cross-fade, and randomize with randomizeInterval for moving on
 * once a clip has played long enough. Coroutines such as animationCheck, the hint alerts and the
 * tap-time helpers are started here and act over later frames.
 */
using UnityEngine;

public partial class AnimControl : MonoBehaviour
{
    // Update is called once per frame
    public virtual void Update()
    {
        // Update reads input, moves the menu and shadow, shows hints and drives the dance state
        // each frame.

        //ORIENTATION FOLLOWS PORTRAIT / UPSIDE-DOWN PORTRAIT ON IPAD
        if (isIpad1 || isIpad2)
        {
            // Only iPads follow the physical portrait or upside-down orientation, and only when
            // the screen differs from it. The settings and the ad rotation are therefore applied
            // once per change, not every frame. Landscape device orientations change nothing here.
            if (Input.deviceOrientation == DeviceOrientation.Portrait && Screen.orientation != ScreenOrientation.Portrait)
            {
                Screen.orientation = ScreenOrientation.Portrait;
                // The two autorotate flags are set so that only Portrait stays enabled. The
                // upside-down branch below sets the same flags the other way round, so the last
                // branch to run decides which one is allowed.
                iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
                iPhoneKeyboard.autorotateToPortrait = true;
                // The ad binding is given the same orientation straight after the screen turns, so
                // the ad view and the screen end up in the same orientation.
                AdMobBinding.rotateToOrientation(DeviceOrientation.Portrait);
            }

            // This is a separate if rather than an else-if. The device reports one orientation per
            // frame, so at most one of the two branches can run in a frame.
            if (Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown && Screen.orientation != ScreenOrientation.PortraitUpsideDown)
            {
                // This branch mirrors the portrait branch above. It makes the same four calls,
                // with the two keyboard flags swapped and the upside-down orientation passed to
                // the screen and the ad binding.
                Screen.orientation = ScreenOrientation.PortraitUpsideDown;
                iPhoneKeyboard.autorotateToPortraitUpsideDown = true;
                iPhoneKeyboard.autorotateToPortrait = false;
                AdMobBinding.rotateToOrientation(DeviceOrientation.PortraitUpsideDown);
            }
        }

        //Swipe on screen or directly onto telepromptButtons to rotate the 3DBot left or right.
        if (!isOptions)
        {
            // && binds tighter than ||, so this reads (touch input and not paused) or (touch input
            // and help showing). The mouse branch below applies the same pause and help rule.
            if (!isMouseInput && !paused || !isMouseInput && isHelp)
            {
                // With no touches the gesture state is cleared. A finger that vanishes without an
                // Ended phase then leaves no swipe or tap pending.
                if (Input.touchCount == 0)
                {
                    // checkForTapTimer grows only while checkForTap is set, in the timer section
                    // near the end of Update. Clearing both here means a press that is no longer
                    // on screen can never reach the 0.5 s hold threshold or count as a tap.
                    couldBeSwipe = false;
                    checkForTap = false;
                    checkForTapTimer = 0;
                }
                // This is a second if rather than an else. The two counts exclude each other, so
                // exactly one of these blocks runs in a frame while the touch path is active.
                if (Input.touchCount > 0)
                {
                    // Only the first touch is read; any other fingers are ignored.
                    Touch touch = Input.touches[0];
                    // Only Began, Stationary, Moved and Ended are handled. Any other phase leaves
                    // the gesture state as it is until the touch count drops to zero.
                    TouchPhase phase = touch.phase;
                    // The start point and the menu's x position are captured once, at Began. Later
                    // frames offset from these values, so dragging does not accumulate error from
                    // frame to frame.
                    if (phase == TouchPhase.Began)
                    {
                        // couldBeSwipe marks a gesture in progress, and Ended tests it before
                        // judging a swipe. checkForTap starts the press-duration clock that
                        // separates a tap (under 0.5 s) from a hold (over 0.5 s).
                        couldBeSwipe = true;
                        checkForTap = true;
                        checkForTapTimer = 0;
                        // startPos is the fixed origin for every distance and vector this gesture
                        // measures. Stationary, Moved and Ended all subtract it from the current
                        // position.
                        startPos = touch.position;
                        // Only the x coordinate is stored. The drag in Moved rebuilds x from this
                        // anchor and leaves the strip's y and z untouched.
                        telepromptStartPos = telepromptButtons.localPosition.x;
                    }
                    else if (phase == TouchPhase.Stationary)
                    {
                        swipeDist = (touch.position - startPos).magnitude;
                        // A press held longer than 0.5 s becomes a hold and rotates every frame.
                        // Right of 60% of the width calls rotateLeft, left of 40% calls
                        // rotateRight, and the middle band centres the view. Example: on a screen
                        // 1000 wide, x 700 rotates left and x 500 centres.
                        if (checkForTapTimer > 0.5f)
                        {
                            // With the menu out, only the top half of the screen rotates, because
                            // drags below 45% of the height move the menu instead. The band from
                            // 45% to 50% does neither. With the menu in, anything above the bottom
                            // eighth rotates.
                            if (telepromptOut)
                            {
                                // The rotation zone is the top half of the screen. Example: on a
                                // screen 1000 high, a hold at y 600 rotates, while a hold at y 480
                                // does nothing.
                                if (touch.position.y > 0.5f * screenHeight)
                                {
                                    // The same 0.6 and 0.4 width bands appear in every hold
                                    // branch: touch Stationary, touch Moved and the mouse path,
                                    // each with a menu-out and a menu-in copy. Changing the bands
                                    // means changing every copy.
                                    if (touch.position.x > 0.6f * screenWidth)
                                        rotateLeft();
                                    else if (touch.position.x < 0.4f * screenWidth)
                                        rotateRight();
                                    else
                                        centerRotation();
                                }
                            }
                            else
                            {
                                // With the menu in, only the bottom eighth is excluded. Example:
                                // on a screen 1000 high, holds below y 125 are ignored, so that
                                // strip does not rotate the view.
                                if (touch.position.y > 0.125f * screenHeight)
                                {
                                    if (touch.position.x > 0.6f * screenWidth)
                                        rotateLeft();
                                    else if (touch.position.x < 0.4f * screenWidth)
                                        rotateRight();
                                    else
                                        centerRotation();
                                }
                            }
                        }
                    }
                    else if (phase == TouchPhase.Moved)
                    {
                        // Moved both drags the strip and continues a hold. A finger that drifts
                        // after 0.5 s therefore keeps rotating instead of stopping.
                        swipeDist = (touch.position - startPos).magnitude;
                        // swipeVector is the whole offset from the Began point, not this frame's
                        // movement. Its x component drives the strip drag below, and Ended later
                        // reads it again to pick a swipe direction.
                        swipeVector = touch.position - startPos;
                        if (telepromptOut)
                        {
                            // Only fingers in the lower 45% of the screen drag the strip, and only
                            // the horizontal part of the offset moves it. Vertical motion in this
                            // zone changes nothing here.
                            if (touch.position.y < 0.45f * screenHeight)
                            {
                                // The menu's new x is its start x plus a quarter of
                                // telepromptFactor times the horizontal swipe. Example: start 0,
                                // factor 2 and a swipe of 200 px give x = 100. The value is
                                // absolute from the start, not added per frame.
                                Vector3 newVector = telepromptButtons.localPosition;
                                // telepromptFactor scales the drag, and the 0.25 slows it further.
                                // Example: with a factor of 1, a 400 px swipe moves the strip 100
                                // units from where it started.
                                newVector.x = telepromptStartPos + 0.25f * telepromptFactor * swipeVector.x;
                                // Vector3 is a struct, so the position is read, one axis is
                                // changed and the whole value is written back. The strip's y and z
                                // keep their values.
                                telepromptButtons.localPosition = newVector;
                            }
                        }
                        // The hold test is repeated here because a finger that moves even slightly
                        // reports Moved instead of Stationary. Without this copy, a hold would
                        // stop rotating as soon as the finger shifted.
                        if (checkForTapTimer > 0.5f)
                        {
                            // The menu-out and menu-in zones are the same as in the Stationary
                            // case. A moving hold in the band between 45% and 50% of the height
                            // neither drags nor rotates.
                            if (telepromptOut)
                            {
                                if (touch.position.y > 0.5f * screenHeight)
                                {
                                    if (touch.position.x > 0.6f * screenWidth)
                                        rotateLeft();
                                    else if (touch.position.x < 0.4f * screenWidth)
                                        rotateRight();
                                    else
                                        centerRotation();
                                }
                            }
                            else
                            {
                                if (touch.position.y > 0.125f * screenHeight)
                                {
                                    if (touch.position.x > 0.6f * screenWidth)
                                        rotateLeft();
                                    else if (touch.position.x < 0.4f * screenWidth)
                                        rotateRight();
                                    else
                                        centerRotation();
                                }
                            }
                        }
                    }
                    else if (phase == TouchPhase.Ended)
                    {
                        // The distance is measured from the Began point to the release point. A
                        // finger that wanders and then comes back near its start therefore counts
                        // as a short movement and may still register as a tap.
                        swipeDist = (touch.position - startPos).magnitude;
                        // A swipe counts only beyond minSwipeDist. A vertical swipe must also
                        // cover more than half the screen height and start in the opposite half.
                        // Screen y grows upward. Example: with height 1000, starting at y 800 and
                        // ending at y 250 gives −550, which calls Rest.
                        if (couldBeSwipe && swipeDist > minSwipeDist)
                        {
                            // The vector is recomputed from the release point, so the swipe
                            // direction is judged on where the finger ended up, not on the path it
                            // took.
                            swipeVector = touch.position - startPos;
                            // Both the travel and the starting half must match. Example: with
                            // height 1000, a swipe from y 450 down to y −100 covers 550 px but
                            // starts in the lower half, so it does not rest.
                            if (swipeVector.y < -0.5f * screenHeight && startPos.y > 0.5f * screenHeight)
                            {
                                // The rest and resume tests are separate ifs. A swipe cannot pass
                                // both, because one needs a negative y travel and the other a
                                // positive one.
                                Rest();
                            }
                            // An upward swipe from the lower half resumes dancing. With randomize
                            // off it replays lastDanceMove; with it on it picks a random move.
                            if (swipeVector.y > 0.5f * screenHeight && startPos.y < 0.5f * screenHeight)
                            {
                                // The randomize flag decides whether resuming replays the previous
                                // move or picks a new one. Only the non-random path writes
                                // danceMove here.
                                if (randomize == false)
                                {
                                    // danceMove is written before ResetAnimations is called, so
                                    // the reset runs with the restored move already in place.
                                    danceMove = lastDanceMove;
                                    ResetAnimations();
                                }
                                else
                                    random();
                            }
                            // Any long swipe while the menu is out re-centres the menu, whatever
                            // its direction.
                            if (telepromptOut)
                                centerTelepromptMenu();
                        }
                        // A tap is a short movement released in under 0.5 s. A hold needs more
                        // than 0.5 s, so a press of exactly 0.5 s is neither.
                        if (swipeDist < minSwipeDist && checkForTapTimer < 0.5f)
                        {
                            // Taps at or below deadzoneY are ignored. With the menu out, only the
                            // top half records a tap time. tapped is still set anywhere above
                            // deadzoneY.
                            if (touch.position.y > deadzoneY)
                            {
                                // Both menu states are nested inside the deadzoneY test. With the
                                // menu out, a tap time needs a y above deadzoneY and also above
                                // half the screen height.
                                if (telepromptOut)
                                {
                                    // With the menu out, the lower half of the screen belongs to
                                    // the strip. Taps there set tapped but store no tap time.
                                    if (touch.position.y > 0.5f * screenHeight)
                                        tapTime();
                                }
                                else
                                {
                                    if (touch.position.y > deadzoneY)
                                        tapTime();
                                }
                                // tapped is the flag the tap-tempo block near the end of Update
                                // waits for. It stays set until an interval is recorded there or
                                // the two-second timeout clears it.
                                tapped = true;                                   //used for "tap to BPM" feature
                            }
                        }
                        // Gesture state is cleared on every release, whether it was a swipe, a tap
                        // or neither.
                        couldBeSwipe = false;
                        checkForTap = false;
                        checkForTapTimer = 0;
                        // Any release dismisses the help image, and isHelp is cleared so the input
                        // branch goes back to honouring pause.
                        if (isHelp)
                        {
                            Destroy(helpScreenImage);
                            isHelp = false;
                        }
                    }
                }
            }
            else if (!paused || isHelp)
            {
                // A mouse button has no touch phases. This branch rebuilds Began, held and Ended
                // from Input.anyKey and couldBeSwipe. Input.anyKey is also true while a keyboard
                // key is held, so a held key counts as a press at the current pointer position.
                Vector3 mousePos = Input.mousePosition;
                // The first frame with a key down acts as Began. couldBeSwipe stays set
                // afterwards, so the inner block runs once per press.
                if (Input.anyKey)
                {
                    if (!couldBeSwipe)
                    {
                        couldBeSwipe = true;
                        checkForTap = true;
                        checkForTapTimer = 0;
                        startPos = mousePos;
                        // As on the touch path, the strip's x and the press position are captured
                        // once and used as anchors for every later frame of this press.
                        telepromptStartPos = telepromptButtons.localPosition.x;
                        // Unlike the touch path, a new mouse press stops any menu centring in
                        // progress. The drag below then does not compete with the centring
                        // SmoothDamp further down.
                        centeringMenuEnabled = false;
                    }
                }
                // While the button is held, the drag and the hold-to-rotate run every frame. There
                // is no separate stationary case.
                if (Input.anyKey)
                {
                    // This block also runs on the press frame itself, right after the Began-style
                    // setup. The distance and vector are zero at that point.
                    if (couldBeSwipe)
                    {
                        // startPos is cast to Vector3 with z 0 so it can be subtracted from
                        // Input.mousePosition. The distance is therefore measured in the screen
                        // plane only.
                        swipeDist = (mousePos - (Vector3)startPos).magnitude;
                        swipeVector = (mousePos - (Vector3)startPos);
                        if (telepromptOut)
                        {
                            // The drag zone and scaling are the same as on touch: the lower 45% of
                            // the screen, with a quarter of telepromptFactor times the horizontal
                            // offset.
                            if (mousePos.y < 0.45f * screenHeight)
                            {
                                Vector3 newVector = telepromptButtons.localPosition;
                                newVector.x = telepromptStartPos + 0.25f * telepromptFactor * swipeVector.x;
                                telepromptButtons.localPosition = newVector;
                            }
                        }
                        // This check runs on every frame the key is held. A mouse hold past 0.5 s
                        // therefore rotates continuously even when the pointer stands still.
                        if (checkForTapTimer > 0.5f)
                        {
                            if (telepromptOut)
                            {
                                if (mousePos.y > 0.5f * screenHeight)
                                {
                                    if (mousePos.x > 0.6f * screenWidth)
                                        rotateLeft();
                                    else if (mousePos.x < 0.4f * screenWidth)
                                        rotateRight();
                                    else
                                        centerRotation();
                                }
                            }
                            else
                            {
                                if (mousePos.y > 0.125f * screenHeight)
                                {
                                    if (mousePos.x > 0.6f * screenWidth)
                                        rotateLeft();
                                    else if (mousePos.x < 0.4f * screenWidth)
                                        rotateRight();
                                    else
                                        centerRotation();
                                }
                            }
                        }
                    }
                }
                // This is the mouse counterpart of Ended: couldBeSwipe is still set but no key is
                // held. tapPosition is recorded only on this path.
                if (couldBeSwipe && !Input.anyKey)
                {
                    // tapPosition stores the release point with z set to 0. It is written on every
                    // mouse release, whether the gesture was a tap or a swipe.
                    tapPosition = new Vector3(mousePos.x, mousePos.y, 0);
                    swipeDist = (mousePos - (Vector3)startPos).magnitude;
                    if (couldBeSwipe == true)
                    {
                        swipeVector = (mousePos - (Vector3)startPos);
                        // Unlike the touch path, no minSwipeDist check comes first. The
                        // half-screen thresholds alone decide between Rest and resuming, and the
                        // menu is re-centred on every release while it is out.
                        if (swipeVector.y < -0.5f * screenHeight && startPos.y > 0.5f * screenHeight)
                        {
                            // There is no minSwipeDist gate here, so a drag longer than half the
                            // screen height is enough. A plain click cannot reach this branch,
                            // because it needs that much vertical travel.
                            Rest();
                        }
                        // The resume rules are the same as on touch. An upward drag of more than
                        // half the height that starts in the lower half either replays
                        // lastDanceMove or picks a random move.
                        if (swipeVector.y > 0.5f * screenHeight && startPos.y < 0.5f * screenHeight)
                        {
                            if (randomize == false)
                            {
                                danceMove = lastDanceMove;
                                ResetAnimations();
                            }
                            else
                                random();
                        }
                        // This runs on every mouse release while the menu is out, including a
                        // plain click. Each click therefore re-centres the strip, whereas on touch
                        // only a swipe longer than minSwipeDist does.
                        if (telepromptOut)
                            centerTelepromptMenu();
                    }
                    // The tap rule is the same as on touch: movement under minSwipeDist and less
                    // than 0.5 s since the press began.
                    if (swipeDist < minSwipeDist && checkForTapTimer < 0.5f)
                    {
                        // The deadzoneY and half-height rules are the same as on touch. tapped is
                        // set for any release above deadzoneY, even when no tap time is stored.
                        if (mousePos.y > deadzoneY)
                        {
                            if (telepromptOut)
                            {
                                if (mousePos.y > 0.5f * screenHeight)
                                    tapTime();                   //save a tap time for "tap buttons to dance to bpm"
                            }
                            else
                            {
                                if (mousePos.y > deadzoneY)
                                    tapTime();                   //save a tap time for "tap buttons to dance to bpm"
                            }
                            tapped = true;
                        }
                    }
                    // Clearing couldBeSwipe is what ends the release case. Otherwise the next
                    // frame with no key held would match the release test again and process the
                    // same release twice.
                    couldBeSwipe = false;
                    checkForTap = false;
                    checkForTapTimer = 0;
                    // As with touch, any release dismisses the help image.
                    if (isHelp)
                    {
                        Destroy(helpScreenImage);
                        isHelp = false;
                    }
                }
            }
        }

        //popup indicator to hit button.
        if (telepromptOpenedYet == false)
        {
            // Each hint fires once. Its flag flips in the same frame, so the coroutine starts only
            // once. This one comes after 60 s of unpaused time, and the rotate hint after 120 s.
            if (timeSinceOpen > 60)
            {
                // StartCoroutine returns at once, and the alert runs over later frames. The flag
                // is set in the same frame, so the next frame's test fails and the alert does not
                // stack.
                StartCoroutine(tapButtonAlert());
                telepromptOpenedYet = true;
            }
        }
        // rotatedYet does not depend on telepromptOpenedYet. Both hints can appear in one session,
        // the second no earlier than 60 s after the first.
        if (rotatedYet == false)
        {
            if (timeSinceOpen > 120)
            {
                // As with the first hint, the flag is set right after starting the coroutine, so
                // this alert starts once per session.
                StartCoroutine(rotateViewAlert());
                rotatedYet = true;
            }
        }
        // The reset-view hint appears 10 s after the first real rotation. viewAlertTimer counts
        // even while paused.
        if (didActualRotate && resetViewYet == false)
        {
            // viewAlertTimer is only ever increased in this method, never reset here. The 10 s
            // therefore count from the first frame in which didActualRotate is true.
            viewAlertTimer += Time.deltaTime;
            if (viewAlertTimer > 10)
            {
                StartCoroutine(resetViewAlert());
                resetViewYet = true;
            }
        }

        //smoothly move TelepromptButtons to the Target Position
        if (telepromptDistance > 0.5f)
        {
            // SmoothDamp eases toward telepromptOutTargetPos and keeps its current speed in
            // telepromptVelocity between frames. That field has to persist from frame to frame, or
            // each frame would restart the motion from rest.
            telepromptTransform.localPosition = Vector3.SmoothDamp(telepromptTransform.localPosition, telepromptOutTargetPos, ref telepromptVelocity, telepromptSmoothTime);
            // The distance is recomputed after each step. Once it is 0.5 or less, the block stops
            // running and leaves the transform within half a unit of the target. The slide only
            // runs while telepromptDistance is above 0.5, so raising that field is what starts
            // one.
            telepromptDistance = Vector3.Distance(telepromptOutTargetPos, telepromptTransform.localPosition);
        }

        //bring telepromptMenu back to center if swiped outside of centered deadzone
        if (centeringMenuEnabled)
        {
            // Same scheme as above, but reaching the target also switches centring off, so it will
            // not restart by itself.
            if (menuCenteringDistance > 0.5f)
            {
                // This moves telepromptButtons, the strip that the drags move, whereas the block
                // above moves telepromptTransform. Each has its own velocity and smooth-time
                // fields.
                telepromptButtons.localPosition = Vector3.SmoothDamp(telepromptButtons.localPosition, menuCenteringTarget, ref telepromptMenuVelocity, telepromptMenuSmoothTime);
                menuCenteringDistance = Vector3.Distance(menuCenteringTarget, telepromptButtons.localPosition);
                // The off switch sits inside the distance test. If menuCenteringDistance is
                // already 0.5 or less when centring is enabled, centeringMenuEnabled stays true
                // but the block does nothing.
                if (menuCenteringDistance <= 0.5f)
                    centeringMenuEnabled = false;
            }
        }

        //move shadow to correct centered target position under bot
        if (shadowEnabled)
        {
            // The shadow sits at a fixed height of −9.4. Its x and z are 20% hips and 40% each
            // foot. Example: hips x 1 and feet x 2 and −1 give 0.2 + 0.8 − 0.4 = 0.6. Its scale is
            // 1.4 + (11 − hips local y) × 0.2, so lower hips give a larger shadow; hips at y 10
            // give 1.6.
            if (danceMove != 34 && danceMove != 134)
            {
                // The x and z come from world positions, while the scale below uses the hips'
                // local y. The feet carry 80% of the weight, so the shadow follows the stance more
                // than the hips.
                shadowAveragingPosition = new Vector3(0.2f * hipsTransform.position.x + 0.4f * rightFootTransform.position.x + 0.4f * leftFootTransform.position.x, -9.4f, 0.2f * hipsTransform.position.z + 0.4f * rightFootTransform.position.z + 0.4f * leftFootTransform.position.z);
                shadowTransform.position = shadowAveragingPosition;
                // At hips local y 11 the scale is exactly 1.4, and it shrinks as the hips rise
                // above 11. Example: at y 18 the factor is 1.4 + (11 − 18) × 0.2 = 0, which
                // flattens the shadow in x and z.
                shadowTransform.localScale = new Vector3(1.4f + (11 - hipsTransform.localPosition.y) * 0.2f, 1, 1.4f + (11 - hipsTransform.localPosition.y) * 0.2f);
            }
            else
            {
                // For moves 34 and 134, once the right foot rises above y 5, the scale uses 0.1 in
                // place of 11. Example: hips at local y 1 give 1.4 + (0.1 − 1) × 0.2 = 1.22.
                if (rightFootTransform.position.y < 5)
                {
                    // While the right foot stays below y 5, moves 34 and 134 use the same position
                    // and scale as every other move. Only a raised right foot switches to the
                    // other formula.
                    shadowAveragingPosition = new Vector3(0.2f * hipsTransform.position.x + 0.4f * rightFootTransform.position.x + 0.4f * leftFootTransform.position.x, -9.4f, 0.2f * hipsTransform.position.z + 0.4f * rightFootTransform.position.z + 0.4f * leftFootTransform.position.z);
                    shadowTransform.position = shadowAveragingPosition;
                    shadowTransform.localScale = new Vector3(1.4f + (11 - hipsTransform.localPosition.y) * 0.2f, 1, 1.4f + (11 - hipsTransform.localPosition.y) * 0.2f);
                }
                else
                {
                    shadowAveragingPosition = new Vector3(0.2f * hipsTransform.position.x + 0.4f * rightFootTransform.position.x + 0.4f * leftFootTransform.position.x, -9.4f, 0.2f * hipsTransform.position.z + 0.4f * rightFootTransform.position.z + 0.4f * leftFootTransform.position.z);
                    shadowTransform.position = shadowAveragingPosition;
                    // With the 0.1 base, the shadow shrinks quickly as the hips rise. Example:
                    // hips at local y 7 give 1.4 + (0.1 − 7) × 0.2 = 0.02, so the shadow almost
                    // vanishes. The position is computed the same way as in the other branches.
                    shadowTransform.localScale = new Vector3(1.4f + (0.1f - hipsTransform.localPosition.y) * 0.2f, 1, 1.4f + (0.1f - hipsTransform.localPosition.y) * 0.2f);
                }
            }
        }

        //fades in/out label alpha (in options panel)
        if (paused)
        {
            // While paused, the options labels pulse. Alpha rises per frame by 0.02 in mode 0 or
            // 0.03 in mode 1 until it reaches 0.99, then falls until 0.01. The step is per frame,
            // not per second, so the pulse rate follows the frame rate. Example: at 0.02 a rise
            // from 0 takes about 50 frames.
            if (optionLabelsMaterial.color.a < 0.99f && !labelAlphaFade)
            {
                // framerateModeIndex selects the step size. A value other than 0 or 1 applies no
                // step, and the alpha then keeps its current value.
                if (framerateModeIndex == 0)
                {
                    Color label = optionLabelsMaterial.color;
                    // Alpha can pass 0.99. Example: from 0.98 one step of 0.02 gives 1.00, and the
                    // else branch then sets labelAlphaFade on the next frame, which starts the
                    // fall.
                    label.a += 0.02f;
                    optionLabelsMaterial.color = label;
                }
                else if (framerateModeIndex == 1)
                {
                    Color label = optionLabelsMaterial.color;
                    label.a += 0.03f;
                    optionLabelsMaterial.color = label;
                }
            }
            else
                labelAlphaFade = true;
            // This runs in the same frame the rise finishes, so the fall starts straight away.
            if (optionLabelsMaterial.color.a > 0.01f && labelAlphaFade)
            {
                // The fall uses the same per-mode step as the rise, so the up and down halves of
                // the pulse take about the same number of frames.
                if (framerateModeIndex == 0)
                {
                    Color label = optionLabelsMaterial.color;
                    // Alpha can drop below 0.01 and even below 0. Example: from 0.02 a 0.03 step
                    // gives −0.01. The else branch then clears labelAlphaFade, and the rise starts
                    // again from there.
                    label.a -= 0.02f;
                    optionLabelsMaterial.color = label;
                }
                if (framerateModeIndex == 1)
                {
                    Color label = optionLabelsMaterial.color;
                    label.a -= 0.03f;
                    optionLabelsMaterial.color = label;
                }
            }
            else
                labelAlphaFade = false;
        }

        //add to timers
        timer2 += Time.deltaTime;
        // In this method timeSinceOpen is read only by the hint checks earlier in Update. Those
        // checks therefore see the value from the previous frame.
        if (!paused)
            timeSinceOpen += Time.deltaTime;
        // checkForTapTimer is the press duration that the tap and hold tests compare with 0.5 s.
        // It is added after the input code, so the frame in which a press begins already counts
        // toward that duration on the next frame.
        if (checkForTap)
            checkForTapTimer += Time.deltaTime;

        //check animations and changes vars on a timer so it does it less often but with smoother results
        if (timer2 > intervalTime2)
        {
            //if anything is outside of the middle deadzone, it checks the exact distance and barrel facing to see if bad position or not...this works best so it can move Bot on ground as little as possible for longest
            if (hipsTransform.eulerAngles.y <= 270 && hipsTransform.eulerAngles.y >= 100 && Vector3.Distance(hipsTransform.position, new Vector3(0, 0, 0)) <= 1)
            {
                // The position counts as good only when the hips' yaw is between 100 and 270
                // degrees and the hips are within 1 unit of the origin. Example: hips at (0.6, 0,
                // 0.6) are about 0.85 away, so they count as good when facing 180 degrees.
                badPosition = false;
            }
            else
            {
                badPosition = true;
                // distanceFromCenter is updated only while badPosition is true, so it keeps its
                // last value after the hips return. It sets the moonwalk speed and fade time
                // below. Example: hips 2 units from the origin give 0.65 × 2 = 1.3.
                distanceFromCenter = 0.65f * Vector3.Distance(hipsTransform.position, new Vector3(0, 0, 0));
            }

            // randomizeInterval is set here so the end-of-move check further down runs once per
            // interval rather than every frame.
            if (randomize)
                randomizeInterval = true;
            else
                randomizeInterval = false;

            // A new animationCheck coroutine starts every interval, whether or not the previous
            // one has finished.
            StartCoroutine(animationCheck());

            // The timer is set back to zero rather than reduced by the interval, so any overshoot
            // is dropped.
            timer2 = 0;
        }

        //times ending of walk loop copy on animations
        if (walkCycleOn)
        {
            // walkCycleTimer measures time since a dance start in the standby chain turned
            // walkCycleOn on. It is set back to zero when the walk fades.
            walkCycleTimer += Time.deltaTime;
            // walkState.length is the clip length in seconds at normal speed. Changing
            // walkState.speed does not move this cutoff, so the walk fades after one clip length
            // of real time.
            if (walkCycleTimer > walkState.length)
            {
                // Blending to weight 0 over 1 s fades the walk out gradually instead of stopping
                // it. Clearing walkCycleOn and the timer lets the next dance start run the same
                // cycle again.
                animationTarget.Blend("moonwalk_1", 0, 1);
                walkCycleOn = false;
                walkCycleTimer = 0;
            }
        }

        //Checks if Standing By, then checks which animation to Move in, how long it's been in standBy, and for Bad Position and Bad Clip Zone
        //Finds distance past certain radius and concatinates that variable into CrossFade durations so barrel and backing and corners all time correctly
        if (runStandBy)
        {
            // The moonwalk back toward the centre starts only once per standby, guarded by
            // moonwalkCalled. It is skipped in badClipZone and unless the hips' yaw lies between
            // 90 and 290 degrees. The speed is distanceFromCenter / divisor * Bpm / 100, and the
            // divisor grows with tempo, so faster tempos do not walk proportionally faster.
            // Example: Bpm 120 and distanceFromCenter 1.3 give 1.3 / 6.5 * 120 / 100 = 0.24.
            if (!badClipZone && !moonwalkCalled && !(hipsTransform.eulerAngles.y > 290 || hipsTransform.eulerAngles.y < 90))
            {
                // The tempo bands are half-open. A Bpm below 0, or at 241 or above, matches no
                // band, and walkState.speed and the cross-fade are then left as they were.
                if (Bpm >= 0 && Bpm < 25)
                    walkState.speed = distanceFromCenter / 1 * Bpm / 100;
                // The divisor stays at 6.5 from Bpm 50 up to 125. Above that it grows in steps
                // (7.5, 10, 13, 16), so the walk speed rises more slowly than the tempo.
                if (Bpm >= 25 && Bpm < 50)
                    walkState.speed = distanceFromCenter / 1.5f * Bpm / 100;
                if (Bpm >= 50 && Bpm < 75)
                    walkState.speed = distanceFromCenter / 6.5f * Bpm / 100;
                if (Bpm >= 75 && Bpm < 100)
                    walkState.speed = distanceFromCenter / 6.5f * Bpm / 100;
                if (Bpm >= 100 && Bpm < 125)
                    walkState.speed = distanceFromCenter / 6.5f * Bpm / 100;
                if (Bpm >= 125 && Bpm < 150)
                    walkState.speed = distanceFromCenter / 7.5f * Bpm / 100;
                if (Bpm >= 150 && Bpm < 175)
                    walkState.speed = distanceFromCenter / 10 * Bpm / 100;
                if (Bpm >= 175 && Bpm < 200)
                    walkState.speed = distanceFromCenter / 13 * Bpm / 100;
                // Example: Bpm 200 and distanceFromCenter 1.3 give 1.3 / 16 × 200 / 100 = 0.1625.
                // That is slower than 0.24 at Bpm 120, because the divisor grows faster than the
                // tempo.
                if (Bpm >= 200 && Bpm < 241)
                    walkState.speed = distanceFromCenter / 16 * Bpm / 100;
                // Loop keeps the moonwalk repeating while the character stays in standby. Every
                // dance or rest start below switches the walk to ClampForever.
                walkState.wrapMode = WrapMode.Loop;
                // The cross-fade time is 0.2 s plus distanceFromCenter over a divisor between 9
                // and 10.25, so a longer walk gets a longer blend. Example: distanceFromCenter 1.3
                // at Bpm 120 gives 0.2 + 1.3 / 10 = 0.33 s.
                if (Bpm >= 0 && Bpm < 25)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 9, PlayMode.StopSameLayer);
                if (Bpm >= 25 && Bpm < 50)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 9.17f, PlayMode.StopSameLayer);
                if (Bpm >= 50 && Bpm < 75)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 9.25f, PlayMode.StopSameLayer);
                if (Bpm >= 75 && Bpm < 100)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 10, PlayMode.StopSameLayer);
                if (Bpm >= 100 && Bpm < 125)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 10, PlayMode.StopSameLayer);
                if (Bpm >= 125 && Bpm < 150)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 10, PlayMode.StopSameLayer);
                if (Bpm >= 150 && Bpm < 175)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 10, PlayMode.StopSameLayer);
                if (Bpm >= 175 && Bpm < 200)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 10.25f, PlayMode.StopSameLayer);
                if (Bpm >= 200 && Bpm < 241)
                    animationTarget.CrossFade("moonwalk_1", 0.2f + distanceFromCenter / 10.25f, PlayMode.StopSameLayer);
                // countQueues is raised once for this moonwalk fade. The dance and rest starts
                // below raise it once more each, so it counts every cross-fade started while in
                // standby.
                countQueues += 1;
                moonwalkCalled = true;
            }

            //actual checks and calls of which animation to play after set seconds in standBy.
            if (!badPosition && danceMove == 1)
            {
                // Every move scales its clip speed by Bpm / 100. At Bpm 100 the clip plays at its
                // normal rate, and higher tempos play it faster.
                random1State.speed = Bpm / 100;
                // The fade time is 0.1 plus 50 / Bpm, so it gets shorter as the tempo rises.
                // Unlike the moonwalk and rest fades, this CrossFade is called without a PlayMode
                // argument.
                animationTarget.CrossFade("random1", 0.1f + 50 / Bpm);
                // ClampForever stops the walk loop from repeating once a dance begins. Moves 1,
                // 101, 4 and 104 also blend moonwalk_1 back to full weight and start the walk
                // cycle timer, which fades it out again after one walk length.
                walkState.wrapMode = WrapMode.ClampForever;
                // The Blend raises moonwalk_1 back to full weight over 1 s on top of the dance.
                // The walk then carries on for one walk length before walkCycleOn fades it out in
                // the block above.
                animationTarget.Blend("moonwalk_1", 1, 1);
                // walkCycleOn starts the timer that fades the walk. Only moves 1, 101, 4 and 104
                // set it, so only those moves keep walking after the dance begins.
                walkCycleOn = true;
                // Clearing runStandBy and moonwalkCalled together means the next standby can start
                // a fresh moonwalk. countQueues counts every cross-fade started here.
                runStandBy = false;
                // standByTimer is only reset in this method, never advanced. Every start in this
                // chain and the rest start below reset it.
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 101)
            {
                // Each move number n has a copy at n + 100 with its own AnimationState field and
                // its own clip, named with a Copy suffix. Apart from that, the copy is handled
                // exactly like n.
                random1CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("random1Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                animationTarget.Blend("moonwalk_1", 1, 1);
                walkCycleOn = true;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 2)
            {
                // Moves other than 1, 101, 4 and 104 neither blend moonwalk_1 back in nor start
                // the walk timer. They only switch the walk to ClampForever.
                hip_hop_dancing_27State.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_27", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 102)
            {
                hip_hop_dancing_27CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_27Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 3)
            {
                hip_hop_dancing_31State.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_31", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 103)
            {
                hip_hop_dancing_31CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_31Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 4)
            {
                belly3State.speed = Bpm / 100;
                animationTarget.CrossFade("belly3", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                // For moves 4 and 104 the walk blends back in over the same tempo-based time as
                // the dance fade, not over the fixed 1 s used for moves 1 and 101.
                animationTarget.Blend("moonwalk_1", 1, 0.1f + 50 / Bpm);
                walkCycleOn = true;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 104)
            {
                belly3CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("belly3Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                animationTarget.Blend("moonwalk_1", 1, 0.1f + 50 / Bpm);
                walkCycleOn = true;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 5)
            {
                // Each dance branch follows the same pattern: set the clip speed from Bpm,
                // cross-fade to the clip, clamp the walk, leave standby, then reset standByTimer
                // and moonwalkCalled and count the fade.
                belly_dance_3State.speed = Bpm / 100;
                animationTarget.CrossFade("belly_dance_3", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 105)
            {
                belly_dance_3CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("belly_dance_3Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 6)
            {
                swing_dancing_8State.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_8", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 106)
            {
                swing_dancing_8CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_8Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 7)
            {
                swing_dancing_10State.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_10", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 107)
            {
                swing_dancing_10CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_10Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 8)
            {
                swing_dancing_11State.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_11", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 108)
            {
                swing_dancing_11CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_11Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 9)
            {
                swing_dancing_12State.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_12", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 109)
            {
                swing_dancing_12CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_12Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 10)
            {
                // Moves 10 and 110 use the standard start here. They differ only in the
                // end-of-move check below, where they wait for four full plays.
                swing_dancing_13State.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_13", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 110)
            {
                swing_dancing_13CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("swing_dancing_13Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 11)
            {
                samba_dancing_9State.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_9", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 111)
            {
                samba_dancing_9CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_9Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 12)
            {
                samba_dancing_10State.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_10", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 112)
            {
                samba_dancing_10CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_10Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 13)
            {
                samba_dancing_11State.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_11", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 113)
            {
                samba_dancing_11CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_11Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 14)
            {
                samba_dancing_12State.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_12", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 114)
            {
                samba_dancing_12CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_12Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 15)
            {
                samba_dancing_16State.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_16", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 115)
            {
                samba_dancing_16CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_16Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 16)
            {
                tut_hip_hop_dance_2State.speed = Bpm / 100;
                animationTarget.CrossFade("tut_hip_hop_dance_2", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 116)
            {
                tut_hip_hop_dance_2CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("tut_hip_hop_dance_2Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 17)
            {
                slide_hip_hop_dance_2State.speed = Bpm / 100;
                animationTarget.CrossFade("slide_hip_hop_dance_2", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 117)
            {
                slide_hip_hop_dance_2CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("slide_hip_hop_dance_2Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 18)
            {
                wave_hip_hop_dance_7State.speed = Bpm / 100;
                animationTarget.CrossFade("wave_hip_hop_dance_7", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 118)
            {
                wave_hip_hop_dance_7CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("wave_hip_hop_dance_7Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 19)
            {
                hip_hop_dancing_56State.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_56", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 119)
            {
                hip_hop_dancing_56CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_56Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 20)
            {
                house_dancing_9State.speed = Bpm / 100;
                animationTarget.CrossFade("house_dancing_9", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 120)
            {
                house_dancing_9CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("house_dancing_9Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 21)
            {
                silly_dancing_9State.speed = Bpm / 100;
                animationTarget.CrossFade("silly_dancing_9", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 121)
            {
                silly_dancing_9CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("silly_dancing_9Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 22)
            {
                silly_dancing_8State.speed = Bpm / 100;
                animationTarget.CrossFade("silly_dancing_8", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 122)
            {
                silly_dancing_8CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("silly_dancing_8Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 23)
            {
                hip_hop_dancing_57State.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_57", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 123)
            {
                hip_hop_dancing_57CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_57Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 24)
            {
                hip_hop_dancing_58State.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_58", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 124)
            {
                hip_hop_dancing_58CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_58Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 25)
            {
                jazz_dancing_5State.speed = Bpm / 100;
                animationTarget.CrossFade("jazz_dancing_5", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 125)
            {
                jazz_dancing_5CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("jazz_dancing_5Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 26)
            {
                macarena_dance_1State.speed = Bpm / 100;
                animationTarget.CrossFade("macarena_dance_1", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 126)
            {
                macarena_dance_1CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("macarena_dance_1Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 27)
            {
                dancing_12State.speed = Bpm / 100;
                animationTarget.CrossFade("dancing_12", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 127)
            {
                dancing_12CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("dancing_12Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 28)
            {
                samba_dancing_23State.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_23", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 128)
            {
                samba_dancing_23CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("samba_dancing_23Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 29)
            {
                shopping_cart_dance_4State.speed = Bpm / 100;
                animationTarget.CrossFade("shopping_cart_dance_4", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 129)
            {
                shopping_cart_dance_4CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("shopping_cart_dance_4Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 30)
            {
                hip_hop_dancing_72State.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_72", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 130)
            {
                hip_hop_dancing_72CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("hip_hop_dancing_72Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 31)
            {
                house_dancing_15State.speed = Bpm / 100;
                animationTarget.CrossFade("house_dancing_15", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 131)
            {
                house_dancing_15CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("house_dancing_15Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 32)
            {
                arms_hip_hop_dance_6State.speed = Bpm / 100;
                animationTarget.CrossFade("arms_hip_hop_dance_6", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 132)
            {
                arms_hip_hop_dance_6CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("arms_hip_hop_dance_6Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 33)
            {
                snake_hip_hop_dance_8State.speed = Bpm / 100;
                animationTarget.CrossFade("snake_hip_hop_dance_8", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 133)
            {
                snake_hip_hop_dance_8CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("snake_hip_hop_dance_8Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 34)
            {
                // Moves 34 and 134 are also the two moves with the raised-foot shadow scaling
                // above. The start itself follows the standard pattern.
                headspin_start_4State.speed = Bpm / 100;
                animationTarget.CrossFade("headspin_start_4", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            else if (!badPosition && danceMove == 134)
            {
                // A danceMove with no branch in this chain starts nothing. runStandBy then stays
                // set, and the chain is tried again every frame until danceMove or badPosition
                // changes.
                headspin_start_4CopyState.speed = Bpm / 100;
                animationTarget.CrossFade("headspin_start_4Copy", 0.1f + 50 / Bpm);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                countQueues += 1;
            }
            // Checked after the dance chain, under the same badPosition rule. It fades to
            // breathing_idle_1 over 1 s and clears isResting, so the rest request is used once.
            if (!badPosition && isResting)
            {
                // The rest fade takes a fixed 1 s, whatever the tempo, and it stops the other
                // animations on the same layer. It is not part of the else-if chain above, so it
                // can also run in a frame where a dance fade has just started. In that case the
                // rest fade is started second.
                animationTarget.CrossFade("breathing_idle_1", 1, PlayMode.StopSameLayer);
                walkState.wrapMode = WrapMode.ClampForever;
                runStandBy = false;
                standByTimer = 0;
                moonwalkCalled = false;
                isResting = false;
                countQueues += 1;
            }
        }

        //tap Train Button mode for Bpm -- times 2 taps before it starts counting so it weighs second tap time to first instead of Bpm snapping to 0
        if (tapTimerTapped)
            tapTimer += Time.deltaTime;
        // Two seconds without a qualifying tap ends the tap-tempo session. Counts, flags and
        // stored times are all cleared, so the next tap starts over.
        if (tapTimer > 2)
        {
            // tapCounts is set to zero here and is not raised anywhere in this method. The
            // interval check below needs it to be at least 2.
            tapCounts = 0;
            tapTimer = 0;
            tapTimerTapped = false;
            // Clearing tapped and tapTimerTapped stops the tap timer from running again until a
            // new tap sets tapTimerTapped.
            tapped = false;
            StartCoroutine(zeroTapTimes());
        }
        // An interval is recorded only after at least two taps and only while the gap is between
        // 0.25 and 2 s. A gap of 2 s or more is handled by the reset above in the same frame,
        // before this check runs.
        if (tapped && tapCounts >= 2 && tapTimer < 2 && tapTimer > 0.25f)
        {
            // The array write is bounds-guarded. Once the counter passes tapTimeArraySize, the
            // stored times are cleared instead of recomputing Bpm. Example: with size 8, intervals
            // 1 to 8 each update Bpm, and the 9th clears the list.
            if (tapTimerDataCounter < tapTimeArraySize)
                tapTimes[tapTimerDataCounter] = tapTimer;
            // The counter is raised even when the array write is skipped, so it goes one past
            // tapTimeArraySize before the stored times are cleared.
            tapTimerDataCounter++;
            // getBpm runs after the counter has been raised, so at that point the counter equals
            // the number of intervals stored so far.
            if (tapTimerDataCounter <= tapTimeArraySize)
                getBpm();
            else
                StartCoroutine(zeroTapTimes());
            // Resetting the timer here makes the next interval measure from this tap.
            tapTimer = 0;
            // displayBpm starts for every recorded interval, including the one that clears the
            // stored times instead of recomputing Bpm.
            StartCoroutine(displayBpm());
            // Clearing tapped means another tap is needed before the next interval is taken. A
            // second tap within 0.25 s leaves tapped set, and the check then succeeds on the first
            // frame after tapTimer passes 0.25.
            tapped = false;
        }

        //reset animations if stuck stuck after bpm has changed and can't get out of standBy
        if (BpmLast != Bpm)
        {
            // viaRandomizer is set only while randomize is on and before ResetAnimations runs. It
            // is not cleared in this method.
            if (randomize)
                viaRandomizer = true;
            // This check comes after the tap-tempo block, so a Bpm written there is picked up in
            // the same frame.
            ResetAnimations();
            // BpmLast is updated after the reset, so the reset runs once per change and not again
            // on the next frame.
            BpmLast = Bpm;
        }

        //when the current dance move has played long enough, switch to a random move
        if (randomizeInterval)
        {
            // The flag is cleared before any test, so this check runs at most once per timer2
            // interval, whether or not a move ends.
            randomizeInterval = false;
            if (danceMove == 1)
            {
                // For a looping state, time keeps growing past length, so comparing it with one,
                // two or four lengths means that many full plays. Example: a 3 s clip under the
                // two-play rule switches after 6 s.
                if (random1State.time >= random1State.length)
                    randomMove();
            }
            else if (danceMove == 101)
            {
                if (random1CopyState.time >= random1CopyState.length)
                    randomMove();
            }
            else if (danceMove == 2)
            {
                if (hip_hop_dancing_27State.time >= hip_hop_dancing_27State.length)
                    randomMove();
            }
            else if (danceMove == 102)
            {
                if (hip_hop_dancing_27CopyState.time >= hip_hop_dancing_27CopyState.length)
                    randomMove();
            }
            else if (danceMove == 3)
            {
                if (hip_hop_dancing_31State.time >= hip_hop_dancing_31State.length)
                    randomMove();
            }
            else if (danceMove == 103)
            {
                if (hip_hop_dancing_31CopyState.time >= hip_hop_dancing_31CopyState.length)
                    randomMove();
            }
            else if (danceMove == 4)
            {
                if (belly3State.time >= belly3State.length)
                    randomMove();
            }
            else if (danceMove == 104)
            {
                if (belly3CopyState.time >= belly3CopyState.length)
                    randomMove();
            }
            else if (danceMove == 5)
            {
                if (belly_dance_3State.time >= belly_dance_3State.length)
                    randomMove();
            }
            else if (danceMove == 105)
            {
                if (belly_dance_3CopyState.time >= belly_dance_3CopyState.length)
                    randomMove();
            }
            else if (danceMove == 6)
            {
                if (swing_dancing_8State.time >= swing_dancing_8State.length)
                    randomMove();
            }
            if (danceMove == 106)
            {
                if (swing_dancing_8CopyState.time >= swing_dancing_8CopyState.length)
                    randomMove();
            }
            else if (danceMove == 7)
            {
                // Moves 7 and 107 switch only after two full plays, while the other moves from 1
                // to 20 need just one, except 10 and 110.
                if (swing_dancing_10State.time >= 2 * swing_dancing_10State.length)
                    randomMove();
            }
            else if (danceMove == 107)
            {
                if (swing_dancing_10CopyState.time >= 2 * swing_dancing_10CopyState.length)
                    randomMove();
            }
            else if (danceMove == 8)
            {
                if (swing_dancing_11State.time >= swing_dancing_11State.length)
                    randomMove();
            }
            else if (danceMove == 108)
            {
                if (swing_dancing_11CopyState.time >= swing_dancing_11CopyState.length)
                    randomMove();
            }
            else if (danceMove == 9)
            {
                if (swing_dancing_12State.time >= swing_dancing_12State.length)
                    randomMove();
            }
            else if (danceMove == 109)
            {
                if (swing_dancing_12CopyState.time >= swing_dancing_12CopyState.length)
                    randomMove();
            }
            else if (danceMove == 10)
            {
                // Moves 10 and 110 wait for four full plays before a random move is chosen.
                if (swing_dancing_13State.time >= 4 * swing_dancing_13State.length)
                    randomMove();
            }
            else if (danceMove == 110)
            {
                if (swing_dancing_13CopyState.time >= 4 * swing_dancing_13CopyState.length)
                    randomMove();
            }
            else if (danceMove == 11)
            {
                if (samba_dancing_9State.time >= samba_dancing_9State.length)
                    randomMove();
            }
            else if (danceMove == 111)
            {
                if (samba_dancing_9CopyState.time >= samba_dancing_9CopyState.length)
                    randomMove();
            }
            else if (danceMove == 12)
            {
                if (samba_dancing_10State.time >= samba_dancing_10State.length)
                    randomMove();
            }
            else if (danceMove == 112)
            {
                if (samba_dancing_10CopyState.time >= samba_dancing_10CopyState.length)
                    randomMove();
            }
            else if (danceMove == 13)
            {
                if (samba_dancing_11State.time >= samba_dancing_11State.length)
                    randomMove();
            }
            else if (danceMove == 113)
            {
                if (samba_dancing_11CopyState.time >= samba_dancing_11CopyState.length)
                    randomMove();
            }
            else if (danceMove == 14)
            {
                if (samba_dancing_12State.time >= samba_dancing_12State.length)
                    randomMove();
            }
            else if (danceMove == 114)
            {
                if (samba_dancing_12CopyState.time >= samba_dancing_12CopyState.length)
                    randomMove();
            }
            else if (danceMove == 15)
            {
                if (samba_dancing_16State.time >= samba_dancing_16State.length)
                    randomMove();
            }
            else if (danceMove == 115)
            {
                if (samba_dancing_16CopyState.time >= samba_dancing_16CopyState.length)
                    randomMove();
            }
            else if (danceMove == 16)
            {
                if (tut_hip_hop_dance_2State.time >= tut_hip_hop_dance_2State.length)
                    randomMove();
            }
            else if (danceMove == 116)
            {
                if (tut_hip_hop_dance_2CopyState.time >= tut_hip_hop_dance_2CopyState.length)
                    randomMove();
            }
            else if (danceMove == 17)
            {
                if (slide_hip_hop_dance_2State.time >= slide_hip_hop_dance_2State.length)
                    randomMove();
            }
            else if (danceMove == 117)
            {
                if (slide_hip_hop_dance_2CopyState.time >= slide_hip_hop_dance_2CopyState.length)
                    randomMove();
            }
            else if (danceMove == 18)
            {
                if (wave_hip_hop_dance_7State.time >= wave_hip_hop_dance_7State.length)
                    randomMove();
            }
            else if (danceMove == 118)
            {
                if (wave_hip_hop_dance_7CopyState.time >= wave_hip_hop_dance_7CopyState.length)
                    randomMove();
            }
            else if (danceMove == 19)
            {
                if (hip_hop_dancing_56State.time >= hip_hop_dancing_56State.length)
                    randomMove();
            }
            else if (danceMove == 119)
            {
                if (hip_hop_dancing_56CopyState.time >= hip_hop_dancing_56CopyState.length)
                    randomMove();
            }
            else if (danceMove == 20)
            {
                if (house_dancing_9State.time >= house_dancing_9State.length)
                    randomMove();
            }
            else if (danceMove == 120)
            {
                if (house_dancing_9CopyState.time >= house_dancing_9CopyState.length)
                    randomMove();
            }
            else if (danceMove == 21)
            {
                // From move 21 on, every move waits for at least two full plays.
                if (silly_dancing_9State.time >= 2 * silly_dancing_9State.length)
                    randomMove();
            }
            else if (danceMove == 121)
            {
                if (silly_dancing_9CopyState.time >= 2 * silly_dancing_9CopyState.length)
                    randomMove();
            }
            else if (danceMove == 22)
            {
                // Moves 22 and 122 wait for four full plays, the longest rule in the list together
                // with 10 and 110.
                if (silly_dancing_8State.time >= 4 * silly_dancing_8State.length)
                    randomMove();
            }
            else if (danceMove == 122)
            {
                if (silly_dancing_8CopyState.time >= 4 * silly_dancing_8CopyState.length)
                    randomMove();
            }
            else if (danceMove == 23)
            {
                // Moves 23 to 34 and their copies all use the two-play rule.
                if (hip_hop_dancing_57State.time >= 2 * hip_hop_dancing_57State.length)
                    randomMove();
            }
            else if (danceMove == 123)
            {
                if (hip_hop_dancing_57CopyState.time >= 2 * hip_hop_dancing_57CopyState.length)
                    randomMove();
            }
            else if (danceMove == 24)
            {
                if (hip_hop_dancing_58State.time >= 2 * hip_hop_dancing_58State.length)
                    randomMove();
            }
            else if (danceMove == 124)
            {
                if (hip_hop_dancing_58CopyState.time >= 2 * hip_hop_dancing_58CopyState.length)
                    randomMove();
            }
            else if (danceMove == 25)
            {
                if (jazz_dancing_5State.time >= 2 * jazz_dancing_5State.length)
                    randomMove();
            }
            else if (danceMove == 125)
            {
                if (jazz_dancing_5CopyState.time >= 2 * jazz_dancing_5CopyState.length)
                    randomMove();
            }
            if (danceMove == 26)
            {
                // As before, each copy uses the same play count as its base move: two plays for 26
                // and 126.
                if (macarena_dance_1State.time >= 2 * macarena_dance_1State.length)
                    randomMove();
            }
            else if (danceMove == 126)
            {
                if (macarena_dance_1CopyState.time >= 2 * macarena_dance_1CopyState.length)
                    randomMove();
            }
            else if (danceMove == 27)
            {
                if (dancing_12State.time >= 2 * dancing_12State.length)
                    randomMove();
            }
            else if (danceMove == 127)
            {
                if (dancing_12CopyState.time >= 2 * dancing_12CopyState.length)
                    randomMove();
            }
            else if (danceMove == 28)
            {
                if (samba_dancing_23State.time >= 2 * samba_dancing_23State.length)
                    randomMove();
            }
            else if (danceMove == 128)
            {
                if (samba_dancing_23CopyState.time >= 2 * samba_dancing_23CopyState.length)
                    randomMove();
            }
            else if (danceMove == 29)
            {
                if (shopping_cart_dance_4State.time >= 2 * shopping_cart_dance_4State.length)
                    randomMove();
            }
            else if (danceMove == 129)
            {
                if (shopping_cart_dance_4CopyState.time >= 2 * shopping_cart_dance_4CopyState.length)
                    randomMove();
            }
            else if (danceMove == 30)
            {
                if (hip_hop_dancing_72State.time >= 2 * hip_hop_dancing_72State.length)
                    randomMove();
            }
            else if (danceMove == 130)
            {
                if (hip_hop_dancing_72CopyState.time >= 2 * hip_hop_dancing_72CopyState.length)
                    randomMove();
            }
            else if (danceMove == 31)
            {
                if (house_dancing_15State.time >= 2 * house_dancing_15State.length)
                    randomMove();
            }
            else if (danceMove == 131)
            {
                if (house_dancing_15CopyState.time >= 2 * house_dancing_15CopyState.length)
                    randomMove();
            }
            else if (danceMove == 32)
            {
                if (arms_hip_hop_dance_6State.time >= 2 * arms_hip_hop_dance_6State.length)
                    randomMove();
            }
            else if (danceMove == 132)
            {
                if (arms_hip_hop_dance_6CopyState.time >= 2 * arms_hip_hop_dance_6CopyState.length)
                    randomMove();
            }
            else if (danceMove == 33)
            {
                if (snake_hip_hop_dance_8State.time >= 2 * snake_hip_hop_dance_8State.length)
                    randomMove();
            }
            else if (danceMove == 133)
            {
                if (snake_hip_hop_dance_8CopyState.time >= 2 * snake_hip_hop_dance_8CopyState.length)
                    randomMove();
            }
            else if (danceMove == 34)
            {
                if (headspin_start_4State.time >= 2 * headspin_start_4State.length)
                    randomMove();
            }
            else if (danceMove == 134)
            {
                // A danceMove that matches none of these branches calls nothing, so the current
                // animation keeps playing until something else changes the move.
                if (headspin_start_4CopyState.time >= 2 * headspin_start_4CopyState.length)
                    randomMove();
            }
        }
    }
}
