#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// The main menu: play, options and exit, with the menu music while it is switched on.
    /// </summary>
    class MainMenuScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// The menu music. OptionsMenuScreen pauses and resumes it.
        /// </summary>
        public static Cue musicCue2;

        #endregion

        #region Initialization

        public MainMenuScreen()
            : base("Main Menu")
        {
            MenuEntry playMenuEntry = new MenuEntry("Play");
            MenuEntry optionsMenuEntry = new MenuEntry("Options");
            MenuEntry exitMenuEntry = new MenuEntry("Exit");

            playMenuEntry.Selected += PlayMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            exitMenuEntry.Selected += OnCancel;

            MenuEntries.Add(playMenuEntry);
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(exitMenuEntry);
        }


        public override void LoadContent()
        {
            musicCue2 = ScreenManager.soundBank.GetCue("menumusic");

            if (OptionsMenuScreen.musicSelect)
                musicCue2.Play();
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// The wheel gets the player who chose play, and its own music replaces the menu's.
        /// </summary>
        void PlayMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            musicCue2.Stop(AudioStopOptions.Immediate);

            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new GameplayScreen());
        }


        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen(), e.PlayerIndex);
            OptionsMenuScreen.optionsMenuVisible = true;
        }


        /// <summary>
        /// Exit, Escape and pad B all ask before quitting.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen("Are you sure you want to quit?");

            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
        }


        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.Game.Exit();
        }

        #endregion
    }
}
