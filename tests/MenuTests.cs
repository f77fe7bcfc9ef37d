/*
 * Checks the menus by driving the one running game shared through TestGame: each press builds an
 * input state and passes it to the top screen's HandleInput, and StepUntil runs frames until a
 * transition settles. The tests cover the start-up screens, main-menu wrapping and play, the
 * options menu with its about panel and music toggle, the exit prompt and the pause menu. The
 * game, its screens and its static flags carry over between tests, so each test first returns to a
 * known screen through MainMenu or Wheel.
 */
using System.Linq;
using Max_Fun_Times;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static TestGame;

public class MenuTests
{
    [Fact]
    public void StartShowsTheLogoThenLoadsTheMainMenuWithItsMusic()
    {
        // TestGame's static constructor recorded each new top screen until the main menu was
        // active, so this is the start-up order: logo, then loading, then menu.
        Assert.Equal(new[] { typeof(LogoLoadScreen), typeof(LoadingScreen), typeof(MainMenuScreen) }, StartScreens);
        Assert.True(StartMusicPlaying);
        Assert.Equal(1280, RunningGame.GraphicsDevice.Viewport.Width);
        Assert.Equal(720, RunningGame.GraphicsDevice.Viewport.Height);

        // Reloading through LoadingScreen leaves just the background and the menu, so the loading
        // screen has removed itself.
        MainMenu();
        Assert.Equal(new[] { typeof(BackgroundScreen), typeof(MainMenuScreen) },
                     Manager.GetScreens().Select(s => s.GetType()));
    }

    [Fact]
    public void MainMenuMovesWrapsAndPlaysWithThePlayerWhoChose()
    {
        MainMenu();
        // Up from the first entry wraps to the last one, which asks before exiting, so Enter
        // brings up a message box and B dismisses it.
        Press(Keys.Up);
        Press(Keys.Enter);
        Assert.IsType<MessageBoxScreen>(Top);
        Press(Buttons.B);

        // Down from the last entry wraps back to the first, Play. A on pad 0 makes player one the
        // controlling player, and loading leaves the gameplay screen on its own.
        Press(Buttons.DPadDown);
        Press(Buttons.A);
        Assert.True(MainMenuScreen.musicCue2.IsStopped);
        StepUntil(IsActive<GameplayScreen>);
        Assert.Equal(PlayerIndex.One, Top.ControllingPlayer);
        Assert.Single(Manager.GetScreens());
    }

    [Fact]
    public void OptionsShowTheAboutPanelToggleTheMusicAndGoBack()
    {
        MainMenu();
        Press(Keys.Down);
        Press(Keys.Enter);
        OptionsMenuScreen options = Assert.IsType<OptionsMenuScreen>(Top);
        Assert.True(OptionsMenuScreen.optionsMenuVisible);

        // The first options entry opens the about panel, and the background's fade2 climbs from 0
        // to 255 over the following frames.
        Press(Keys.Enter);
        Assert.True(OptionsMenuScreen.AboutStatus);
        Assert.Equal(0, BackgroundScreen.fade2);
        StepUntil(() => BackgroundScreen.fade2 == 255);
        Assert.False(OptionsMenuScreen.transition1);

        Press(Keys.Down);
        Press(Keys.Down);
        Press(Keys.Enter);
        // Entry 2 toggles the music. It pauses and resumes the main-menu cue rather than stopping
        // it, and its label changes to match.
        Assert.Equal("Music: Off", Entries(options)[2]);
        Assert.True(MainMenuScreen.musicCue2.IsPaused);
        Press(Keys.Enter);
        Assert.Equal("Music: On", Entries(options)[2]);
        Assert.False(MainMenuScreen.musicCue2.IsPaused);

        // Index 3 is Back. Both static flags are cleared before the menu finishes transitioning
        // in.
        Press(Keys.Down);
        Press(Keys.Enter);
        Assert.False(OptionsMenuScreen.optionsMenuVisible);
        Assert.False(OptionsMenuScreen.AboutStatus);
        StepUntil(IsActive<MainMenuScreen>);
    }

    [Fact]
    public void ExitAsksAndOnlyAcceptingQuits()
    {
        bool exiting = false;
        // The Exiting handler records whether the game really began to quit.
        RunningGame.Exiting += (sender, e) => exiting = true;
        MainMenu();

        Press(Keys.Escape);
        Assert.IsType<MessageBoxScreen>(Top);
        Press(Buttons.B);
        // Two frames let the dismissed box finish leaving before the top screen is checked.
        Step(2);
        Assert.IsType<MainMenuScreen>(Top);
        Assert.False(exiting);

        Press(Keys.Escape);
        Press(Buttons.A);
        Step(2);
        Assert.True(exiting);
    }

    [Fact]
    public void PauseKeepsGoingOrGivesUpToTheMainMenu()
    {
        GameplayScreen wheel = Wheel();
        Press(Keys.Escape);
        Assert.IsType<PauseMenuScreen>(Top);
        Press(Keys.Enter);
        StepUntil(IsActive<GameplayScreen>);
        Assert.False(wheel.screenEntry);

        // The last state shows pad 0 connected and the current default state shows it gone. The
        // gameplay screen reads that change as an unplugged pad and pauses.
        InputState unplugged = new InputState();
        unplugged.GamePadWasConnected[0] = true;
        wheel.HandleInput(unplugged);
        Assert.IsType<PauseMenuScreen>(Top);
        // The second pause entry asks for confirmation, and Enter accepts it and goes back to the
        // main menu.
        Press(Keys.Down);
        Press(Keys.Enter);
        Assert.IsType<MessageBoxScreen>(Top);
        Press(Keys.Enter);
        StepUntil(IsActive<MainMenuScreen>);
    }
}
