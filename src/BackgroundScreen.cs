#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// Sits beneath the menus and stays drawn under them. While the options menu is open it shows
    /// the about or credits panel, fading it in through fade2.
    /// </summary>
    class BackgroundScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// The panel's alpha, 0 to 255. OptionsMenuScreen sets it back to 0 on each choice.
        /// </summary>
        public static int fade2 = 0;

        ContentManager content;
        Texture2D backgroundTexture;
        Texture2D aboutTexture;
        Texture2D creditsTexture;

        #endregion

        #region Initialization

        public BackgroundScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }


        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("menubackground");
            aboutTexture = content.Load<Texture2D>("aboutpanel");
            creditsTexture = content.Load<Texture2D>("creditspanel");
        }


        public override void UnloadContent()
        {
            content.Unload();
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Passes false for coveredByOtherScreen, so the menus above do not hide it.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // transition1 marks a fade in progress; it ends at full.
            if (OptionsMenuScreen.transition1)
            {
                fade2 += 10;

                if (fade2 >= 255)
                {
                    fade2 = 255;
                    OptionsMenuScreen.transition1 = false;
                }
            }

            base.Update(gameTime, otherScreenHasFocus, false);
        }


        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);
            byte fade = TransitionAlpha;

            spriteBatch.Begin();

            spriteBatch.Draw(backgroundTexture, fullscreen, new Color(fade, fade, fade));

            if (OptionsMenuScreen.optionsMenuVisible)
            {
                Vector2 panelPosition = new Vector2(640, 135);
                Color panelColor = Color.White * (fade2 / 255f) * (fade / 255f);

                if (OptionsMenuScreen.AboutStatus)
                    spriteBatch.Draw(aboutTexture, panelPosition, panelColor);
                else if (OptionsMenuScreen.CreditsStatus)
                    spriteBatch.Draw(creditsTexture, panelPosition, panelColor);
            }

            spriteBatch.End();
        }

        #endregion
    }
}
