#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    class MessageBoxScreen : GameScreen
    {
        #region Fields

        string message;
        
        Texture2D gradientTexture;


        #endregion

        #region Events

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        #endregion

        #region Initialization


        /// <summary>
        /// Constructor automatically includes the standard "A=ok, B=cancel"
        /// usage text prompt.
        /// </summary>
        public MessageBoxScreen(string message)
            : this(message, true)
        { }


        /// <summary>
        /// Constructor lets the caller specify whether to include the standard
        /// "A=ok, B=cancel" usage text prompt.
        /// </summary>
        public MessageBoxScreen(string message, bool includeUsageText)
        {
            if (message == "You Must be Signed in to Live to Buy")
            {
                if (includeUsageText)
                    this.message = message + "\nA Button = Quit to Main Menu.\nB Button = Continue Trial";
                else
                    this.message = message;
            }

            else if (message == "You Loaded Your Own Custom Wheel")
            {
                if (includeUsageText)
                    this.message = message + "\n Hit A or B to Continue";
                else
                    this.message = message;
            }

            else if (message == "You Saved Your Custom Wheel")
            {
                if (includeUsageText)
                    this.message = message + "\n Hit A or B to Continue";
                else
                    this.message = message;
            }

            else
            {
                if (includeUsageText)
                    this.message = message + "\nA Button = I'm Done.\nB Button = Moar Please";
                else
                    this.message = message;
            }


            // As a popup it does not set the covered flag for the screens beneath, so they keep
            // drawing under it.
            IsPopup = true; 

            // Zero transition times make the box appear and disappear at once.
            TransitionOnTime = TimeSpan.FromSeconds(0.0);
            TransitionOffTime = TimeSpan.FromSeconds(0.0);
        }

        /// <summary>
        /// Loads graphics content for this screen. This uses the shared ContentManager
        /// provided by the Game class, so the content will remain loaded forever.
        /// Whenever a subsequent MessageBoxScreen tries to load this same content,
        /// it will just get back another reference to the already loaded data.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;
            gradientTexture = content.Load<Texture2D>("generalmenubox");

        }

        #endregion

        #region Handle Input


        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // We pass in our ControllingPlayer, which may either be null (to
            // accept input from any player) or a specific index. If we pass a null
            // controlling player, the InputState helper returns to us which player
            // actually provided the input. We pass that through to our Accepted and
            // Cancelled events, so they can tell which player triggered them.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Raise the cancelled event, then exit the message box.
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));
                

                // Only cancelling sets these two flags. Accepting leaves them as they were.
                GameplayScreen.canLoadAgain = true;
                MaxFunTimesGame.saveCompleted = true; 

                ExitScreen();
            }
        }


        #endregion

        #region Draw


        /// <summary>
        /// Draws the message box.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Darken down any other screens that were drawn beneath the popup.
             SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Dims the screens below to two thirds of the transition alpha. For example, 255 gives
            // 170, so the background stays visible.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Center the message text in the viewport.
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            Vector2 textPosition = (viewportSize - textSize) / 2;

            // The box extends 32 px beyond the text on the left and right and 16 px above and
            // below. Example: text of 400x60 gives a 464x92 box.
            Rectangle backBox = new Rectangle((int)textPosition.X - 32, (int)textPosition.Y - 16, (int)textSize.X + 64, (int)textSize.Y + 32);


            // The background includes a border somewhat larger than the text itself.

            // Draw the background box.
                    
            spriteBatch.Begin();

            spriteBatch.Draw(gradientTexture, backBox, new Color(255, 255, 255, (int)TransitionAlpha));

            Color backColor = new Color(3, 9, 51, (int)TransitionAlpha);

            // Draw the message box text.
            spriteBatch.DrawString(font, message, textPosition, backColor);

            spriteBatch.End();
        }

      

        #endregion
    }
}
