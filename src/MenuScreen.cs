/*
 * Keeps an ordered list of entries and the index of the selected one. Subclasses fill the list
 * through MenuEntries in their constructors and may override OnCancel. Each frame HandleInput
 * moves the index and routes select to that entry's OnSelectEntry, which raises its Selected
 * event, or routes cancel to OnCancel. Draw lays the entries out in one column over a box sized to
 * their count.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// A titled list of entries. Up and down move the selection (wrapping), select raises the
    /// entry's Selected event and cancel leaves the menu.
    /// </summary>
    public abstract class MenuScreen : GameScreen
    {
        #region Fields

        List<MenuEntry> menuEntries = new List<MenuEntry>();
        /// <summary>
        /// An index into menuEntries that the up and down steps in HandleInput keep within 0 to
        /// Count - 1 while the list has entries.
        /// </summary>
        int selectedEntry = 0;
        string menuTitle;

        #endregion

        #region Properties

        protected IList<MenuEntry> MenuEntries
        {
            get { return menuEntries; }
        }

        #endregion

        #region Initialization

        public MenuScreen(string menuTitle)
        {
            this.menuTitle = menuTitle;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        #endregion

        #region Handle Input

        public override void HandleInput(InputState input)
        {
            if (input.IsMenuUp(ControllingPlayer))
            {
                selectedEntry--;

                // With three entries, up from 0 gives -1, which wraps to 2.
                if (selectedEntry < 0)
                    selectedEntry = menuEntries.Count - 1;
            }

            if (input.IsMenuDown(ControllingPlayer))
            {
                selectedEntry++;

                if (selectedEntry >= menuEntries.Count)
                    selectedEntry = 0;
            }

            PlayerIndex playerIndex;

            // Select is tested before cancel, so a frame that reports both only selects; the out
            // value is the player who pressed, passed on to the handler.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                menuEntries[selectedEntry].OnSelectEntry(playerIndex);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }
        }


        /// <summary>
        /// The default leaves the menu through its transition off; MainMenuScreen overrides this to
        /// ask before quitting.
        /// </summary>
        protected virtual void OnCancel(PlayerIndex playerIndex)
        {
            ExitScreen();
        }


        /// <summary>
        /// For hooking a menu entry's Selected event to the cancel action.
        /// </summary>
        protected void OnCancel(object sender, PlayerIndexEventArgs e)
        {
            OnCancel(e.PlayerIndex);
        }

        #endregion

        #region Draw

        /// <summary>
        /// Draws the title and the entries over ScreenManager.textBackground, the selected entry
        /// marked, all faded with the transition.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            float fade = TransitionAlpha / 255f;

            Vector2 position = new Vector2(100, 150);
            // The height follows the entry count, e.g. three entries with a line spacing of 30
            // give 3 * 30 + 30 = 120 pixels, starting 15 above the first entry at y 150.
            Rectangle backBox = new Rectangle(70, 135, 480, menuEntries.Count * font.LineSpacing + 30);

            spriteBatch.Begin();

            spriteBatch.Draw(ScreenManager.textBackground, backBox, Color.White * fade);

            for (int i = 0; i < menuEntries.Count; i++)
            {
                bool isSelected = i == selectedEntry;
                string text = (isSelected ? "> " : "  ") + menuEntries[i].Text;
                Color color = isSelected ? new Color(200, 30, 30) : new Color(3, 9, 51);

                spriteBatch.DrawString(font, text, position, color * fade);
                position.Y += font.LineSpacing;
            }

            Vector2 titlePosition = new Vector2(100, 80);
            // The title is drawn at 1.5 times the font's size, above the entries.
            spriteBatch.DrawString(font, menuTitle, titlePosition, Color.White * fade, 0,
                                   Vector2.Zero, 1.5f, SpriteEffects.None, 0);

            spriteBatch.End();
        }

        #endregion
    }
}
