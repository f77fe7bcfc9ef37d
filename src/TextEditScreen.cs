/*
 * Shows a popup menu where the player rewrites the text rule of each of twelve tiles and saves
 * them as XML to a storage device. LoadContent points gameDataEdit at the GameData from
 * GameplayScreen.GameDataStatus. Each rule entry opens the on-screen keyboard prefilled with that
 * tile's text, and the matching GetText callback writes the accepted text back. Save and Play
 * opens a device selector, whose callback closes the popup and routes on the request tag to
 * SaveGame. In trial mode the menu offers only buying and Back. Pending flags keep a second prompt
 * or selector from starting while one is outstanding.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Max_Fun_Times;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace Max_Fun_Times
{
    /// <summary>
    /// The text edit screen is brought up as a popup over the top of
    /// another screen, and lets the user edit the rule for each tile.
    /// </summary>
    internal class TextEditScreen : MenuScreen
    {
        #region Fields
        /// <summary>
        /// Passed as the async state to every keyboard prompt; the GetText callbacks do not read it
        /// back.
        /// </summary>
        object stateObj = null;
        /// <summary>
        /// Raised when a rule prompt starts and lowered only when its GetText callback runs; the
        /// rule handlers refuse to open a prompt while it is set.
        /// </summary>
        public bool textoperationPending = false;
        /// <summary>
        /// Raised when a storage device selector starts and lowered after a save or a load that
        /// found its file; saveMenuEntrySelected also lowers it whenever
        /// MaxFunTimesGame.saveCompleted is false.
        /// </summary>
        public bool accessPending = false; 
        public bool savePending = false;
        /// <summary>
        /// Raised by LoadContent and lowered only by LoadGame once a save file was read.
        /// </summary>
        public bool loadPending = false;
        public bool loadCompleted = true;
        /// <summary>
        /// Static, so one value is shared by every instance; only the trial-mode branch of the
        /// constructor sets it.
        /// </summary>
        public static bool saveMe = false;
        /// <summary>
        /// Working set of the twelve rules; after LoadContent it refers to the same object as
        /// GameplayScreen.GameDataStatus, so every rule edit changes that object directly until
        /// LoadGame swaps in a new one.
        /// </summary>
        GameData gameDataEdit;

        /// <summary>
        /// The twelve rule entries are fields because the constructor builds them and wires each to
        /// its own handler; in trial mode they stay null.
        /// </summary>
        MenuEntry almostmaxMenuEntry;
        MenuEntry moderateMenuEntry;
        MenuEntry adequateMenuEntry;
        MenuEntry brotherlyMenuEntry;
        MenuEntry semiMenuEntry;
        MenuEntry minimumMenuEntry;
        MenuEntry prettyfunMenuEntry;
        MenuEntry powerfulMenuEntry;
        MenuEntry bonkersMenuEntry;
        MenuEntry subprimeMenuEntry;
        MenuEntry egregiousMenuEntry;
        MenuEntry maximumMenuEntry;

        /// <summary>
        /// Filled by Buy with the gamer signed in on the controlling player's slot.
        /// </summary>
        SignedInGamer gamePlayer;
        /// <summary>
        /// Created lazily in LoadContent, so a later LoadContent call reuses the same manager.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// Its character set decides which typed characters the GetText callbacks accept.
        /// </summary>
        SpriteFont gameFont;

        #endregion

        #region Initialization

        /// <summary>
        /// Must run before any rule entry is chosen, because the handlers read gameDataEdit and the
        /// callbacks read gameFont.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            gameFont = content.Load<SpriteFont>("menufont");

            // Marks a load as outstanding; only LoadGame lowers it again.
            loadPending = true;
            gameDataEdit = new GameData();
            // The fresh GameData is replaced at once; GameData is a class, so this copies a
            // reference and edits made here land in the object GameplayScreen.GameDataStatus
            // holds.
            gameDataEdit = GameplayScreen.GameDataStatus;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public TextEditScreen()
            : base("Edit the Rules")
        {
            // Create our menu entries.
            IsPopup = true;

            // Full version: twelve rule entries, then Save and Play, then Back. The Nth rule entry
            // edits tileNCondition; for example the fourth, Brotherly, goes through GetText4 into
            // tile4Condition.
            if (!Guide.IsTrialMode)
            {
                almostmaxMenuEntry = new MenuEntry("Almost Max Fun Times");
                moderateMenuEntry = new MenuEntry("Moderate Fun Times");
                adequateMenuEntry = new MenuEntry("Adequate Fun Times");
                brotherlyMenuEntry = new MenuEntry("Brotherly Fun Times");
                semiMenuEntry = new MenuEntry("Semi-Average Fun Times");
                minimumMenuEntry = new MenuEntry("Minimum Fun Times");
                prettyfunMenuEntry = new MenuEntry("Pretty Fun Fun Times");
                powerfulMenuEntry = new MenuEntry("Powerful Fun Times");
                bonkersMenuEntry = new MenuEntry("Bonkers Fun Times");
                subprimeMenuEntry = new MenuEntry("Sub-Prime Fun Times");
                egregiousMenuEntry = new MenuEntry("Egregious Fun Times");
                maximumMenuEntry = new MenuEntry("Max Fun Times");

                // Kept as locals because nothing else in the class needs them after they are
                // wired.
                MenuEntry saveMenuEntry = new MenuEntry("Save and Play");
                MenuEntry backMenuEntry = new MenuEntry("Back");

                // Add entries to the menu.
                MenuEntries.Add(almostmaxMenuEntry);
                // The order of these Add calls is the order the entries appear on screen.
                MenuEntries.Add(moderateMenuEntry);
                MenuEntries.Add(adequateMenuEntry);
                MenuEntries.Add(brotherlyMenuEntry);
                MenuEntries.Add(semiMenuEntry);
                MenuEntries.Add(minimumMenuEntry);
                MenuEntries.Add(prettyfunMenuEntry);
                MenuEntries.Add(powerfulMenuEntry);
                MenuEntries.Add(bonkersMenuEntry);
                MenuEntries.Add(subprimeMenuEntry);
                MenuEntries.Add(egregiousMenuEntry);
                MenuEntries.Add(maximumMenuEntry);

                MenuEntries.Add(saveMenuEntry);
                MenuEntries.Add(backMenuEntry);

                // Hook up menu event handlers.
                almostmaxMenuEntry.Selected += almostmaxMenuEntrySelected;
                // Each rule entry gets its own handler, since every handler names a different tile
                // field and callback.
                moderateMenuEntry.Selected += moderateMenuEntrySelected;
                adequateMenuEntry.Selected += adequateMenuEntrySelected;
                brotherlyMenuEntry.Selected += brotherlyMenuEntrySelected;
                semiMenuEntry.Selected += semiMenuEntrySelected;
                minimumMenuEntry.Selected += minimumMenuEntrySelected;
                prettyfunMenuEntry.Selected += prettyfunMenuEntrySelected;
                powerfulMenuEntry.Selected += powerfulMenuEntrySelected;
                subprimeMenuEntry.Selected += subprimeMenuEntrySelected;
                egregiousMenuEntry.Selected += egregiousMenuEntrySelected;
                maximumMenuEntry.Selected += maximumMenuEntrySelected;
                bonkersMenuEntry.Selected += bonkersMenuEntrySelected;
                saveMenuEntry.Selected += saveMenuEntrySelected;
                // Back closes the popup through OnCancel without saving; edits already made stay
                // in the shared gameDataEdit object.
                backMenuEntry.Selected += OnCancel;
            }
            else
            {
                if (Guide.IsTrialMode)
                {
                    // Trial version: the rule entries are never built, and only a purchase entry
                    // and Back are offered.
                    saveMe = true;
                    MenuEntry buyMenuEntry = new MenuEntry("First Buy This Game");
                    MenuEntries.Add(buyMenuEntry);
                    buyMenuEntry.Selected += Buy;
                    MenuEntry backMenuEntry = new MenuEntry("Back");
                    MenuEntries.Add(backMenuEntry);
                    backMenuEntry.Selected += OnCancel;
                }
            }
        }
        #endregion

        #region Buy Buttons
        /// <summary>
        /// Looks up the gamer for the controlling player, opens sign-in when none is found, opens
        /// the marketplace when the Guide is closed and the gamer is on Live, and otherwise
        /// explains that Live is required. ControllingPlayer must have a value, since .Value is
        /// read.
        /// </summary>
        void Buy(object sender, PlayerIndexEventArgs e)
        {
            gamePlayer = Gamer.SignedInGamers[ControllingPlayer.Value];
            if (gamePlayer == null)
            {
                // Opens a single sign-in pane that is not limited to online profiles.
                Guide.ShowSignIn(1, false);
            }
            // The Guide must be closed before the marketplace can be opened over it.
            if (!Guide.IsVisible && gamePlayer.IsSignedInToLive)
            {
                Guide.ShowMarketplace(ControllingPlayer.Value);
            }
            if (!Guide.IsVisible && !gamePlayer.IsSignedInToLive)
            {
                // Accepting this box runs ConfirmQuitMessageBoxAccepted, which returns to the main
                // menu.
                MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen("You Must be Signed in to Live to Buy");
                confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;
                ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
            }
        }

        void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Replaces the current screens with a background screen and the main menu, passing no
            // controlling player.
            LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
        }
        #endregion
        #region Menu Entry Handlers

        /// <summary>
        /// Event handlers for when a rule menu entry is selected.
        /// </summary>

        void almostmaxMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Allows only one keyboard prompt at a time: the flag is raised before the
            // asynchronous prompt starts and lowered only in GetText1, so presses in between do
            // nothing.
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Almost Max Fun Times here.";
                // Prefills the keyboard with the current rule; tile1Condition must not be null
                // here, as calling ToString on null throws NullReferenceException.
                String nameDefault = gameDataEdit.tile1Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                // Returns before the player finishes typing; gameDataEdit changes only later, in
                // GetText1.
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText1, stateObj);

            }
        }
        /// <summary>
        /// Second menu entry, edited through GetText2 into tile2Condition.
        /// </summary>
        void moderateMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                // Unlike the other rule prompts, this one passes an empty title.
                String nameTitle = "";
                String nameDescription = "Edit the rule for Moderate Fun Times here.";
                String nameDefault = gameDataEdit.tile2Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText2, stateObj);

            }
        }
        /// <summary>
        /// Third menu entry, edited through GetText3 into tile3Condition.
        /// </summary>
        void adequateMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Adequate Fun Times here.";
                String nameDefault = gameDataEdit.tile3Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText3, stateObj);

            }
        }
        /// <summary>
        /// Semi-Average is the fifth menu entry, so it reads tile5Condition and completes in
        /// GetText5.
        /// </summary>
        void semiMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Semi-Average Fun Times here.";
                String nameDefault = gameDataEdit.tile5Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText5, stateObj);

            }
        }
        /// <summary>
        /// Brotherly is the fourth menu entry, so it reads tile4Condition and completes in
        /// GetText4.
        /// </summary>
        void brotherlyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Brotherly Fun Times here.";
                String nameDefault = gameDataEdit.tile4Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText4, stateObj);

            }
        }
        /// <summary>
        /// Seventh menu entry: tile7Condition through GetText7.
        /// </summary>
        void prettyfunMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Pretty Fun Fun Times here.";
                String nameDefault = gameDataEdit.tile7Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText7, stateObj);

            }
        }
        /// <summary>
        /// Sixth menu entry: tile6Condition through GetText6.
        /// </summary>
        void minimumMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Minimum Fun Times here.";
                String nameDefault = gameDataEdit.tile6Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText6, stateObj);

            }
        }
        /// <summary>
        /// Eighth menu entry: tile8Condition through GetText8.
        /// </summary>
        void powerfulMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Powerful Fun Times here.";
                String nameDefault = gameDataEdit.tile8Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText8, stateObj);

            }
        }
        /// <summary>
        /// Ninth menu entry: tile9Condition through GetText9.
        /// </summary>
        void bonkersMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Bonkers Fun Times here.";
                String nameDefault = gameDataEdit.tile9Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText9, stateObj);

            }
        }
        /// <summary>
        /// Tenth menu entry: tile10Condition through GetText10.
        /// </summary>
        void subprimeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Sub-Prime Fun Times here.";
                String nameDefault = gameDataEdit.tile10Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText10, stateObj);

            }
        }
        /// <summary>
        /// Eleventh menu entry: tile11Condition through GetText11.
        /// </summary>
        void egregiousMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Egregious Fun Times here.";
                String nameDefault = gameDataEdit.tile11Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText11, stateObj);

            }
        }
        /// <summary>
        /// Twelfth menu entry: tile12Condition through GetText12.
        /// </summary>
        void maximumMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!Guide.IsVisible && !textoperationPending)
            {
                textoperationPending = true;
                String nameTitle = "Don't Forget to Save When You're Done";
                String nameDescription = "Edit the rule for Max Fun Times here.";
                String nameDefault = gameDataEdit.tile12Condition.ToString();
                stateObj = "GetText for Input PlayerOne";
                Guide.BeginShowKeyboardInput(ControllingPlayer.Value, nameTitle, nameDescription, nameDefault, GetText12, stateObj);

            }
        }
        /// <summary>
        /// Starts the asynchronous storage device selector tagged "saveRequest"; FindStorageDevice
        /// finishes the job.
        /// </summary>
        void saveMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Until a save has completed, a raised accessPending is cleared here, so it cannot
            // block a new selector.
            if (MaxFunTimesGame.saveCompleted == false)
                accessPending = false;
            // While the Guide is showing or a selector is still outstanding, the press is ignored.
            if (Guide.IsVisible || accessPending)
            {
                // Do Nothing
            }
            else
            {
                accessPending = true;
                // This literal tag comes back as AsyncState, and FindStorageDevice compares
                // against it.
                Guide.BeginShowStorageDeviceSelector(FindStorageDevice, "saveRequest");
            }
        }
        #endregion
        /// <summary>
        /// Completion callback for the device selector; it picks the storage device and dispatches
        /// to saving or loading by the request tag.
        /// </summary>
        void FindStorageDevice(IAsyncResult result)
        {
            // The popup closes before the device is examined, so it closes whether or not a device
            // is chosen.
            ExitScreen();
            StorageDevice storageDevice = Guide.EndShowStorageDeviceSelector(result);
            // When no device comes back, nothing is saved or loaded.
            if (storageDevice != null)
            {
                // AsyncState is typed object, so == compares references. It matches because the
                // same literal passed to BeginShowStorageDeviceSelector is returned; a tag with
                // equal text built at run time would not match. A "loadRequest" tag routes to
                // LoadGame instead.
                if (result.AsyncState == "saveRequest")
                    SaveGame(storageDevice);
                else if (result.AsyncState == "loadRequest")
                    LoadGame(storageDevice);
            }
        }
        /// <summary>
        /// Reads maxsave001.sav from the "BookCodeWin" container, if it exists, into gameDataEdit.
        /// </summary>
        void LoadGame(StorageDevice storageDevice)
        {
            // Open a storage container.
            using StorageContainer container = storageDevice.OpenContainer("BookCodeWin");
            // Get the path of the save game.
            string filename = Path.Combine(container.Path, "maxsave001.sav");
            // Open the file.
            if (File.Exists(filename))
            {
                using FileStream stream = File.Open(filename, FileMode.Open);
                // Read the XML data from the stream and convert it to the object.
                XmlSerializer serializer = new XmlSerializer(typeof(GameData));
                // Assigns a new object, so from here gameDataEdit no longer shares the instance
                // held by GameplayScreen.GameDataStatus.
                gameDataEdit = (GameData)serializer.Deserialize(stream);
                // Close the file.
                stream.Close();
                // Flags are reset only when the file existed; with no save file, gameDataEdit and
                // every flag keep their values.
                accessPending = false;
                loadPending = false;
                loadCompleted = true;
            }
            // Dispose the container, to commit changes.
            container.Dispose();
        }
        /// <summary>
        /// Writes gameDataEdit as XML to the same container and file name that LoadGame reads, so
        /// LoadGame can read back what this writes.
        /// </summary>
        void SaveGame(StorageDevice storageDevice)
        {
            // Open a storage container.
            using StorageContainer container = storageDevice.OpenContainer("BookCodeWin");
            // Get the path of the save game.
            string filename = Path.Combine(container.Path, "maxsave001.sav");
            // Open the file, creating it if necessary.
            using FileStream stream = File.Open(filename, FileMode.Create);
            // Convert the object to XML data and put it in the stream.
            XmlSerializer serializer = new XmlSerializer(typeof(GameData));
            // FileMode.Create above empties any earlier save first, so the file holds only this
            // serialization.
            serializer.Serialize(stream, gameDataEdit);

            // Close the file.
            stream.Close();
            // Dispose the container, to commit changes.
            container.Dispose();
            // Reached only if opening and serializing did not throw; an exception skips these flag
            // updates.
            MaxFunTimesGame.saveCompleted = true;
            accessPending = false;
            savePending = false;
        }
        /// <summary>
        /// Marks the save as completed and closes the popup.
        /// </summary>
        void ConfirmMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            MaxFunTimesGame.saveCompleted = true;
            ExitScreen();

        }

        #region Handle Input
        /// <summary>
        /// Event handler for when a user has accepted text input.
        /// </summary>
        void GetText1(IAsyncResult result)
        {
            // Collects the text from the keyboard prompt; a null result leaves tile1Condition
            // unchanged.
            String text = Guide.EndShowKeyboardInput(result);

            // An empty string runs the loop zero times and is stored as an empty rule.
            if (text != null)
            {
                // foreach keeps enumerating the original input even after text is reassigned
                // inside it. For a three-character input whose third character is missing from the
                // font, the first two pass and the third swaps in the error message, so that
                // message becomes the rule.
                foreach (char badletter in text)
                {
                    // One character the font cannot draw is enough to reject the whole input.
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile1Condition = text;
            }
            // Lowered whether or not text came back, so the rule entries work again.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Moderate prompt the same way GetText1 does, storing into tile2Condition.
        /// </summary>
        void GetText2(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile2Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Adequate prompt, storing into tile3Condition.
        /// </summary>
        void GetText3(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile3Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Brotherly prompt, storing into tile4Condition.
        /// </summary>
        void GetText4(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile4Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Semi-Average prompt, storing into tile5Condition.
        /// </summary>
        void GetText5(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile5Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Minimum prompt, storing into tile6Condition.
        /// </summary>
        void GetText6(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile6Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Pretty Fun prompt, storing into tile7Condition.
        /// </summary>
        void GetText7(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile7Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Powerful prompt, storing into tile8Condition.
        /// </summary>
        void GetText8(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile8Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Bonkers prompt, storing into tile9Condition.
        /// </summary>
        void GetText9(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile9Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Sub-Prime prompt, storing into tile10Condition.
        /// </summary>
        void GetText10(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }

                // Sets the rule to whatever the user typed.
                gameDataEdit.tile10Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Egregious prompt, storing into tile11Condition.
        /// </summary>
        void GetText11(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile11Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
        /// <summary>
        /// Completes the Max prompt, storing into tile12Condition.
        /// </summary>
        void GetText12(IAsyncResult result)
        {
            String text = Guide.EndShowKeyboardInput(result);

            if (text != null)
            {
                foreach (char badletter in text)
                {
                    if (!gameFont.Characters.Contains(badletter))
                    {
                        // If a bad letter is found, replaces the entire input with an error message.
                        text = "You entered some funky characters. Try normal ones.";
                    }
                }
                // Sets the rule to whatever the user typed.
                gameDataEdit.tile12Condition = text;
            }
            // Lowered even on a null result, reopening the prompts.
            textoperationPending = false;
        }
    }        
        #endregion
    }
