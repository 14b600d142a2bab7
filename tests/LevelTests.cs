/*
 * Plays the gameplay scenes end to end through the Levels and Play helpers. Each test boots a
 * fresh engine to the main menu, loads a level by its build index, and writes the PlayerPrefs it
 * needs before the countdown frames read them. It then advances frames, game time (At) or player
 * distance (WalkTo) and asserts on scene objects, saved prefs, Social reports and the ad stub.
 * Player input comes from spill, tilt, gyro, touch and focus commands, run in order by Play.Do,
 * which also fails on any "error in " output line. Where a random pick matters, a test swaps
 * UnityEngine.Random.Source for Fixed, so Random.Range returns its minimum plus a chosen offset.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Levels;
using static Play;

public class LevelTests
{
    /// <summary>
    /// Levels 9 and 10 run with Controls 0 and 1, so each control set-up and the level-9-only
    /// objects are each seen in one case.
    /// </summary>
    [Theory]
    [InlineData(9, 0)]
    [InlineData(10, 1)]
    public void LevelSetUp_CountsDownWithSoundPaused_AndSetsControlsColourQualityAndLabels(int level, int controls)
    {
        Level(level);
        // These prefs are written after Level's three frames but before the next one, so the
        // checks below expect the level to read them on that following frame rather than while
        // loading.
        PlayerPrefs.SetInt("Controls", controls);
        PlayerPrefs.SetInt("PlateColor", 19);
        PlayerPrefs.SetInt("Translation", 1);
        QualitySettings.SetQualityLevel(3, true);
        Do("frames 1");
        Assert.True(O("CountReady").activeSelf);
        // The countdown runs with the time scale at 0.001, the music not playing and the pause
        // button hidden; all three are restored once it ends.
        Assert.Equal(0.001f, Time.timeScale);
        Assert.False(C<AudioSource>("GameplayMusic").isPlaying);
        Assert.False(O("PauseButton").activeSelf);
        // Translation 1 is the language that SettingsManager.ChangeToUkrainian selects in the menu
        // tests, so the ready label comes out in that language.
        Assert.Equal("Готуйсь", C<Text>("ready").text);
        // The inspect report goes to the console, so Console.Out is swapped for a StringWriter for
        // the three inspections and then put back. Only the "material = " lines are compared, in
        // Plate, PlateMiddle, PlateBottom order, and PlateColor 19 is expected to change the
        // middle one only.
        var was = Console.Out;
        var seen = new System.IO.StringWriter();
        Console.SetOut(seen);
        Do("inspect Plate", "inspect PlateMiddle", "inspect PlateBottom");
        Console.SetOut(was);
        Assert.Equal(new[] { "material = Col_Black2", "material = Col_Pink1", "material = Col_Black2" },
            seen.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("material = ")));
        // Quality level 3 is expected to show the ground cover and the low water and to hide the
        // replacement cover.
        Assert.True(O("gCover0").activeSelf && C<MeshRenderer>("waterLow").enabled);
        Assert.False(C<MeshRenderer>("replacementgCover").enabled);
        // The bubble tests' After table expects these same drag values back once a drag-changing
        // effect ends.
        Assert.Equal(controls == 1 ? 7.5f : 10f, Plate.angularDrag);
        // Controls 0 enables AccelEffects, while Controls 1 enables the on-screen tilt buttons and
        // InvicibleDet instead.
        Assert.Equal(controls == 0, O("AccelEffects").activeSelf);
        Assert.Equal(controls == 1, O("LeftTilt").activeSelf && O("RightTiltAngleDown").activeSelf);
        Assert.Equal(controls == 1, O("InvicibleDet").activeSelf);
        // Both bubble generators and the litres label are on only in level 9, the endless map.
        Assert.Equal(level == 9, O("BubblesGenerator9").activeSelf && O("BubblesGenerator10").activeSelf);
        Assert.Equal(level == 9, C<Text>("letersTextInGame").enabled);

        // After Countdown's 140 frames the run is live: normal time, the walk label gone, and the
        // pause button and music on.
        Countdown();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(O("CountWalk").activeSelf);
        Assert.True(O("PauseButton").activeSelf);
        Assert.True(C<AudioSource>("GameplayMusic").isPlaying);
    }

    [Fact]
    public void Walking_FollowsTheTarget_SpawnsGroundAndCheckpointsAhead_ShowsTheHud_AndReportsDistances()
    {
        Level(9);
        Countdown();
        // The distance covered between 10 s and 20 s after load (countdown included) serves as the
        // early pace.
        At(10);
        float early = Z;
        At(20);
        float firstTen = Z - early;
        WalkTo(30);
        At(Now + 10);
        // The ten seconds after reaching z = 30 must cover more than twice that early distance, so
        // the walk has to speed up as the run goes on.
        Assert.True(Z - 30 > 2 * firstTen);
        Assert.True(O("Target").transform.position.z > Z);

        // Ground pieces are kept at five, with child 4 more than 10 ahead of the player and child
        // 0 less than 20 behind; only one checkpoint exists at a time, and it lies ahead.
        var ground = O("GroundGenerator").transform;
        Assert.Equal(5, ground.childCount);
        Assert.True(ground.GetChild(4).position.z > Z + 10 && ground.GetChild(0).position.z > Z - 20);
        var checkPoints = O("CheckPointGenerator").transform;
        Assert.Equal(1, checkPoints.childCount);
        Assert.True(checkPoints.GetChild(0).position.z > Z);

        // One more frame lets the HUD redraw; the distance label must then show the current Z to
        // one decimal with an "m".
        Do("frames 1");
        Assert.Equal(Z.ToString("F1") + "m", C<Text>("metersTextInGame").text);
        Assert.Equal("0", C<Text>("coinsTextInGame").text);
        // The checkpoint test sees "1" and "1.0l" after the first checkpoint, so with no spill
        // each checkpoint passed here adds one to the counter and one litre.
        Assert.Equal("2", C<Text>("CheckPText").text);
        Assert.Equal("2.0l", C<Text>("letersTextInGame").text);
        // At this distance the 20-metre achievement has been reported, but the 100-metre one has
        // not.
        Assert.Contains("ACHIEVEMENT_ID_METERS_20", Social.Unlocked);
        Assert.DoesNotContain("ACHIEVEMENT_ID_METERS_100", Social.Unlocked);
    }

    [Fact]
    public void Steering_TiltCalibratedAtStart_WithSensitivity_TheGyroscope_AndObstaclesPushThePlate()
    {
        Level(10);
        // Sensitivity 20 and a device tilt of (0.1, 0) are set before the countdown, so that tilt
        // counts as level; later changes are measured from it.
        PlayerPrefs.SetFloat("Tilt", 20);
        Do("tilt 0.1 0");
        Countdown();
        WalkTo(3.8f);
        Assert.Equal(0.44f, Plate.angularVelocity.x, 3);
        Assert.Equal(0.24f, Plate.angularVelocity.z, 3);

        var before = Plate.angularVelocity;
        // A change of (0.2, 0.1) from the calibrated tilt is held for 6 frames. z turns against
        // the x change and x turns with the y change, at the same rate per unit, so turn.z is -2
        // times turn.x.
        Do("tilt 0.3 0.1", "frames 6");
        var turn = Plate.angularVelocity - before;
        Assert.Equal(-2 * turn.x, turn.z, 3);
        // Each fixed step is expected to add -0.2 × 20 × 0.02 × 2 = -0.16 to z, so turn.z divided
        // by that must be a whole number of steps, 4 to 6 for six frames; for example, -0.8 gives
        // 5.
        double steps = turn.z / (-0.2f * 20 * 0.02f * 2);
        Assert.Equal(Math.Round(steps), steps, 3);
        Assert.InRange(steps, 4, 6);

        // Back at the calibrated tilt, a gyro reading of (1, 0, 0) must lower x and leave z
        // unchanged.
        Do("tilt 0.1 0");
        before = Plate.angularVelocity;
        Do("gyro 1 0 0", "frames 6");
        Assert.True(Plate.angularVelocity.x < before.x);
        Assert.Equal(before.z, Plate.angularVelocity.z, 3);
    }

    [Fact]
    public void Steering_TouchButtonsTurnThePlateWhileHeld()
    {
        Level(9);
        // Controls 1 is set before the countdown, so the touch tilt buttons are the active
        // controls.
        PlayerPrefs.SetInt("Controls", 1);
        Countdown();
        // The hold at x = 100 is the LeftTilt button. The same hold at x = 1100 must take back at
        // least 23, and a hold at (100, 800) must turn x and z by exactly the same amount.
        Do("touch 100 500 30");
        float left = Plate.angularVelocity.z;
        Assert.True(left >= 24, "LeftTilt adds 1 per fixed step while held");
        Do("touch 1100 500 30");
        Assert.True(Plate.angularVelocity.z < left - 23);
        var before = Plate.angularVelocity;
        Do("touch 100 800 10");
        var turn = Plate.angularVelocity - before;
        Assert.True(turn.x > 0 && turn.z > 0 && turn.x == turn.z);
    }

    [Fact]
    public void Fluid_ABallOffThePlateIsDestroyed_AndNoneLeftEndsTheRunAndSavesTotals_AndLosingFocusThenOpensNoPause()
    {
        Level(10);
        // Stars, the easter egg and the totals get known starting values, so the end menu and the
        // updated totals can be checked against them.
        PlayerPrefs.SetInt("CheckPcity", 2);
        PlayerPrefs.SetInt("eeCity", 1);
        PlayerPrefs.SetInt("CoinsWhole", 10);
        PlayerPrefs.SetFloat("MetersWhole", 5);
        PlayerPrefs.SetFloat("Score", 7);
        Countdown();
        WalkTo(2);
        // Spilling 5 leaves 40, so the level starts with 45 balls; a ball off the plate is gone
        // within three frames, and the run goes on while any remain.
        Do("spill 5", "frames 3");
        Assert.Equal(40, Balls);
        Assert.True(O("PauseButton").activeSelf);
        Do("spill 40", "frames 3");
        Assert.Equal(0, Balls);
        // Losing and regaining focus after the run has ended must not open the pause menu over the
        // end menu.
        Do("focus 0", "focus 1");
        Assert.False(O("PauseMenu").activeSelf);
        Assert.True(O("EndGameMenu").activeSelf);
        Assert.False(O("PauseButton").activeSelf || O("coinsTextInGame").activeSelf);
        Assert.True(Time.timeScale < 1e-6f);
        // The run's distance Z is added to MetersWhole and to Score, coins stay at 10 because none
        // were taken, and the leaderboard gets the new score rounded down: with Z = 2.3, Score is
        // 9.3 and the reported score is 9.
        Assert.Equal(5 + Z, PlayerPrefs.GetFloat("MetersWhole"), 1);
        Assert.Equal(10, PlayerPrefs.GetInt("CoinsWhole"));
        Assert.Equal(7 + Z, PlayerPrefs.GetFloat("Score"), 1);
        Assert.Equal(Mathf.FloorToInt(7 + Z), Social.Scores.Single().score);
        // Marks use alpha 255 when earned and 1 when not: CheckPcity 2 lights Star2 but not Star3,
        // and eeCity 1 lights the easter-egg mark.
        Assert.Equal(255f, C<Image>("Star2").color.a);
        Assert.Equal(1f, C<Image>("Star3").color.a);
        Assert.Equal(255f, C<Image>("EasterEggEnd").color.a);
        Assert.True(O("StarsStoryPanel").activeSelf);
    }

    [Fact]
    public void EndlessCheckpoint_ShowsTheMark_CountsAndRaisesTheRecord_AndPaysLitres()
    {
        Level(9);
        // LetersWhole starts at 2, so the checkpoint's one-litre payment shows up as 3.
        PlayerPrefs.SetFloat("LetersWhole", 2);
        Countdown();
        // The first checkpoint is passed by z = 7.2: its mark appears, the record CheckPoint
        // becomes 1 and the HUD counter follows it.
        WalkTo(7.2f);
        Do("frames 1");
        Assert.True(O("CheckPointMark").activeSelf);
        Assert.Equal(3f, PlayerPrefs.GetFloat("LetersWhole"));
        Assert.Equal(1, PlayerPrefs.GetInt("CheckPoint"));
        Assert.Equal("1", C<Text>("CheckPText").text);
        // The in-game label shows only this run's 1.0 litre, not the saved total of 3, and passing
        // with every ball does not end the run.
        WalkTo(8.6f);
        Do("frames 1");
        Assert.Equal("1.0l", C<Text>("letersTextInGame").text);
        Assert.False(O("EndGameMenu").activeSelf);
        // The mark hides again within 180 frames.
        Do("frames 180");
        Assert.False(O("CheckPointMark").activeSelf);
    }

    [Theory]
    [InlineData(5, 1f, false)]
    [InlineData(6, 0.5f, false)]
    [InlineData(24, 0.5f, false)]
    [InlineData(25, 0.25f, false)]
    [InlineData(34, 0.25f, false)]
    [InlineData(35, 0f, false)]
    [InlineData(36, 0f, false)]
    [InlineData(37, 0f, true)]
    public void EndlessCheckpoint_PaysByBallsHeld_AndEndsWhenLeavingWithEightOrFewer(int spilled, float litres, bool ends)
    {
        Level(9);
        // A preset record of 5 is above what one checkpoint reaches, so the record must stay 5 in
        // every case.
        PlayerPrefs.SetInt("CheckPoint", 5);
        Countdown();
        // Payment steps down as more balls are spilled: 5 pays 1 litre, 6–24 pay 0.5, 25–34 pay
        // 0.25, 35–36 pay nothing, and 37 ends the run at the checkpoint.
        Do($"spill {spilled}");
        WalkTo(8.6f);
        Do("frames 2");
        // LetersWhole starts unset on the fresh engine, so the saved total equals this run's
        // litres, the same as MainManager's LeterNumber.
        Assert.Equal(litres, PlayerPrefs.GetFloat("LetersWhole"));
        Assert.Equal(litres, Singleton<MainManager>.Instance.LeterNumber);
        Assert.Equal(5, PlayerPrefs.GetInt("CheckPoint"));
        Assert.Equal(ends, O("EndGameMenu").activeSelf);
    }

    [Fact]
    public void Coins_TheMagnetCollectsThoseWithinReach_TheDoubleBubbleTwoATap_AndATapOne()
    {
        Level(9);
        Countdown();
        // At 9.7 s the two bubbles are up, as the bubble timing test shows.
        At(9.7f);
        // Fixed(3) makes Random.Range return its minimum plus 3, which is the magnet effect in the
        // During table; the magnet then takes the coin at z = 4, for a count of 1.
        UnityEngine.Random.Source = new Fixed(3);
        Tap(Bubble(Scenes.BubbleLayer1));
        Do("frames 2");
        Assert.True(O("egoSphereCoinMagnet").activeSelf);
        Assert.Equal(1, Singleton<MainManager>.Instance.CoinNumber);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Coin" && o.transform.position.z == 4);

        // Fixed(0) picks the double-coin effect, so a coin taken by the following touch counts 2,
        // for 3 in all.
        UnityEngine.Random.Source = new Fixed(0);
        Tap(Bubble(Scenes.BubbleLayer2));
        Do("frames 1", "touch 2 1");
        Assert.Equal(3, Singleton<MainManager>.Instance.CoinNumber);

        // After 220 frames that effect has run out, so the same touch adds only 1; it removes the
        // coin at z = 12 and leaves a coin particle.
        Do("frames 220", "touch 2 1");
        Assert.Equal(4, Singleton<MainManager>.Instance.CoinNumber);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Coin" && o.transform.position.z == 12);
        Assert.Contains(Engine.Objects, o => o.name == "CoinParticle(Clone)");
        Assert.Equal("4", C<Text>("coinsTextInGame").text);
    }

    /// <summary>
    /// What must hold while each bubble effect runs, indexed by the Fixed offset that picks it and
    /// given the Controls value; entries 1 and 4 check nothing. Effect 2 raises plate drag to 50
    /// and freezes the fluid ball, effect 3 shows the magnet, effects 5 and 6 swap the active
    /// steering scripts for either control scheme, and effect 7 hides GUIController.
    /// </summary>
    static readonly Func<int, bool>[] During =
    {
        c => C<CoinsPickUp>("Player").BubbleCoinDouble,
        c => true,
        c => Plate.angularDrag == 50 && C<Rigidbody>("Fluidball").constraints == RigidbodyConstraints.FreezePosition,
        c => O("egoSphereCoinMagnet").activeSelf,
        c => true,
        c => c == 1 ? C<GUIControllerRight2>("LeftTiltAngleUp").enabled && !C<GUIControllerLeft1>("LeftTiltAngleUp").enabled
                    : C<Cntrl2AccelEffectAngles>("AccelEffects").enabled && !C<Controller2Accelerometer>("AccelEffects").enabled,
        c => c == 1 ? C<GUIControllerRight>("LeftTilt").enabled && !C<GUIControllerLeft>("LeftTilt").enabled
                    : C<Cntrl2AccelEffectLeftRight>("AccelEffects").enabled && !C<Controller2Accelerometer>("AccelEffects").enabled,
        c => !O("GUIController").activeSelf,
    };

    /// <summary>
    /// The state each effect must leave once it ends: the drag back at 7.5 or 10 depending on
    /// Controls, the ball unfrozen, each swapped script switched back and GUIController shown
    /// again.
    /// </summary>
    static readonly Func<int, bool>[] After =
    {
        c => !C<CoinsPickUp>("Player").BubbleCoinDouble,
        c => true,
        c => Plate.angularDrag == (c == 1 ? 7.5f : 10f) && C<Rigidbody>("Fluidball").constraints == RigidbodyConstraints.None,
        c => !O("egoSphereCoinMagnet").activeSelf,
        c => true,
        c => c == 1 ? !C<GUIControllerRight2>("LeftTiltAngleUp").enabled && C<GUIControllerLeft1>("LeftTiltAngleUp").enabled
                    : !C<Cntrl2AccelEffectAngles>("AccelEffects").enabled && C<Controller2Accelerometer>("AccelEffects").enabled,
        c => c == 1 ? !C<GUIControllerRight>("LeftTilt").enabled && C<GUIControllerLeft>("LeftTilt").enabled
                    : !C<Cntrl2AccelEffectLeftRight>("AccelEffects").enabled && C<Controller2Accelerometer>("AccelEffects").enabled,
        c => O("GUIController").activeSelf,
    };

    /// <summary>
    /// All eight effects run with Controls 0; effects 2, 5, 6 and 7 are repeated with Controls 1.
    /// </summary>
    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 0)]
    [InlineData(2, 0)]
    [InlineData(3, 0)]
    [InlineData(4, 0)]
    [InlineData(5, 0)]
    [InlineData(6, 0)]
    [InlineData(7, 0)]
    [InlineData(2, 1)]
    [InlineData(5, 1)]
    [InlineData(6, 1)]
    [InlineData(7, 1)]
    public void Bubbles_ATapGivesItsEffectForThreeAndAHalfSeconds(int effect, int controls)
    {
        Level(9);
        PlayerPrefs.SetInt("Controls", controls);
        UnityEngine.Random.Source = new Fixed(effect);
        Countdown();
        At(9.7f);
        Tap(Bubble(Scenes.BubbleLayer1));
        Do("frames 1");
        // Exactly one Bubble…Effect…(Clone) object exists after the tap; it compares equal to null
        // once it is destroyed, which marks the effect's end before the After check.
        var clone = Engine.Objects.Single(o => o.name.EndsWith("(Clone)") && o.name.StartsWith("Bubble") && o.name.Contains("Effect"));
        Assert.True(During[effect](controls));
        Do("frames 215");
        Assert.True(clone == null);
        Assert.True(After[effect](controls));
    }

    /// <summary>
    /// Effect 5 reverses both axes and effect 6 only z, relative to what the accelerometer gives
    /// for the same tilt; z still moves twice as far as x because the tilt is (-0.2, -0.1).
    /// </summary>
    [Theory]
    [InlineData(5, -1, 1)]
    [InlineData(6, -1, -1)]
    public void Bubbles_TiltSwapsTurnTheTorqueRound_AnglesBothAxes_LeftRightOnlyZ(int effect, int zSign, int xSign)
    {
        Level(9);
        UnityEngine.Random.Source = new Fixed(effect);
        Countdown();
        At(9.7f);
        Tap(Bubble(Scenes.BubbleLayer1));
        Do("frames 1");
        var before = Plate.angularVelocity;
        Do("tilt -0.2 -0.1", "frames 6"); // Controller2Accelerometer would turn +z and -x
        var turn = Plate.angularVelocity - before;
        Assert.Equal(zSign, Math.Sign(turn.z));
        Assert.Equal(xSign, Math.Sign(turn.x));
        Assert.Equal(2 * Math.Abs(turn.x), Math.Abs(turn.z), 3);
    }

    [Fact]
    public void Bubbles_AppearAtNineAndAHalfSecondsForTwoAndAHalf_EverySeventeen_AndTheParticleFliesToThePlate()
    {
        Level(9);
        Countdown();
        Func<int> bubbles = () => Engine.Objects.Count(o => o.name == "Bubble(Clone)");
        // Bubbles come as a pair that is absent at 9.5 s, present at 9.7 s and gone by 12.2 s, and
        // the pair returns 17 s later at 26.7 s.
        At(9.5f);
        Assert.Equal(0, bubbles());
        At(9.7f);
        Assert.Equal(2, bubbles());
        At(12.2f);
        Assert.Equal(0, bubbles());
        At(26.7f);
        Assert.Equal(2, bubbles());
        // A tap removes its bubble at once, before any frame runs. It spawns a particle that
        // closes on the plate within 5 frames and is destroyed within 20 more.
        Tap(Bubble(Scenes.BubbleLayer1));
        Assert.Equal(1, bubbles());
        var particle = O("BubbleParticle(Clone)").transform;
        float gap = (particle.position - Plate.transform.position).magnitude;
        Do("frames 5");
        Assert.True((particle.position - Plate.transform.position).magnitude < gap);
        Do("frames 20");
        Assert.True(particle == null);
    }

    [Theory]
    [InlineData(10, 0, 8, 3, "ACHIEVEMENT_ID_CITY_HIGH")]
    [InlineData(10, 0, 9, 2, "ACHIEVEMENT_ID_CITY_MID")]
    [InlineData(11, 0, 30, 2, "ACHIEVEMENT_ID_FOREST_MID")]
    [InlineData(11, 0, 31, 1, "ACHIEVEMENT_ID_FOREST_LOW")]
    [InlineData(12, 0, 44, 1, "YOUR_ACHIEVEMENT_ID_SUBWAY_1")]
    [InlineData(12, 3, 25, 3, "YOUR_ACHIEVEMENT_ID_SUBWAY_2")]
    public void StoryFinish_GradesStarsByBallsHeld_NeverLowers_AndLeavingEndsTheRun(int level, int saved, int spilled, int stars, string achievement)
    {
        // Each story level keeps its stars under its own key: 10 city, 11 forest, 12 subway.
        string key = level == 10 ? "CheckPcity" : level == 11 ? "CheckPforest" : "CheckPsubway";
        Level(level);
        // The thresholds differ by level: the city gives 3 stars for 8 spilled and 2 for 9, the
        // forest 2 for 30 and 1 for 31, and the subway 1 for 44. A stored 3 with 25 spilled in the
        // subway stays 3, so a grade is never lowered.
        PlayerPrefs.SetInt(key, saved);
        Countdown();
        Do($"spill {spilled}");
        // Just before FinishZ the grade is saved and reported but the run goes on; 1.2 past
        // FinishZ the end menu opens with the earned star lit.
        WalkTo(Scenes.FinishZ - 0.2f);
        Do("frames 1");
        Assert.Equal(stars, PlayerPrefs.GetInt(key));
        Assert.Contains(achievement, Social.Unlocked);
        Assert.False(O("EndGameMenu").activeSelf);
        WalkTo(Scenes.FinishZ + 1.2f);
        Do("frames 1");
        Assert.True(O("EndGameMenu").activeSelf);
        Assert.Equal(255f, C<Image>("Star" + stars).color.a);
    }

    [Theory]
    [InlineData(10, "eeCity", "ACHIEVEMENT_ID_CITY")]
    [InlineData(11, "eeForest", "ACHIEVEMENT_ID_FOREST")]
    [InlineData(12, "eeSubway", "ACHIEVEMENT_ID_SUBWAY")]
    public void EasterEgg_ATapSavesIt_ShowsTheMessageForTwoAndAHalfSeconds_AndReportsIt(int level, string key, string achievement)
    {
        Level(level);
        Countdown();
        // The easter egg sits under this touch offset from the camera in all three levels.
        Do("touch -3 1");
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Contains(achievement, Social.Unlocked);
        Assert.True(C<Image>("eeMessage").enabled && C<Text>("eediscovered").enabled);
        // Within 155 frames both the message image and its text are hidden again.
        Do("frames 155");
        Assert.False(C<Image>("eeMessage").enabled || C<Text>("eediscovered").enabled);
    }

    [Fact]
    public void Pause_StopsTimeAndSound_ShowsStars_ResumesWithTheCountdown_AndExitsWithConfirm()
    {
        Level(10);
        // CheckPcity 1 gives the pause panel one lit star.
        PlayerPrefs.SetInt("CheckPcity", 1);
        Countdown();
        // Pausing stops time and the music and moves the banner to top-center; it is top-right at
        // boot.
        Do("click PauseButtonManager.PauseButt");
        Assert.True(O("PauseMenu").activeSelf && O("StarsStoryPanel").activeSelf);
        Assert.Equal(255f, C<Image>("Star1").color.a);
        Assert.Equal(1f, C<Image>("Star2").color.a);
        Assert.True(Time.timeScale < 1e-6f);
        Assert.False(C<AudioSource>("GameplayMusic").isPlaying);
        Assert.Equal("Banner top-center", admob.Admob.Instance().Banner);

        // Resuming does not continue at once; it replays the countdown first.
        Do("click PauseButtonManager.ResumeGame", "frames 1");
        Assert.False(O("PauseMenu").activeSelf);
        Assert.True(O("CountReady").activeSelf);
        Countdown();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(C<AudioSource>("GameplayMusic").isPlaying);

        // Losing focus in the middle of a run opens the pause menu.
        Do("focus 0");
        Assert.True(O("PauseMenu").activeSelf);
        // Each confirm panel shows only the yes button for the action that opened it, so answering
        // no to restart and then asking to leave swaps the yes button.
        Do("focus 1", "click PauseButtonManager.StartAgainForPauseMUSure");
        Assert.True(O("YouSureQ").activeSelf && O("yesForSA").activeSelf && !O("yesForMM").activeSelf);
        Do("click PauseButtonManager.StartAgainForPauseMNo", "click PauseButtonManager.BacktoMenuInPauseMUSure");
        Assert.True(O("yesForMM").activeSelf && !O("yesForSA").activeSelf);
        // The 3 is the scene index for MenuStart. This exit counts once in TempForBigAd2 (0 → 1)
        // without an interstitial, because only the fifth exit shows one.
        Do("click PauseButtonManager.BacktoMenuInPauseMYes 3", "frames 3");
        Assert.Equal("MenuStart", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("TempForBigAd2"));
        Assert.Equal(0, admob.Admob.Instance().InterstitialsShown);
    }

    [Theory]
    [InlineData("BacktoMenuInPauseMYes 3", "MenuStart", 10f)]
    [InlineData("EnterShop 4", "MenuShop", 1f)]
    [InlineData("BacktoMenu 3", "MenuStart", 10f)]
    public void Pause_EveryFifthExitShowsTheInterstitial_AndTheEndlessRecordKeepsTheLonger(string exit, string scene, float best)
    {
        Level(9);
        // With TempForBigAd2 at 4, each of the three exit routes is the fifth exit: the
        // interstitial shows and the count resets to 0.
        PlayerPrefs.SetInt("TempForBigAd2", 4);
        // MaxMetersE1 keeps the larger of the stored record and this run's walk: a stored 10
        // stays, while a stored 1 is replaced by the walk of about 2.
        PlayerPrefs.SetFloat("MaxMetersE1", best);
        Countdown();
        WalkTo(2);
        float walked = Z;
        Do("click PauseButtonManager.PauseButt", "click PauseButtonManager." + exit, "frames 3");
        Assert.Equal(scene, Scene);
        Assert.Equal(1, admob.Admob.Instance().InterstitialsShown);
        Assert.Equal(0, PlayerPrefs.GetInt("TempForBigAd2"));
        Assert.Equal(Mathf.Max(best, walked), PlayerPrefs.GetFloat("MaxMetersE1"), 3);
    }

    [Fact]
    public void Pause_RestartCountsTowardTheInterstitialButNeverShowsIt()
    {
        Level(9);
        PlayerPrefs.SetInt("TempForBigAd2", 4);
        Countdown();
        // Restarting adds to the count (4 → 5) but shows no interstitial; the level reloads, and
        // the countdown shows again on the next frame.
        Do("click PauseButtonManager.StartAgain", "frames 1");
        Assert.Equal(5, PlayerPrefs.GetInt("TempForBigAd2"));
        Assert.Equal(0, admob.Admob.Instance().InterstitialsShown);
        Assert.Equal("endlessmap1", Scene);
        Do("frames 1");
        Assert.True(O("CountReady").activeSelf);
    }

    [Theory]
    [InlineData(10, 0)]
    [InlineData(12, 0)]
    [InlineData(10, 1)]
    public void LevelSound_FollowsTheSettings_WithTheSubwayTimeline_TheTrain_TheWalkers_AndFluidOnEachBall(int level, int off)
    {
        // Sound and Music set to 1 turn the audio off; the subway is checked only with audio on.
        Level(level);
        PlayerPrefs.SetInt("Sound", off);
        PlayerPrefs.SetInt("Music", off);
        Countdown();
        Assert.Equal(off == 0, C<AudioSource>("GameplayMusic").isPlaying);
        // Every fluid ball's first child is a Fluid(Clone), whatever the sound setting.
        Assert.All(GameObject.FindGameObjectsWithTag("Fluidball"), b => Assert.Equal("Fluid(Clone)", b.transform.GetChild(0).name));
        // In the city, HumanWalk1's animator is on only between about 53 s and 58 s, and
        // HumanWalk2 is still off at 53 s.
        if (level == 10)
        {
            Assert.Equal(off == 0, C<AudioSource>("CitySound").isPlaying);
            Assert.False(C<Animator>("HumanWalk1").enabled);
            At(53);
            Assert.True(C<Animator>("HumanWalk1").enabled);
            Assert.False(C<Animator>("HumanWalk2").enabled);
            At(58);
            Assert.False(C<Animator>("HumanWalk1").enabled);
            return;
        }
        // The subway runs a timed sequence. Sound 1 and the full train play from the start. Sound
        // 2 is playing by 13.1 s, turned down to 0.5 by 14.3 s and stopped by 14.5 s, while the
        // train moves on. At 18.1 s the full train is gone and sound 3 is not yet playing; it
        // starts by 20.1 s.
        var train = O("Train").transform;
        Assert.True(C<AudioSource>("SubwaySound1").isPlaying && O("FullTrain").activeSelf);
        At(13.1f);
        Assert.True(C<AudioSource>("SubwaySound2").isPlaying);
        At(14.3f);
        Assert.Equal(0.5f, C<AudioSource>("SubwaySound2").volume);
        float start = train.position.z;
        At(14.5f);
        Assert.False(C<AudioSource>("SubwaySound2").isPlaying);
        Assert.True(train.position.z > start);
        At(18.1f);
        Assert.False(O("FullTrain").activeSelf);
        Assert.True(C<AudioSource>("SubwaySound1").isPlaying && !C<AudioSource>("SubwaySound3").isPlaying);
        At(20.1f);
        Assert.True(C<AudioSource>("SubwaySound3").isPlaying);
    }
}
