/*
 * Checks GameScreen's transition states by updating a test screen by hand in half-second steps,
 * and checks InputState's rules for new presses and player matching without running the game loop.
 */
using System;
using Max_Fun_Times;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static TestGame;

public class ScreenTests
{
    /// <summary>
    /// With one-second transitions, each half-second update covers exactly half of a fade, so every
    /// state change falls on a whole call.
    /// </summary>
    class OneSecondScreen : GameScreen
    {
        public OneSecondScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1);
            TransitionOffTime = TimeSpan.FromSeconds(1);
        }
    }

    [Fact]
    public void ScreensFadeOnFadeOffWhileCoveredAndRemoveThemselvesOnceExited()
    {
        MainMenu();
        GameScreen screen = new OneSecondScreen();
        Manager.AddScreen(screen, null);
        // The third Update argument is whether another screen covers this one, and true starts the
        // fade off.
        GameTime half = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(0.5));

        screen.Update(half, false, false);
        Assert.Equal(ScreenState.TransitionOn, screen.ScreenState);
        // Halfway on, 255 × 0.5 = 127.5, which is truncated to 127.
        Assert.Equal(127, screen.TransitionAlpha);
        screen.Update(half, false, false);
        Assert.Equal(ScreenState.Active, screen.ScreenState);
        Assert.Equal(255, screen.TransitionAlpha);

        screen.Update(half, false, true);
        Assert.Equal(ScreenState.TransitionOff, screen.ScreenState);
        screen.Update(half, false, true);
        Assert.Equal(ScreenState.Hidden, screen.ScreenState);
        // Once uncovered, a hidden screen fades back on, and two half steps make it active again.
        screen.Update(half, false, false);
        Assert.Equal(ScreenState.TransitionOn, screen.ScreenState);
        screen.Update(half, false, false);

        // Exiting also fades off: after one half step the screen is still listed, and after the
        // second the manager drops it.
        screen.ExitScreen();
        screen.Update(half, false, false);
        Assert.Contains(screen, Manager.GetScreens());
        screen.Update(half, false, false);
        Assert.DoesNotContain(screen, Manager.GetScreens());
    }

    [Fact]
    public void OnlyANewPressCountsAndANullPlayerMeansAnyPlayer()
    {
        // A new InputState has default last states, so anything set in a current state counts as
        // freshly pressed.
        InputState input = new InputState();
        PlayerIndex player;
        input.CurrentKeyboardStates[0] = new KeyboardState(Keys.Enter);
        Assert.True(input.IsMenuSelect(null, out player));
        // A null player searches every player and reports the one that pressed, here keyboard 0 as
        // player one.
        Assert.Equal(PlayerIndex.One, player);

        // The same key held in the last state counts as held, not as a new select.
        input.LastKeyboardStates[0] = new KeyboardState(Keys.Enter);
        Assert.False(input.IsMenuSelect(null, out player));

        // Pad index 2 matches a null player but not player one, and its B is reported as player
        // three.
        input.CurrentGamePadStates[2] = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.Start);
        Assert.True(input.IsPauseGame(null));
        Assert.False(input.IsPauseGame(PlayerIndex.One));
        input.CurrentGamePadStates[2] = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.B);
        Assert.True(input.IsMenuCancel(null, out player));
        Assert.Equal(PlayerIndex.Three, player);
    }
}
