using Microsoft.Xna.Framework;

namespace Max_Fun_Times
{
    /// <summary>
    /// The pause menu comes up over the top of the game,
    /// giving the player options to resume or quit.
    /// </summary>
    class PauseMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public PauseMenuScreen()
            : base("Paused")
        {
            // Create our menu entries.
            IsPopup = true;

            // As a popup it leaves the game screen beneath drawn and not marked as covered.
            MenuEntry keepGoingMenuEntry = new MenuEntry("Keep Going!");
            MenuEntry quitGameMenuEntry = new MenuEntry("Enough, I Give up.");

            // Hook up menu event handlers
            
            keepGoingMenuEntry.Selected += OnCancel;
            // "Keep Going!" reuses the menu's cancel handler, so it acts like backing out of the
            // menu. Quitting goes through a confirmation box first.
            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(keepGoingMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);
           
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Event handler for when the Quit Game menu entry is selected.
        /// </summary>
        void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        { 

            const string message = "Are you sure you've had enough?";

            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(message);

            // Only Accepted is hooked. Cancelling just closes the box and returns to this pause
            // menu.
            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            // Passing the pause menu's controlling player means the same player must answer.
            ScreenManager.AddScreen(confirmQuitMessageBox, base.ControllingPlayer);
        }

        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to quit" message box. This uses the loading screen to
        /// transition from the game back to the main menu screen.
        /// </summary>
        void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {

            // The music cue is only touched when the music option is on.
            if (OptionsMenuScreen.musicSelect)
            {
                GameplayScreen.musicCue.Pause();
            }
            
            
            // Goes back to the menus through the loading screen with a background and the main
            // menu.
            LoadingScreen.Load(ScreenManager, false, null,
                               new BackgroundScreen(),
                               new MainMenuScreen());
            
        }


        #endregion

        #region Draw

        /// <summary>
        /// Tells the pause menu to draw itself.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Darken down any other screens that were drawn beneath the popup.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Draw the menu.
            base.Draw(gameTime);
        }


        #endregion
    }
}
