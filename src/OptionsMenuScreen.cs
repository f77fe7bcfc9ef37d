/*
 * Builds an options menu of four entries (About, Credits, a music toggle and Back) and answers
 * each selection by writing public static flags that other screens read. About or Credits sets its
 * own flag, clears the other and resets BackgroundScreen.fade2 to 0. The music entry pauses or
 * resumes MainMenuScreen.musicCue2 and relabels itself, and Back clears both flags and leaves the
 * screen. The state is static, so it outlives any one instance of the screen.
 */
namespace Max_Fun_Times
{
    internal class OptionsMenuScreen : MenuScreen
    {
        /// <summary>
        /// Static and starting true, so a new instance of the screen labels the toggle from the
        /// last choice rather than resetting it.
        /// </summary>
        public static bool musicSelect = true;
        public static bool aboutSelected = false;
        public static bool creditsSelected = false;
        public static bool optionsMenuVisible = false;
        public static bool transition1 = true;

		        private MenuEntry aboutMenuEntry;
        private MenuEntry creditsMenuEntry;
        private MenuEntry musicMenuEntry;

        public OptionsMenuScreen()
            : base("")
        {
            aboutMenuEntry = new MenuEntry(string.Empty);
            creditsMenuEntry = new MenuEntry(string.Empty);
            musicMenuEntry = new MenuEntry(string.Empty);

            // Must run after the three entries are created above, because it writes their Text.
            SetMenuEntryText();

            MenuEntry backMenuEntry = new MenuEntry("Back");

            aboutMenuEntry.Selected += aboutMenuEntrySelected;
            creditsMenuEntry.Selected += creditsMenuEntrySelected;
            musicMenuEntry.Selected += musicMenuEntrySelected;
            backMenuEntry.Selected += backMenuEntrySelected;

            MenuEntries.Add(aboutMenuEntry);
            MenuEntries.Add(creditsMenuEntry);
            MenuEntries.Add(musicMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        private void SetMenuEntryText()
        {
            aboutMenuEntry.Text = "About the Game";
            creditsMenuEntry.Text = "Credits";
            // With musicSelect true the label reads "Music: On"; after one toggle it reads "Music:
            // Off".
            musicMenuEntry.Text = "Music: " + (musicSelect ? "On" : "Off");
        }

        public static bool AboutStatus
        {
            get { return aboutSelected; }
            set { aboutSelected = value; }
        }

        public static bool CreditsStatus
        {
            get { return creditsSelected; }
            set { creditsSelected = value; }
        }

        private void aboutMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The About and Credits flags are kept mutually exclusive: each handler sets its own
            // flag and clears the other.
            aboutSelected = true;
            creditsSelected = false;
            transition1 = true;
            BackgroundScreen.fade2 = 0;
        }

        private void musicMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            musicSelect = !musicSelect;
            // The flag is flipped first, so exactly one of these two branches runs: true resumes
            // the cue and false pauses it.
            if (musicSelect) MainMenuScreen.musicCue2.Resume();
            if (!musicSelect) MainMenuScreen.musicCue2.Pause();
            SetMenuEntryText();
        }
        private void creditsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            creditsSelected = true;
            aboutSelected = false;
            transition1 = true;
            BackgroundScreen.fade2 = 0;
        }

        private void backMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            creditsSelected = false;
            aboutSelected = false;
            optionsMenuVisible = false;
            transition1 = true;
            BackgroundScreen.fade2 = 0;
            ExitScreen();
            TransitionPosition = 1f;
        }
    }


}
