/*
 * Turns tap intervals into a tempo, shows that tempo as digit prefabs, picks random dance numbers,
 * and runs the pause menu with its options. Timings stored in tapTimes go through getBpm into Bpm,
 * which displayBpm draws under the teleprompt camera; zeroTapTimes clears the tap state for a new
 * measurement. The random* entry points set randomModeIndex, which getRandomDance reads to choose
 * between pro and free dance tables by proUnlockedIndex. pauseGame builds the option labels under
 * pauseButtons, the option toggles replace them while paused, and unpauseGame destroys them. The
 * pro, framerate, graphics and ads indices persist through saveGame and loadGame in PlayerPrefs.
 */
using System.Collections;
using UnityEngine;

public partial class AnimControl : MonoBehaviour
{
    /// <summary>
    /// Coroutine that draws Bpm as up to three digit prefabs. It must be started with
    /// StartCoroutine, and it waits one frame before doing anything. Example: Bpm 128 gives
    /// hundreds 1, tens 2 (28 / 10 = 2.8, truncated) and ones 8.
    /// </summary>
    public virtual IEnumerator displayBpm()
    {
        yield return null;
        // The float Bpm is split into digits by division and modulo, and each result is truncated
        // by the int cast.
        bpmHundreds = (int)(Bpm / 100);
        bpmTens = (int)((Bpm % 100) / 10);
        bpmOnes = (int)(Bpm % 10);
        GameObject hundreds = null;
        GameObject tens = null;
        GameObject ones = null;
        // The digits of the last tempo shown are removed, so only the new tempo stands.
        foreach (GameObject digit in bpmDigits) Destroy(digit);
        // Only 1 and 2 have a hundreds branch. This covers the 30 to 240 range that getBpm
        // produces. For a tempo below 100 the hundreds slot stays null and no digit is drawn
        // there.
        if (bpmHundreds == 1) hundreds = (GameObject)Instantiate(Resources.Load("1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmHundreds == 2) hundreds = (GameObject)Instantiate(Resources.Load("2"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        // Each digit value loads the Resources prefab whose name is that digit. Tens and ones
        // always get an object for values 0 to 9.
        if (bpmTens == 0) tens = (GameObject)Instantiate(Resources.Load("0"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 1) tens = (GameObject)Instantiate(Resources.Load("1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 2) tens = (GameObject)Instantiate(Resources.Load("2"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 3) tens = (GameObject)Instantiate(Resources.Load("3"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 4) tens = (GameObject)Instantiate(Resources.Load("4"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 5) tens = (GameObject)Instantiate(Resources.Load("5"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 6) tens = (GameObject)Instantiate(Resources.Load("6"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 7) tens = (GameObject)Instantiate(Resources.Load("7"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 8) tens = (GameObject)Instantiate(Resources.Load("8"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmTens == 9) tens = (GameObject)Instantiate(Resources.Load("9"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        if (bpmOnes == 0) ones = (GameObject)Instantiate(Resources.Load("0"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 1) ones = (GameObject)Instantiate(Resources.Load("1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 2) ones = (GameObject)Instantiate(Resources.Load("2"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 3) ones = (GameObject)Instantiate(Resources.Load("3"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 4) ones = (GameObject)Instantiate(Resources.Load("4"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 5) ones = (GameObject)Instantiate(Resources.Load("5"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 6) ones = (GameObject)Instantiate(Resources.Load("6"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 7) ones = (GameObject)Instantiate(Resources.Load("7"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 8) ones = (GameObject)Instantiate(Resources.Load("8"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if (bpmOnes == 9) ones = (GameObject)Instantiate(Resources.Load("9"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        // The hundreds digit is placed only when it exists, so a two-digit tempo leaves a gap at x
        // -3.0 instead of moving the other digits left.
        if (bpmHundreds != 0)
        {
            // The digits are parented to the teleprompt camera and spaced 0.35 apart in local x,
            // so they move with that camera.
            hundreds.transform.parent = telepromptCam.transform;
            hundreds.transform.localEulerAngles = new Vector3(0, 0, 0);
            hundreds.transform.localPosition = new Vector3(-3.0f, 0, 8);
        }
        tens.transform.parent = telepromptCam.transform;
        tens.transform.localEulerAngles = new Vector3(0, 0, 0);
        tens.transform.localPosition = new Vector3(-2.65f, 0, 8);
        ones.transform.parent = telepromptCam.transform;
        ones.transform.localEulerAngles = new Vector3(0, 0, 0);
        ones.transform.localPosition = new Vector3(-2.30f, 0, 8);
        // The new digits are stored, including a null hundreds slot, so the next call can destroy
        // them first.
        bpmDigits = new GameObject[] { hundreds, tens, ones };
    }

    /// <summary>
    /// Coroutine that clears the tap measurement. The tapTimes slots are zeroed at once. The
    /// counters and flags are reset one frame later.
    /// </summary>
    public virtual IEnumerator zeroTapTimes()
    {
        for (int i = 0; i < tapTimeArraySize; i++)
        {
            // A zero slot counts as empty in getBpm, so zeroing every slot makes the next tempo
            // come only from new taps.
            tapTimes[i] = 0;
        }

        yield return null;
        tapCounts = 0;
        tapTimer = 0;
        tapTimerTapped = false;
        tapped = false;
        tapTimerDataCounter = 0;
    }

    /// <summary>
    /// Computes Bpm from the recorded tap intervals in seconds, clamps it to 30 to 240, and rounds
    /// it to a whole number.
    /// </summary>
    public virtual void getBpm()
    {
        int count = 0;
        float sum = 0;
        float mean = 0;
        for (int i = 0; i < tapTimeArraySize; i++)
        {
            // Slots holding 0 are skipped, so a partly filled array averages only the intervals
            // recorded so far.
            if (tapTimes[i] != 0)
            {
                count++;
                sum += tapTimes[i];
                // The running mean is recomputed on every non-zero slot, so it ends as the mean
                // of all of them.
                mean = sum / count;
            }
        }
        // Bpm is 60 divided by the mean interval over the non-zero tap slots only. Example:
        // intervals 0.5 and 0.5 give a mean of 0.5, so Bpm = 120. If every slot is zero, the mean
        // stays 0 and 60/0 is positive infinity, which the clamp below turns into 240.
        Bpm = 60 / mean;
        // The checks are negated comparisons, so a NaN Bpm also fails the first test and becomes
        // 30.
        if (!(Bpm >= 30)) Bpm = 30;
        else if (!(Bpm <= 240)) Bpm = 240;
        // Rounding comes after the clamp. Example: a mean of 0.47 s gives 127.66, which rounds to
        // 128. The result is always a whole number between 30 and 240.
        Bpm = Mathf.Round(Bpm);
    }

    /// <summary>
    /// Each random* method only sets the mode index that getRandomDance reads (0 all, 1 hip hop, 2
    /// belly, 3 swing, 4 silly, 5 samba) and then calls random.
    /// </summary>
    public virtual void randomAll()
    {
        randomModeIndex = 0;
        random();
    }

    public virtual void randomHipHop()
    {
        randomModeIndex = 1;
        random();
    }

    public virtual void randomBelly()
    {
        randomModeIndex = 2;
        random();
    }

    public virtual void randomSwing()
    {
        randomModeIndex = 3;
        random();
    }

    public virtual void randomSilly()
    {
        randomModeIndex = 4;
        random();
    }

    public virtual void randomSamba()
    {
        randomModeIndex = 5;
        random();
    }

    /// <summary>
    /// Returns a dance number chosen by randomModeIndex, drawn from the pro tables when
    /// proUnlockedIndex is 1 and from the free tables when it is 0. Any other index value, or a
    /// mode outside 0 to 5, leaves the result at 0.
    /// </summary>
    public virtual int getRandomDance()
    {
        int a;
        int r;
        a = 0;
        r = 0;
        if ((proUnlockedIndex == 1))
        {
            if ((randomModeIndex == 0))
            {
                // The int overload of Random.Range excludes its maximum, so the pro "all" mode
                // gives a number from 1 to 34, not an index into a table.
                a = UnityEngine.Random.Range(1, 35);
            }
            else
            {
                if ((randomModeIndex == 1))
                {
                    // The int overload returns 0 up to hipHopArraySize - 1. That size must match
                    // the filled length of hipHopArray, and the same holds for each size/array
                    // pair below.
                    r = UnityEngine.Random.Range(0, hipHopArraySize);
                    a = hipHopArray[r];
                }
                else
                {
                    if ((randomModeIndex == 2))
                    {
                        r = UnityEngine.Random.Range(0, bellyArraySize);
                        a = bellyArray[r];
                    }
                    else
                    {
                        if ((randomModeIndex == 3))
                        {
                            r = UnityEngine.Random.Range(0, swingArraySize);
                            a = swingArray[r];
                        }
                        else
                        {
                            if ((randomModeIndex == 4))
                            {
                                r = UnityEngine.Random.Range(0, sillyArraySize);
                                a = sillyArray[r];
                            }
                            else
                            {
                                if ((randomModeIndex == 5))
                                {
                                    r = UnityEngine.Random.Range(0, sambaArraySize);
                                    a = sambaArray[r];
                                }
                                
                            }
                            
                        }
                        
                    }
                    
                }
                
            }
            
        }
        else
        {
            // This second check matters: loadGame limits proUnlockedIndex to 0 or 1, but any other
            // value set at runtime falls through both branches and returns 0.
            if ((proUnlockedIndex == 0))
            {
                if ((randomModeIndex == 0))
                {
                    // In free mode even "all" picks from a table (allFreeArray). It does not draw
                    // from a numeric range like the pro branch.
                    r = UnityEngine.Random.Range(0, allFreeArraySize);
                    a = allFreeArray[r];
                }
                else
                {
                    if ((randomModeIndex == 1))
                    {
                        r = UnityEngine.Random.Range(0, hipHopFreeArraySize);
                        a = hipHopFreeArray[r];
                    }
                    else
                    {
                        if ((randomModeIndex == 2))
                        {
                            r = UnityEngine.Random.Range(0, bellyFreeArraySize);
                            a = bellyFreeArray[r];
                        }
                        else
                        {
                            if ((randomModeIndex == 3))
                            {
                                r = UnityEngine.Random.Range(0, swingFreeArraySize);
                                a = swingFreeArray[r];
                            }
                            else
                            {
                                if ((randomModeIndex == 4))
                                {
                                    r = UnityEngine.Random.Range(0, sillyFreeArraySize);
                                    a = sillyFreeArray[r];
                                }
                                else
                                {
                                    if ((randomModeIndex == 5))
                                    {
                                        r = UnityEngine.Random.Range(0, sambaFreeArraySize);
                                        a = sambaFreeArray[r];
                                    }
                                    
                                }
                                
                            }
                            
                        }
                        
                    }
                    
                }
                
            }
            
        }
        
        return a;
    }

    /// <summary>
    /// Moves the framerate option to its next value (0 is 60 fps, 1 is 45 fps, then back to 0). It
    /// replaces the pause-menu label and saves the choice. Example: index 1 becomes 2, wraps to 0,
    /// and the target becomes 60.
    /// </summary>
    public virtual void toggleFps()
    {
        // The old label is destroyed before a new one is created, so only one framerate label sits
        // under pauseButtons.
        Destroy(framerateOptionLabel);
        framerateModeIndex = (framerateModeIndex + 1);
        if ((framerateModeIndex == 2))
        {
            framerateModeIndex = 0;
        }

        if ((framerateModeIndex == 0))
        {
            //changes framerate to high when currentIndex is 0 
            Application.targetFrameRate = 60;
            framerateOptionLabel = (GameObject)Instantiate(Resources.Load("60fps"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        }
        else
        {
            if ((framerateModeIndex == 1))
            {
                //sets framerate to medium when currentIndex is 1 
                Application.targetFrameRate = 45;
                framerateOptionLabel = (GameObject)Instantiate(Resources.Load("45fps"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
            }
            
        }

        // The label uses the same local transform as the one pauseGame creates, so toggling does
        // not move it.
        framerateOptionLabel.transform.parent = pauseButtons.transform;
        framerateOptionLabel.transform.localEulerAngles = new Vector3(0, 0, 0);
        framerateOptionLabel.transform.localPosition = new Vector3(3.5f, 0, 20);
        framerateOptionLabel.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        // The choice is saved at once so loadGame and setFps restore it on the next launch.
        saveGame();
        EtceteraAndroid.showToast("Target Framerate only. Actual may vary.", false);
    }

    /// <summary>
    /// Applies the stored framerateModeIndex without changing it or touching the label. This suits
    /// a startup call after loadGame.
    /// </summary>
    public virtual void setFps()
    {
        if ((framerateModeIndex == 0))
        {
            //changes framerate when currentIndex is 0 
            Application.targetFrameRate = 60;
        }
        else
        {
            if ((framerateModeIndex == 1))
            {
                //sets framerate to medium when currentIndex is 1 
                Application.targetFrameRate = 45;
            }
            
        }
        
    }

    /// <summary>
    /// Makes adsEnabledIndex match proUnlockedIndex. It then saves, updates the pro-only buttons,
    /// and calls hideAd before bringInAd, in that order.
    /// </summary>
    public virtual void goPro()
    {
        if ((proUnlockedIndex == 0))
        {
            adsEnabledIndex = 0;
        }
        else
        {
            if ((proUnlockedIndex == 1))
            {
                adsEnabledIndex = 1;
            }
            
        }
        
        saveGame();
        loadButtons();
        hideAd();
        bringInAd();
    }

    /// <summary>
    /// Shows every object in proButtonsArray only when pro is unlocked, and every object in
    /// proLabelsArray only when it is not. Any other index changes neither set.
    /// </summary>
    public virtual void loadButtons()
    {
        int a = 0;
        {
            GameObject[] buttons = proButtonsArray;
            int buttonCount = buttons.Length;
            for (int n = 0; n < buttonCount; ++n)
            {
                if ((proUnlockedIndex == 0))
                {
                    // The separate counter a always equals n here, so each array element is
                    // visited once, in order.
                    buttons[a].SetActiveRecursively(false);
                }
                else
                {
                    if ((proUnlockedIndex == 1))
                    {
                        buttons[a].SetActiveRecursively(true);
                    }
                    
                }
                
                a = (a + 1);
            }
            
        }

        int b = 0;
        {
            GameObject[] labels = proLabelsArray;
            int labelCount = labels.Length;
            for (int m = 0; m < labelCount; ++m)
            {
                if ((proUnlockedIndex == 0))
                {
                    labels[b].SetActiveRecursively(true);
                }
                else
                {
                    if ((proUnlockedIndex == 1))
                    {
                        labels[b].SetActiveRecursively(false);
                    }
                    
                }
                
                b = (b + 1);
            }
            
        }

    }

    /// <summary>
    /// Writes the four option indices to PlayerPrefs under their own field names. loadGame must
    /// read the same keys.
    /// </summary>
    public virtual void saveGame()
    {
        PlayerPrefs.SetInt("proUnlockedIndex", proUnlockedIndex);
        PlayerPrefs.SetInt("framerateModeIndex", framerateModeIndex);
        PlayerPrefs.SetInt("graphicsModeIndex", graphicsModeIndex);
        PlayerPrefs.SetInt("adsEnabledIndex", adsEnabledIndex);
    }

    public virtual void loadGame()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run every index starts at
        // 0: not pro, 60 fps, high graphics, ads index 0.
        proUnlockedIndex = PlayerPrefs.GetInt("proUnlockedIndex");
        // Any stored value other than 0 or 1 is reset to 0. This lets the two-way branches
        // elsewhere assume one of those two values.
        if (((proUnlockedIndex != 0) && (proUnlockedIndex != 1))) proUnlockedIndex = 0;
        framerateModeIndex = PlayerPrefs.GetInt("framerateModeIndex");
        if (((framerateModeIndex != 0) && (framerateModeIndex != 1))) framerateModeIndex = 0;
        graphicsModeIndex = PlayerPrefs.GetInt("graphicsModeIndex");
        if (((graphicsModeIndex != 0) && (graphicsModeIndex != 1))) graphicsModeIndex = 0;
        adsEnabledIndex = PlayerPrefs.GetInt("adsEnabledIndex");
        if (((adsEnabledIndex != 0) && (adsEnabledIndex != 1))) adsEnabledIndex = 0;
    }

    /// <summary>
    /// Handler for the alert shown by help. Each recognised button removes this handler from
    /// EtceteraAndroidManager.alertButtonClickedEvent, so one help() subscription answers one
    /// alert. A button text not listed here leaves it subscribed.
    /// </summary>
    public virtual void alertButtonClickedEvent(string musicPreference)
    {
        if ((musicPreference == "Track1 On"))
        {
            // "Track1 On" selects track 4 and sets musicOptionIndex to 1. This matches the
            // "track1" label that pauseGame and musicOption show for index 1.
            selectTrack4();
            selectedMusicMessage();
            randomize = true;
            musicOptionIndex = 1;
            EtceteraAndroidManager.alertButtonClickedEvent -= this.alertButtonClickedEvent;
        }
        
        if ((musicPreference == "Track1 Off"))
        {
            // The tap prompt runs as a coroutine, so the event returns before its delay ends.
            StartCoroutine_Auto(tapMessage());
            randomize = true;
            EtceteraAndroidManager.alertButtonClickedEvent -= this.alertButtonClickedEvent;
        }
        
        if ((musicPreference == "See Controls"))
        {
            showControls();
            EtceteraAndroidManager.alertButtonClickedEvent -= this.alertButtonClickedEvent;
        }
        
        if ((musicPreference == "Back")) EtceteraAndroidManager.alertButtonClickedEvent -= this.alertButtonClickedEvent;
    }

    /// <summary>
    /// Same choices as alertButtonClickedEvent but for other button texts, and with no event
    /// unsubscription.
    /// </summary>
    public virtual void alertButtonClicked(string musicPreference)
    {
        if ((musicPreference == "Maybe later"))
        {
            selectTrack4();
            selectedMusicMessage();
            randomize = true;
            musicOptionIndex = 1;
        }
        
        if ((musicPreference == "Yes"))
        {
            StartCoroutine_Auto(tapMessage());
            randomize = true;
        }
        
        if ((musicPreference == "See Controls?")) showControls();
    }

    /// <summary>
    /// Waits 0.3 s and then 1 s, 1.3 s in total, then sets danceMove to 1 and shows the tap prompt.
    /// </summary>
    public virtual IEnumerator tapMessage()
    {
        yield return new WaitForSeconds(0.3f);
        yield return new WaitForSeconds(1);
        danceMove = 1;
        EtceteraAndroid.showToast("Tap the screen to match the beat.", false);
    }

    public virtual void selectedMusicMessage()
    {
    }

    /// <summary>
    /// These alert coroutines each wait one frame and then show a single toast.
    /// </summary>
    public virtual IEnumerator tapButtonAlert()
    {
        yield return null;
        EtceteraAndroid.showToast("Open the dance menu to choose moves.", false);
    }

    public virtual IEnumerator rotateViewAlert()
    {
        yield return null;
        EtceteraAndroid.showToast("Press screen left to rotate view.", false);
    }

    public virtual IEnumerator resetViewAlert()
    {
        yield return null;
        EtceteraAndroid.showToast("Press screen middle to reset view.", false);
    }

    /// <summary>
    /// Flips paused and calls the matching routine. pauseGame and unpauseGame each assume the other
    /// ran before them, because unpauseGame destroys the labels and background that pauseGame
    /// creates.
    /// </summary>
    public virtual void pauseButton()
    {
        paused = !paused;
        if ((paused))
        {
            pauseGame();
        }
        else
        {
            unpauseGame();
        }
        
    }

    /// <summary>
    /// Builds the pause menu. It stops the active track (2 or 4) and mutes it, then swaps the
    /// visible buttons. It then creates a background, a pro status text and one label for each
    /// option, all placed under pauseButtons.
    /// </summary>
    public virtual void pauseGame()
    {
        isHelp = false;
        if ((trackNumber == 2))
        {
            musicTrack2Object.audio.Stop();
            musicTrack2Object.audio.volume = 0;
        }
        
        if ((trackNumber == 4))
        {
            musicTrack4Object.audio.Stop();
            musicTrack4Object.audio.volume = 0;
        }
        
        // When the teleprompt is out, it is moved to local y -30 and keeps its x and z.
        // unpauseGame moves it back to y 0.
        if ((telepromptOut)) telepromptTransform.localPosition = new Vector3(telepromptTransform.localPosition.x, -30, telepromptTransform.localPosition.z);
        pauseButtonObject.SetActiveRecursively(false);
        backButtonObject.SetActiveRecursively(true);
        telepromptButtonObject.SetActiveRecursively(false);
        pauseButtons.SetActiveRecursively(true);
        testBuyButtonHiRes.SetActiveRecursively(false);
        testRefundButtonHiRes.SetActiveRecursively(false);
        pauseBackground = (GameObject)Instantiate(Resources.Load("pauseBackground"), new Vector3(-7, 270, -100), Quaternion.Euler(0, 0, 0));
        // The go-pro button is hidden only when pro is already unlocked.
        if ((proUnlockedIndex == 1)) goProButtonHiRes.SetActiveRecursively(false);
        // Exactly one of unlockProText and proUnlockedText is created, chosen by proUnlockedIndex.
        // unpauseGame destroys both fields.
        if ((proUnlockedIndex == 0))
        {
            unlockProText = (GameObject)Instantiate(Resources.Load("unlockProStuff"), new Vector3(-7, 270, -100), Quaternion.Euler(0, 0, 0));
            unlockProText.transform.parent = pauseButtons.transform;
            unlockProText.transform.localEulerAngles = new Vector3(0, 0, 0);
            unlockProText.transform.localPosition = new Vector3(0, -8, 20);
            unlockProText.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        }
        else
        {
            if ((proUnlockedIndex == 1))
            {
                proUnlockedText = (GameObject)Instantiate(Resources.Load("proUnlocked"), new Vector3(-7, 270, -100), Quaternion.Euler(0, 0, 0));
                proUnlockedText.transform.parent = pauseButtons.transform;
                proUnlockedText.transform.localEulerAngles = new Vector3(0, 0, 0);
                proUnlockedText.transform.localPosition = new Vector3(0, -6, 20);
                proUnlockedText.transform.localScale = new Vector3(0.8f, 0.8f, 1);
            }
            
        }
        
        // Each label reflects the current index: music 0/1/2 is off/track1/track2, graphics 0/1 is
        // high/med, and framerate 0/1 is 60fps/45fps. The toggle methods use the same local
        // positions.
        if ((musicOptionIndex == 0)) musicOptionLabel = (GameObject)Instantiate(Resources.Load("off"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if ((musicOptionIndex == 1)) musicOptionLabel = (GameObject)Instantiate(Resources.Load("track1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if ((musicOptionIndex == 2)) musicOptionLabel = (GameObject)Instantiate(Resources.Load("track2"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        musicOptionLabel.transform.parent = pauseButtons.transform;
        musicOptionLabel.transform.localEulerAngles = new Vector3(0, 0, 0);
        musicOptionLabel.transform.localPosition = new Vector3(3.5f, 6, 20);
        musicOptionLabel.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        if ((graphicsModeIndex == 0)) graphicsOptionLabel = (GameObject)Instantiate(Resources.Load("high"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if ((graphicsModeIndex == 1)) graphicsOptionLabel = (GameObject)Instantiate(Resources.Load("med"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        graphicsOptionLabel.transform.parent = pauseButtons.transform;
        graphicsOptionLabel.transform.localEulerAngles = new Vector3(0, 0, 0);
        graphicsOptionLabel.transform.localPosition = new Vector3(3.5f, 3, 20);
        graphicsOptionLabel.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        if ((framerateModeIndex == 0)) framerateOptionLabel = (GameObject)Instantiate(Resources.Load("60fps"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        else if ((framerateModeIndex == 1)) framerateOptionLabel = (GameObject)Instantiate(Resources.Load("45fps"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        framerateOptionLabel.transform.parent = pauseButtons.transform;
        framerateOptionLabel.transform.localEulerAngles = new Vector3(0, 0, 0);
        framerateOptionLabel.transform.localPosition = new Vector3(3.5f, 0, 20);
        framerateOptionLabel.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        // The Santa hat controls are hidden unless isChristmas is set.
        if ((!(isChristmas)))
        {
            santaOffSprite.SetActiveRecursively(false);
            santaHatToggle.SetActiveRecursively(false);
        }
        
    }

    /// <summary>
    /// Closes the pause menu. It resets animations unless danceMove is 0 or 1, resumes track 2 or 4
    /// at volume 0.75, and restores the buttons. It then destroys every object pauseGame created
    /// and unloads unused assets.
    /// </summary>
    public virtual void unpauseGame()
    {
        isHelp = false;
        if (((danceMove != 0) && (danceMove != 1))) ResetAnimations();
        if ((trackNumber == 2))
        {
            musicTrack2Object.audio.Play();
            musicTrack2Object.audio.volume = 0.75f;
        }
        
        if ((trackNumber == 4))
        {
            musicTrack4Object.audio.Play();
            musicTrack4Object.audio.volume = 0.75f;
        }
        
        if ((telepromptOut)) telepromptTransform.localPosition = new Vector3(telepromptTransform.localPosition.x, 0, telepromptTransform.localPosition.z);
        pauseButtonObject.SetActiveRecursively(true);
        backButtonObject.SetActiveRecursively(false);
        telepromptButtonObject.SetActiveRecursively(true);
        pauseButtons.SetActiveRecursively(false);
        Destroy(pauseBackground);
        Destroy(musicOptionLabel);
        Destroy(framerateOptionLabel);
        Destroy(graphicsOptionLabel);
        // helpScreenImage is destroyed here too, because showControls can create it while the menu
        // is open.
        Destroy(helpScreenImage);
        Destroy(unlockProText);
        Destroy(proUnlockedText);
        // This runs after the Destroy calls, so the released label and background assets can be
        // unloaded.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Moves the music option through 0, 1, 2 and back to 0, selects the matching track and
    /// replaces the label. Example: index 2 becomes 3, which is above 2, so it becomes 0 and the
    /// music is turned off with danceMove set to 0.
    /// </summary>
    public virtual void musicOption()
    {
        Destroy(musicOptionLabel);
        musicOptionIndex = (musicOptionIndex + 1);
        // The wrap is done before the three checks, so exactly one of them matches.
        if ((musicOptionIndex > 2)) musicOptionIndex = 0;
        if ((musicOptionIndex == 0))
        {
            selectTrackOff();
            danceMove = 0;
            musicOptionLabel = (GameObject)Instantiate(Resources.Load("off"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        }
        
        if ((musicOptionIndex == 1))
        {
            selectTrack4();
            musicOptionLabel = (GameObject)Instantiate(Resources.Load("track1"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        }
        
        if ((musicOptionIndex == 2))
        {
            selectTrack2();
            musicOptionLabel = (GameObject)Instantiate(Resources.Load("track2"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        }
        
        musicOptionLabel.transform.parent = pauseButtons.transform;
        musicOptionLabel.transform.localEulerAngles = new Vector3(0, 0, 0);
        musicOptionLabel.transform.localPosition = new Vector3(3.5f, 6, 20);
        musicOptionLabel.transform.localScale = new Vector3(0.8f, 0.8f, 1);
    }

    /// <summary>
    /// Moves the graphics option between 0 (high) and 1 (med), swaps the label, shows or hides the
    /// objects tagged medRes, and saves the choice.
    /// </summary>
    public virtual void graphicsOption()
    {
        Destroy(graphicsOptionLabel);
        graphicsModeIndex = (graphicsModeIndex + 1);
        if ((graphicsModeIndex == 2))
        {
            //changes graphics mode when currentIndex is 2 
            graphicsModeIndex = 0;
        }
        
        if ((graphicsModeIndex == 0))
        {
            //turns on high quality graphics when currentIndex is 0 
            graphicsOptionLabel = (GameObject)Instantiate(Resources.Load("high"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
            // The render switch runs as a coroutine, so the objects change one frame after the
            // label.
            StartCoroutine_Auto(renderGraphics());
        }
        else
        {
            if ((graphicsModeIndex == 1))
            {
                //turns off high quality when currentIndex is 1 
                graphicsOptionLabel = (GameObject)Instantiate(Resources.Load("med"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                StartCoroutine_Auto(unrenderGraphics());
            }
            
        }
        
        graphicsOptionLabel.transform.parent = pauseButtons.transform;
        graphicsOptionLabel.transform.localEulerAngles = new Vector3(0, 0, 0);
        graphicsOptionLabel.transform.localPosition = new Vector3(3.5f, 3, 20);
        graphicsOptionLabel.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        saveGame();
    }

    /// <summary>
    /// Applies the stored graphicsModeIndex without changing it, the label or the saved value.
    /// </summary>
    public virtual void setGraphics()
    {
        if ((graphicsModeIndex == 0))
        {
            StartCoroutine_Auto(renderGraphics());
        }
        else
        {
            if ((graphicsModeIndex == 1))
            {
                StartCoroutine_Auto(unrenderGraphics());
            }
            
        }
        
    }

    /// <summary>
    /// Waits one frame, then enables the renderer of every active object tagged "medRes".
    /// FindGameObjectsWithTag skips inactive objects, so those are left unchanged.
    /// </summary>
    public virtual IEnumerator renderGraphics()
    {
        yield return null;
        GameObject[] renderUs = GameObject.FindGameObjectsWithTag("medRes");
        foreach (GameObject renderMe in renderUs)
        {
            renderMe.renderer.enabled = true;
        }
        
    }

    /// <summary>
    /// This mirrors renderGraphics but disables those renderers. The high/med setting is stored
    /// only as graphicsModeIndex.
    /// </summary>
    public virtual IEnumerator unrenderGraphics()
    {
        yield return null;
        GameObject[] renderUs = GameObject.FindGameObjectsWithTag("medRes");
        foreach (GameObject renderMe in renderUs)
        {
            renderMe.renderer.enabled = false;
        }
        
    }

    /// <summary>
    /// Subscribes alertButtonClickedEvent before showing the alert, so the "See Controls" and
    /// "Back" buttons reach that handler.
    /// </summary>
    public virtual void help()
    {
        EtceteraAndroidManager.alertButtonClickedEvent += this.alertButtonClickedEvent;
        EtceteraAndroid.showAlert("Using your music:", "Open your preferred music app, start playing music, come back and dance!  Use multi-tasking to quickly switch apps by holding down Home button.", "See Controls", "Back");
    }

    /// <summary>
    /// Sets isHelp and shows the help image in front of guiCamera. pauseGame and unpauseGame clear
    /// isHelp, and unpauseGame destroys the image.
    /// </summary>
    public virtual void showControls()
    {
        isHelp = true;
        helpScreenImage = (GameObject)Instantiate(Resources.Load("helpScreenImage"), new Vector3(0, 0, 0), Quaternion.Euler(90, 180, 0));
        helpScreenImage.transform.parent = guiCamera.transform;
        helpScreenImage.transform.localEulerAngles = new Vector3(90, 180, 0);
        helpScreenImage.transform.localPosition = new Vector3(0, 0, 1);
        // The x scale is divided by screenAspectFactor so the image width follows the screen
        // aspect. Example: a factor of 1.5 gives an x scale of 0.8.
        helpScreenImage.transform.localScale = new Vector3(1.2f / screenAspectFactor, 1, 2);
    }
}
