/*
 * Checks the rule editor opened with X on the wheel and the Y load of a saved wheel, in trial mode
 * and outside it through Guide.SimulateTrialMode. Each test instance points HOME at a new
 * temporary directory so that the save file lands there. Dispose puts back trial mode, HOME and
 * the directory. Type supplies editor input by swapping the console reader and then waiting for
 * the editor's pending text operation to clear.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Max_Fun_Times;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static TestGame;

public class RuleEditTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own directory and its own
    /// saved HOME value.
    /// </summary>
    string home = Directory.CreateTempSubdirectory().FullName;
    string savedHome = Environment.GetEnvironmentVariable("HOME");

    public RuleEditTests()
    {
        Environment.SetEnvironmentVariable("HOME", home);
    }

    public void Dispose()
    {
        // Tests that turn trial mode off leave it on again for whatever runs next.
        Guide.SimulateTrialMode = true;
        Environment.SetEnvironmentVariable("HOME", savedHome);
        Directory.Delete(home, true);
    }

    string SaveFile
    {
        // The location under the temporary HOME that the save test reads and the load test writes.
        get { return Path.Combine(home, "SavedGames", "MaxFunTimes", "BookCodeWin", "maxsave001.sav"); }
    }

    static void Type(TextEditScreen editor, string line)
    {
        // The reader has to be in place before Enter starts the edit. SpinUntil waits up to five
        // seconds for the pending flag to clear, and the assert fails the test if it never does.
        Console.SetIn(new StringReader(line + "\n"));
        Press(Keys.Enter);
        Assert.True(SpinWait.SpinUntil(() => !editor.textoperationPending, 5000));
    }

    [Fact]
    public void TrialOffersOnlyBuyingWhichNeedsLive()
    {
        Wheel();
        Press(Buttons.X);
        TextEditScreen editor = Assert.IsType<TextEditScreen>(Top);
        Assert.Equal(new[] { "First Buy This Game", "Back" }, Entries(editor));

        // Without a Live sign-in, choosing Buy only shows this message. B returns to the same
        // editor, and accepting a second box returns to the main menu.
        Press(Keys.Enter);
        MessageBoxScreen box = Assert.IsType<MessageBoxScreen>(Top);
        Assert.StartsWith("You Must be Signed in to Live to Buy", Get<string>(box, "message"));
        Press(Buttons.B);
        Assert.Same(editor, Top);

        Press(Keys.Enter);
        Press(Buttons.A);
        StepUntil(IsActive<MainMenuScreen>);
    }

    [Fact]
    public void PaidPlayersEditEachRuleThroughTheKeyboardAndSave()
    {
        Guide.SimulateTrialMode = false;
        Wheel();
        Press(Buttons.X);
        TextEditScreen editor = Assert.IsType<TextEditScreen>(Top);
        // Entries 0 to 2 edit tiles 1 to 3, and index 12 is reached by twelve Down presses in all
        // and saves the file.
        Assert.Equal(14, Entries(editor).Count);

        Type(editor, "Hop on one foot.");
        Assert.Equal("Hop on one foot.", GameplayScreen.GameDataStatus.tile1Condition);
        Press(Keys.Down);
        // Text with a non-ASCII character is replaced by this notice instead of being stored.
        Type(editor, "Caf\u00e9 time");
        Assert.Equal("You entered some funky characters. Try normal ones.", GameplayScreen.GameDataStatus.tile2Condition);
        Press(Keys.Down);
        // An empty line does not blank the rule, and tile 3 keeps the text asserted here.
        Type(editor, "");
        Assert.Equal("The Fun Times are Adequate. Take a drink.", GameplayScreen.GameDataStatus.tile3Condition);

        for (int i = 0; i < 10; i++)
            Press(Keys.Down);
        Press(Keys.Enter);
        Assert.Contains("Hop on one foot.", File.ReadAllText(SaveFile));
        StepUntil(IsActive<GameplayScreen>);
    }

    [Fact]
    public void PadYLoadsTheSavedWheelOnlyOutsideTheTrial()
    {
        // Writes the save with XmlSerializer, in the form the game reads back when Y is pressed.
        GameData saved = new GameData { tile1Condition = "Loaded rule" };
        Directory.CreateDirectory(Path.GetDirectoryName(SaveFile));
        using (FileStream stream = File.Create(SaveFile))
            new XmlSerializer(typeof(GameData)).Serialize(stream, saved);

        Wheel();
        // In trial mode Y leaves the wheel and its rules as they were.
        Press(Buttons.Y);
        Assert.IsType<GameplayScreen>(Top);
        Assert.NotEqual("Loaded rule", GameplayScreen.GameDataStatus.tile1Condition);

        Guide.SimulateTrialMode = false;
        Step(1);
        Press(Buttons.Y);
        Assert.Equal("Loaded rule", GameplayScreen.GameDataStatus.tile1Condition);
        MessageBoxScreen box = Assert.IsType<MessageBoxScreen>(Top);
        Assert.StartsWith("You Loaded Your Own Custom Wheel", Get<string>(box, "message"));
        Press(Buttons.A);
        // Accepting the box sets canLoadAgain, so a later Y can load again.
        Assert.True(GameplayScreen.canLoadAgain);
    }
}
