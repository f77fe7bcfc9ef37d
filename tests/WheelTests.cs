/*
 * Checks the spinning wheel by setting GameplayScreen's public fields and calling HandleInput
 * directly, with each call standing for one frame. LandAt places the arrow at a cosine and sine
 * and lets it come to rest, and LandedTile reports which tile flag was set. Wheel returns to a
 * fresh gameplay screen with no tile landed, because the tile flags and the landing effects are
 * static and carry over between tests. Private members such as the button animation, the cue, the
 * font and parseText are reached through TestGame.Get.
 */
using System;
using System.Linq;
using Max_Fun_Times;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static TestGame;

public class WheelTests
{
    /// <summary>
    /// Sets the arrow at the angle and lets its last bit of speed run out.
    /// </summary>
    static void LandAt(GameplayScreen wheel, float cosine, float sine)
    {
        // The drag is larger than the remaining speed, so the next input call brings the arrow to
        // rest at exactly this angle and the landing check runs there.
        wheel.spinnerCosine = cosine;
        wheel.spinnerSine = sine;
        wheel.rotationSpeed = 0.001f;
        wheel.rotationDrag = 0.005f;
        wheel.HandleInput(Keyboard());
    }

    /// <summary>
    /// Holds Space until the charge is full, then releases it.
    /// </summary>
    static void ChargeAndRelease(GameplayScreen wheel)
    {
        // Sixty held calls fill the charge, as the first wheel test asserts: counter reaches 0.5
        // and the button animation reaches frame 11.
        InputState hold = Keyboard(Keys.Space);
        for (int i = 0; i < 60; i++)
            wheel.HandleInput(hold);
        wheel.HandleInput(Keyboard());
    }

    [Fact]
    public void HoldingSpaceChargesAndReleasingSpinsTheWheelUntilItLandsOnATile()
    {
        GameplayScreen wheel = Wheel();
        InputState hold = Keyboard(Keys.Space);
        for (int i = 0; i < 60; i++)
            wheel.HandleInput(hold);
        Assert.Equal(0.5f, wheel.counter);
        Assert.Equal(11, Get<Animation>(wheel, "abutton").Frame);

        // One sixtieth of a second per call. Releasing with a full charge gives a speed of at
        // least 0.5 and starts the spin cue.
        wheel.elapsed = 1 / 60f;
        wheel.HandleInput(Keyboard());
        Assert.True(wheel.rotationSpeed >= 0.5f);
        Assert.True(Get<Cue>(wheel, "cue").IsPlaying);

        // Half a second of spin steps the button back about three frames, at six a second.
        for (int i = 0; i < 29; i++)
            wheel.HandleInput(Keyboard());
        Assert.InRange(Get<Animation>(wheel, "abutton").Frame, 7, 9);

        // Up to 300 idle calls let the drag stop the wheel. It ends with zero speed, funtimesHit
        // set and one tile flagged.
        for (int i = 0; i < 300 && !GameplayScreen.funtimesHit; i++)
            wheel.HandleInput(Keyboard());
        Assert.True(GameplayScreen.funtimesHit);
        Assert.Equal(0, wheel.rotationSpeed);
        Assert.NotEqual(0, LandedTile());
    }

    [Fact]
    public void LandingBurstsShowsTheCalloutAndTheNextSpinClearsIt()
    {
        GameplayScreen wheel = Wheel();
        // (-0.866, 0.5) is 150°, which is sector 5 in the table below, so tile 8.
        LandAt(wheel, -0.866f, 0.5f);
        Assert.Equal(8, LandedTile());

        // One game update hands the wheel one input call, and the callout starts at full alpha.
        float sparkleRotation = wheel.sparkleRotation;
        // Calls the game's non-public Update through reflection with one target frame, which turns
        // sparkleRotation by -0.0005 and starts the burst, the callout and the particles near the
        // top.
        Get<object>(RunningGame, "Update", new GameTime(TimeSpan.Zero, RunningGame.TargetElapsedTime));
        Assert.Equal(sparkleRotation - 0.0005f, wheel.sparkleRotation, 6);
        Assert.Equal(255, MaxFunTimesGame.TransAlpha);
        Assert.True(MaxFunTimesGame.smiles);
        Assert.False(MaxFunTimesGame.landTile);
        Assert.Contains(RunningGame.explosion.particles, p => p.Alive && p.Position.Y <= 100);
        Assert.True(RunningGame.showMax.Visible);

        // A new spin clears the landed flag and hides the callout within thirty frames.
        ChargeAndRelease(wheel);
        Step(30);
        Assert.Equal(0, LandedTile());
        Assert.False(RunningGame.showMax.Visible);

        // (0, -1) is 270°, which is sector 9, so tile 12. Landing there pauses the gameplay music,
        // and holding Space resumes it.
        LandAt(wheel, 0, -1);
        Step(1);
        Assert.Equal(255, MaxFunTimesGame.TransAlpha);
        Assert.True(MaxFunTimesGame.sparkles);
        Assert.True(GameplayScreen.musicCue.IsPaused);
        wheel.HandleInput(Keyboard(Keys.Space));
        Assert.False(GameplayScreen.musicCue.IsPaused);
    }

    [Fact]
    public void EachThirtyDegreeSectorGivesItsTileAndAnEdgeGivesNone()
    {
        GameplayScreen wheel = Wheel();
        // Sector k sits at k × 30°, and the table gives its tile. For example, sector 3 at 90°
        // gives tiles[3] = 6.
        int[] tiles = { 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 1, 2 };
        for (int sector = 0; sector < 12; sector++)
        {
            double angle = MathHelper.ToRadians(sector * 30);
            LandAt(wheel, (float)Math.Cos(angle), (float)Math.Sin(angle));
            Assert.Equal(tiles[sector], LandedTile());
            // LandedTile reports the first flag it finds set, so a stale flag would hide the next
            // landing.
            GameplayScreen.tile1hit = GameplayScreen.tile2hit = GameplayScreen.tile3hit = GameplayScreen.tile4hit =
            GameplayScreen.tile5hit = GameplayScreen.tile6hit = GameplayScreen.tile7hit = GameplayScreen.tile8hit =
            GameplayScreen.tile9hit = GameplayScreen.tile10hit = GameplayScreen.tile11hit = GameplayScreen.tile12hit = false;
        }

        // The cosine and sine pair held in trigC and trigA lands on no tile, as an edge between
        // sectors does.
        LandAt(wheel, wheel.trigC, wheel.trigA);
        Assert.Equal(0, LandedTile());
    }

    [Fact]
    public void RuleTextWrapsIntoTheBoxAndTooLongTextIsCut()
    {
        GameplayScreen wheel = Wheel();
        SpriteFont font = Get<SpriteFont>(wheel, "gameFont");

        // Each word is written back followed by a space, so even a single short line ends in one.
        Assert.Equal("Take a drink. ", Get<string>(wheel, "parseText", "Take a drink."));

        string wrapped = Get<string>(wheel, "parseText", GameplayScreen.GameDataStatus.tile12Condition);
        Assert.Contains('\n', wrapped);
        // Every wrapped line measures at most 415 pixels wide in gameFont.
        Assert.All(wrapped.Split('\n'), line => Assert.True(font.MeasureString(line).X <= 415));

        // A single word too wide for the box is replaced by this notice.
        Assert.EndsWith("Your word is way too long", Get<string>(wheel, "parseText", new string('W', 60)));

        // Eighty copies of "spin again " overflow the box, so the text is cut and the notice
        // appended. The text kept before the notice already measures more than 200 pixels tall.
        string cut = Get<string>(wheel, "parseText", string.Concat(Enumerable.Repeat("spin again ", 80)));
        Assert.EndsWith("...Try a shorter description", cut);
        Assert.True(font.MeasureString(cut.Replace("...Try a shorter description", "")).Y > 200);
    }
}
