#region Using Statements
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// Splash screen shown for a fixed number of updates, then handed off to the loading screen.
    /// </summary>
    class LogoLoadScreen : GameScreen
    {

        #region Fields

        //int used for how many seconds to display the menulogoscreen.
        int counter = 0;

        /// <summary>
        /// Uses its own ContentManager so Unload frees the logo without touching content shared
        /// through Game.Content.
        /// </summary>
        ContentManager content;

        Texture2D logoTexture;

        Vector2 logoCenter;
        Vector2 viewportCenter;

        #endregion

        #region Initialization


        public LogoLoadScreen() 
        {        
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            // Reused if LoadContent runs again, instead of creating a second manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            logoTexture = content.Load<Texture2D>("logo");

            logoCenter = new Vector2(logoTexture.Width / 2, logoTexture.Height / 2);

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            viewportCenter = new Vector2(viewport.Width / 2, viewport.Height / 2);
        }

        /// <summary>
        /// Unload graphics content used by the game.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the logo screen. Unlike most screens, this should not
        /// transition off even if it has been covered by another screen.
        /// </summary>

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Counts updates, not time. 100 updates is about 1.7 s at 60 updates a second. The
            // next update after that ends the splash.
            if (counter < 100)
            {
                counter++;
            }
            else
            {
                EndLogoDisplay();
            }

            base.Update(gameTime, otherScreenHasFocus, false);
        }

        /// <summary>
        /// ends logo display once the counter is finished
        ///
        /// then exits this screen and heads to main menu screen
        /// </summary>
        private void EndLogoDisplay()
        {
            const bool loadingIsSlow = true;
            PlayerIndex? controllingPlayer = null;

            // load our loading screen (load will load appropriate screens)
            // this is found in LoadingScreen class.
            {
                LoadingScreen.Load(ScreenManager, loadingIsSlow, controllingPlayer,
                    new BackgroundScreen(),
                    new MainMenuScreen());

                // Removed straight away instead of through ExitScreen, so there is no fade-off.
                // Removal also stops this screen being updated again, so EndLogoDisplay runs once.
                base.ScreenManager.RemoveScreen(this);
            }
        }

        #endregion

        #region Draw
        /// <summary>
        ///Draw screen
        ///Fade the logo in and out.
        ///              
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            // The fade scales the RGB values with alpha left at 255, so the logo fades to and from
            // black rather than to transparent.
            byte fade = base.TransitionAlpha;


            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            spriteBatch.Draw(logoTexture, viewportCenter - logoCenter,
                             new Color(fade, fade, fade));

            spriteBatch.End();
        }

#endregion   
       
         
       
    }
}
