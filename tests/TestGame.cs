using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Max_Fun_Times;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The one game that every test shares, since OpenAL starts only once in a process. It is built
/// as Program.Main builds it, stepped a frame at a time, and driven through the top screen's
/// HandleInput with input states that the tests set.
/// </summary>
static class TestGame
{
    public static readonly MaxFunTimesGame RunningGame = new MaxFunTimesGame();
    public static readonly ScreenManager Manager = RunningGame.Components.OfType<ScreenManager>().Single();

    /// <summary>
    /// The top screen of each frame from the start until the main menu was active, and whether
    /// the menu music was playing then.
    /// </summary>
    public static readonly List<Type> StartScreens = new List<Type>();
    public static readonly bool StartMusicPlaying;

    static TestGame()
    {
        StepUntil(() =>
        {
            if (StartScreens.LastOrDefault() != Top.GetType())
                StartScreens.Add(Top.GetType());
            return IsActive<MainMenuScreen>();
        });
        StartMusicPlaying = MainMenuScreen.musicCue2.IsPlaying;
    }

    public static GameScreen Top
    {
        get { return Manager.GetScreens().Last(); }
    }

    public static bool IsActive<T>()
    {
        return Top is T && Top.ScreenState == ScreenState.Active;
    }

    public static void Step(int frames)
    {
        for (int i = 0; i < frames; i++)
            RunningGame.RunOneFrame();
    }

    public static void StepUntil(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++)
            RunningGame.RunOneFrame();

        Assert.True(done());
    }

    public static InputState Keyboard(params Keys[] keys)
    {
        InputState input = new InputState();
        input.CurrentKeyboardStates[0] = new KeyboardState(keys);
        return input;
    }

    public static void Press(params Keys[] keys)
    {
        Top.HandleInput(Keyboard(keys));
    }

    public static void Press(Buttons button)
    {
        InputState input = new InputState();
        input.CurrentGamePadStates[0] = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, button);
        Top.HandleInput(input);
    }

    /// <summary>
    /// Back to the main menu the way the pause menu goes there.
    /// </summary>
    public static void MainMenu()
    {
        LoadingScreen.Load(Manager, false, null, new BackgroundScreen(), new MainMenuScreen());
        StepUntil(IsActive<MainMenuScreen>);
    }

    /// <summary>
    /// Chooses Play on a new main menu and waits for the wheel, with no tile left from an earlier
    /// landing, as after giving up through the pause menu.
    /// </summary>
    public static GameplayScreen Wheel()
    {
        GameplayScreen.funtimesHit = false;
        MainMenu();
        Press(Keys.Enter);
        StepUntil(() => IsActive<GameplayScreen>() && LandedTile() == 0);
        return (GameplayScreen)Top;
    }

    /// <summary>
    /// Reads a private field or calls a private method, for what the game keeps to itself.
    /// </summary>
    public static T Get<T>(object owner, string name, params object[] args)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;

        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, flags);
            if (field != null)
                return (T)field.GetValue(owner);

            MethodInfo method = type.GetMethod(name, flags);
            if (method != null)
                return (T)method.Invoke(owner, args);
        }

        throw new MissingMemberException(name);
    }

    public static List<string> Entries(GameScreen menu)
    {
        return Get<List<MenuEntry>>(menu, "menuEntries").Select(e => e.Text).ToList();
    }

    /// <summary>
    /// The number of the tile whose flag is set, or 0.
    /// </summary>
    public static int LandedTile()
    {
        bool[] flags = { GameplayScreen.tile1hit, GameplayScreen.tile2hit, GameplayScreen.tile3hit,
                         GameplayScreen.tile4hit, GameplayScreen.tile5hit, GameplayScreen.tile6hit,
                         GameplayScreen.tile7hit, GameplayScreen.tile8hit, GameplayScreen.tile9hit,
                         GameplayScreen.tile10hit, GameplayScreen.tile11hit, GameplayScreen.tile12hit };
        return Array.IndexOf(flags, true) + 1;
    }
}
