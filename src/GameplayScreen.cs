/*
 * Runs the spinning-wheel screen. It loads the wheel, arrow, sparkle and thirteen tile textures
 * along with default instruction text, then turns a press-and-release of A or Space into a charged
 * spin whose speed decays on each input call until the arrow stops. The arrow's final direction is
 * sorted into one of twelve 30° sectors, which sets a static hit flag that Draw uses to show that
 * tile and its word-wrapped instruction. Static fields and properties share the tile flags,
 * fastOff and the GameData with other code. GameData can be replaced from an XML save file picked
 * through the storage device selector, while screenEntry and canLoadAgain hold back input until
 * overlay screens or a load confirmation are closed.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Max_Fun_Times
{
    class GameplayScreen : GameScreen
    {

        ContentManager content;
        SpriteFont gameFont;
        public Texture2D tile0;
        public Vector2 tileposition;
        public Texture2D tile1;
        public Texture2D tile2;
        public Texture2D tile3;
        public Texture2D tile4;
        public Texture2D tile5;
        public Texture2D tile6;
        public Texture2D tile7;
        public Texture2D tile8;
        public Texture2D tile9;
        public Texture2D tile10;
        public Texture2D tile11;
        public Texture2D tile12;
        /// <summary>
        /// fastOff is cleared whenever a spin lands on a tile, and set when the text edit screen
        /// opens or a load is requested.
        /// </summary>
        public static bool fastOff = false;
        /// <summary>
        /// Each tileNhit flag is only ever set to true in this class, and nothing here sets it back
        /// to false; Draw shows the lowest-numbered flag that is true.
        /// </summary>
        public static bool tile1hit = false;
        public static bool tile2hit = false;
        public static bool tile3hit = false;
        public static bool tile4hit = false;
        public static bool tile5hit = false;
        public static bool tile6hit = false;
        public static bool tile7hit = false;
        public static bool tile8hit = false;
        public static bool tile9hit = false;
        public static bool tile10hit = false;
        public static bool tile11hit = false;
        public static bool tile12hit = false;
        Vector2 playerPosition = new Vector2(100, 100);
        Vector2 enemyPosition = new Vector2(100, 100);

        /// <summary>
        /// beginCounting stays true from the press that starts charging until the wheel stops, so
        /// presses made during a spin cannot restart the charge.
        /// </summary>
        public bool beginCounting = false;
        /// <summary>
        /// counter is the charge added to the launch speed. It grows by 0.01 per input call while
        /// charging and is capped at 0.5.
        /// </summary>
        public float counter = 0f;
        public bool spin = false;
        /// <summary>
        /// spinnerRotation is the arrow angle in radians and keeps accumulating without wrapping;
        /// the landing test reads only the cosine and sine cached in the two fields below.
        /// </summary>
        public float spinnerRotation;
        public float spinnerCosine;
        public float spinnerSine;
        /// <summary>
        /// rotationSpeed is the number of radians added per input call, and rotationDrag is
        /// subtracted from it on every call; both are zero while the wheel rests.
        /// </summary>
        public float rotationSpeed;
        public float rotationDrag;
        /// <summary>
        /// funtimesHit is set when a spin lands on a tile and cleared when a spin is released, on
        /// pause, on opening text edit and on a load request.
        /// </summary>
        public static bool funtimesHit;
        /// <summary>
        /// canLoadAgain turns false when a load is requested and turns true again only when the
        /// load message box is accepted.
        /// </summary>
        public static bool canLoadAgain = true;
        Vector2 spinnerPosition;
        Vector2 spinnerOrigin;
        public Texture2D spinner;
        GamePadState previousGamePadState;
        KeyboardState previousKeyboardState;
        public Texture2D wheelbackground;
        public Rectangle wheelbackgroundposition;
        public Texture2D wheelbackgroundupsell;
        Random random = new Random();
        private Animation abutton;
        public Texture2D sparkles;
        public float sparkleRotation;
        public Vector2 sparkleOrigin;
        Rectangle textBox;
        Color textColor;
        public bool operationPending = false;
        public bool loadCompleted = false;
        /// <summary>
        /// screenEntry is set whenever this screen pushes another screen, and it blocks starting a
        /// spin until the screen count drops below two.
        /// </summary>
        public bool screenEntry = false;
        public float elapsed;
        /// <summary>
        /// trigA, trigB and trigC are the sines of 15°, 45° and 75°, the boundaries used to sort
        /// the arrow direction into twelve 30° sectors.
        /// </summary>
        public float trigA = 0.2588f;
        public float trigB = 0.7071f;
        public float trigC = 0.9659f;
        public static GameData gameData;

        //Background Music
        Cue cue;
        public static Cue musicCue;

        /// <summary>
        /// Both cues come from ScreenManager.soundBank, so the sound bank must already exist when
        /// this screen is built; the static musicCue is replaced by every new instance.
        /// </summary>
        public GameplayScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(.5);
            cue = ScreenManager.soundBank.GetCue("wheelspin");
            musicCue = ScreenManager.soundBank.GetCue("maxfunbeats");
        }


        #region load and unload
        public override void LoadContent()
        {
            // The text box is fixed in pixels, while the positions set below scale with the
            // viewport.
            textBox = new Rectangle(125, 374, 415, 200);
            //Make graphcis content active
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            //Load our graphics into pre-created variables
            gameFont = content.Load<SpriteFont>("menufont");

            if (OptionsMenuScreen.musicSelect)
            {
                musicCue.Play();
            }
            spinner = content.Load<Texture2D>("Arrow");


            //Get the viewport dimensions and point to center it
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            //Set up background
            wheelbackground = content.Load<Texture2D>("wheelscreen");
            wheelbackgroundupsell = content.Load<Texture2D>("WheelScreen_upsell");
            wheelbackgroundposition = new Rectangle(0, 0, viewport.Width, viewport.Height);
            
           //Setup the spinner
            abutton = new Animation(content.Load<Texture2D>("abutton"));
            // At 1280x720 this is about 1213.4 plus a quarter of the sprite width across, and
            // 373.4 down.
            abutton.position = new Vector2((viewport.Width * 0.948f ) + abutton.sprite.Width /4, (viewport.Height* 0.52f ) - 1);
            //Point the spinner's x origin in the middle of the sprite
            spinnerOrigin = new Vector2(spinner.Width / 2, spinner.Height / 2);
            //Calcualte the position of the spinner based on the size of the viewport
            spinnerPosition = new Vector2(viewport.Width * 0.712f, viewport.Height * 0.52f);
            // Clearing the spin state means a reloaded screen always starts with the wheel at
            // rest.
            spinnerRotation = 0.0f;
            rotationSpeed = 0.0f;
            rotationDrag = 0.0f;

            //Setup the sparkles that will spin behind the tile
            sparkles = content.Load<Texture2D>("sparkles");
            sparkleRotation = 0.0f;
            sparkleOrigin  = new Vector2(sparkles.Width / 2, sparkles.Height / 2);

            //Set up tiles
            tileposition = new Vector2(viewport.Width * 0.490f, viewport.Height * 0.131f);
            tile0 = content.Load<Texture2D>("tile0");
            tile1 = content.Load<Texture2D>("tile1");
            tile2 = content.Load<Texture2D>("tile2");
            tile3 = content.Load<Texture2D>("tile3");
            tile4 = content.Load<Texture2D>("tile4");
            tile5 = content.Load<Texture2D>("tile5");
            tile6 = content.Load<Texture2D>("tile6");
            tile7 = content.Load<Texture2D>("tile7");
            tile8 = content.Load<Texture2D>("tile8");
            tile9 = content.Load<Texture2D>("tile9");
            tile10 = content.Load<Texture2D>("tile10");
            tile11 = content.Load<Texture2D>("tile11");
            tile12 = content.Load<Texture2D>("tile12");

            // Each run of LoadContent replaces the static gameData with a new object holding the
            // default texts, so anything set earlier through GameDataStatus or a load is lost.
            gameData = new GameData();
            gameData.tile1Condition = "You just missed Max Fun Times. Spin Again.";
            gameData.tile2Condition = "Moderate Fun Times has you thinking about the past. State some nostalgia.";
            gameData.tile3Condition = "The Fun Times are Adequate. Take a drink.";
            gameData.tile4Condition = "Brotherly Fun Times: Give a drink to your bro, naturally.";
            gameData.tile5Condition = "Semi-Average Fun Times demand that you take a shot.";
            gameData.tile6Condition = "Minimum Fun Times. The worst Fun Times. Go back two spaces.";
            gameData.tile7Condition = "Pretty Fun Fun Times. Make them more fun by taking your shirt off.";
            gameData.tile8Condition = "The Powerful Fun Times have given you the power to change a rule.";
            gameData.tile9Condition = "Go crazy with Bonkers Fun Times. Take two drinks.";
            gameData.tile10Condition = "The Fun Times have gone Sub-Prime. Forfeit a drink.";
            gameData.tile11Condition = "Egregious Fun Times have occurred. Apologize for past transgressions.";
            gameData.tile12Condition = "You have achieved the maximum amount of fun times. High fives all around.";
            textColor = new Color(3, 9, 51, 255);
            // Blocks the loading thread for one second before the timing reset below.
            Thread.Sleep(1000);
            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();
        }


        public override void UnloadContent()
        {
            // Releases every asset loaded through this screen's own content manager.
            content.Unload();
        }
        #endregion
        #region Update and Draw
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Stored for HandleInput, which passes it to the button animation while the wheel
            // turns.
            elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The wheel sound pauses while the Guide is shown; HandleInput resumes it on a later
            // call where the pause branch is not taken.
            if (Guide.IsVisible)
            {
                cue.Pause();
            }
            
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }


        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // Look up inputs for the active player profile.
            int playerIndex = (int)ControllingPlayer.Value;



            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];
            GamePadState gamePadState = input.CurrentGamePadStates[playerIndex];


            // The game pauses either if the user presses the pause button, or if
            // they unplug the active gamepad. This requires us to keep track of
            // whether a gamepad was ever plugged in, because we don't want to pause
            // on PC if they are playing with a keyboard and have no gamepad at all!
            bool gamePadDisconnected = !gamePadState.IsConnected &&
                                       input.GamePadWasConnected[playerIndex];

            // Pausing stops the wheel sound, clears the landed state and pushes the pause menu;
            // screenEntry then holds back new spins until that menu is gone.
            if (input.IsPauseGame(ControllingPlayer) || gamePadDisconnected)
            {
                cue.Pause();
                funtimesHit = false;
                ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
                screenEntry = true;
            }
            else
            {
                // The audio engine is only updated on calls that do not open the pause menu.
                ScreenManager.audioEngine.Update();
                if (cue.IsPaused == true)
                {
                    cue.Resume();
                }
                // Charging starts only on a fresh press (pressed now, released on the previous
                // call), while not already charging and with no overlay screen open.
                if ((gamePadState.Buttons.A == ButtonState.Pressed && !beginCounting && previousGamePadState.Buttons.A == ButtonState.Released && screenEntry == false) || (keyboardState.IsKeyDown(Keys.Space) && !beginCounting && previousKeyboardState.IsKeyUp(Keys.Space) && screenEntry == false))
                {
                    beginCounting = true;

                    ScreenManager.soundBank.PlayCue("wheelspinpress");
                    if (OptionsMenuScreen.musicSelect)
                    {
                        if (musicCue.IsPaused)
                        {
                            musicCue.Resume();
                        }
                    }

                    // Every new press restarts the charge from zero.
                    counter = 0f;
                }
                // Charge builds only while the wheel is at rest and is counted per call, not per
                // second. For example, 20 calls after the press the counter is about 0.2.
                if (beginCounting == true && rotationSpeed == 0)
                {
                    counter += 0.01f;
                    if (counter> 0.5f)
                    {
                        counter = 0.5f;
                    }
                    // Because && binds tighter than ||, either a gamepad A release or a Space
                    // release launches the spin.
                    if (gamePadState.Buttons.A == ButtonState.Released && previousGamePadState.Buttons.A == ButtonState.Pressed || keyboardState.IsKeyUp(Keys.Space) && previousKeyboardState.IsKeyDown(Keys.Space))
                    {
                        spin = true;
                        funtimesHit = false;
                    }
                    //Uses frames of a sprite sheet to do a visual countdown
                    if (counter == 0)
                    {
                        // The frame steps up once for every 0.05 of charge. A counter lying
                        // exactly on a band edge matches no test and keeps its previous frame;
                        // frame 11 is reached through the cap at 0.5.
                        abutton.Frame = 0;
                    }
                    if (counter > 0 & counter<0.05f)
                    {
                        abutton.Frame = 1;
                    }
                    if (counter > 0.05f & counter<0.1f)
                    {
                        abutton.Frame = 2;
                    }
                    if (counter > 0.1f & counter < 0.15f)
                    {
                        abutton.Frame = 3;
                    }
                    if (counter > 0.15f & counter < 0.2f)
                    {
                        abutton.Frame = 4;
                    }
                    if (counter > 0.2f & counter < 0.25f)
                    {
                        abutton.Frame = 5;
                    }
                    if (counter > 0.25f & counter < 0.3f)
                    {
                        abutton.Frame = 6;
                    }
                    if (counter > 0.3f & counter < 0.35f)
                    {
                        abutton.Frame = 7;
                    }
                    if (counter > 0.35f & counter < 0.4f)
                    {
                        abutton.Frame = 8;
                    }
                    if (counter > 0.4f & counter < 0.45f)
                    {
                        abutton.Frame = 9;
                    }
                    if (counter > 0.45f & counter < 0.5f)
                    {
                        abutton.Frame = 10;
                    }
                    if (counter == 0.5f)
                    {
                        abutton.Frame = 11;
                    }

                }
                if (spin == true && rotationSpeed == 0)
                {
                    // The launch speed is a random part of up to 0.8 plus the charge, with a floor
                    // of 0.2. For example, a random value of 0.5 and a charge of 0.3 give 0.4 +
                    // 0.3 = 0.7 radians per call.
                    rotationSpeed = .8f * (float)random.NextDouble() + counter;
                    if (rotationSpeed <0.2f)
                    {
                        rotationSpeed = 0.2f;
                    }
                    spin = false;
                    // With drag at 0.005 per call, a 0.7 launch speed runs for about 140 calls and
                    // turns roughly 0.7² / (2 × 0.005) = 49 radians in total.
                    rotationDrag = 0.005f;
                    // A new cue is fetched for each spin because an XACT cue that has been played
                    // cannot be played again.
                    cue = ScreenManager.soundBank.GetCue("wheelspin");
                    cue.Play();
                }
                // While the wheel turns, the charge stays at zero and the A-button sprite animates
                // on elapsed time.
                if (rotationSpeed > 0)
                {
                    counter = 0;
                    abutton.UpdateFrame(elapsed);
                }
                sparkleRotation -= 0.0005f;
                // This runs on every call; at rest both values are zero, so nothing changes.
                rotationSpeed -= rotationDrag;
                // The spin ends on the first call where the speed drops below zero. All motion and
                // charge state is reset here, so the next press can start a new spin.
                if (rotationSpeed < 0)
                {
                    // These statics on other classes are set when the wheel lands; their effect
                    // lies outside this class.
                    MaxFunTimesGame.landTile = true;
                    MaxFunTimesGame.TransAlpha = 255;
                    Confetti.i = 0;
                    cue.Stop(AudioStopOptions.AsAuthored);
                    rotationSpeed = 0;
                    rotationDrag = 0;
                    beginCounting = false;
                    // The cosine and sine tested here come from the end of the previous call, so
                    // they match the angle Draw last showed. Tile 3 covers -15° to 15°, and the
                    // tile number rises every 30° clockwise on screen: tile 4 covers 15° to 45°,
                    // and so on up to tile 12 at 255° to 285°, then tiles 1 and 2. All bounds are
                    // strict, so an arrow exactly on a boundary sets no flag.
                    if (spinnerCosine < trigC && spinnerCosine > trigB && spinnerSine > trigA && spinnerSine < trigB)
                    {
                        fastOff = false;
                        tile4hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine < trigB && spinnerCosine > trigA && spinnerSine > trigB && spinnerSine < trigC)
                    {
                        fastOff = false;
                        tile5hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine < trigA && spinnerCosine > -trigA && spinnerSine > trigC)
                    {
                        fastOff = false;
                        tile6hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine < -trigA && spinnerCosine > -trigB && spinnerSine < trigC && spinnerSine > trigB)
                    {
                        fastOff = false;
                        tile7hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine < -trigB && spinnerCosine > -trigC && spinnerSine < trigB && spinnerSine > trigA)
                    {
                        fastOff = false;
                        tile8hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine < -trigC && spinnerSine > -trigA && spinnerSine < trigA)
                    {
                        fastOff = false;
                        tile9hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine > -trigC && spinnerCosine < -trigB && spinnerSine < -trigA && spinnerSine > -trigB)
                    {
                        fastOff = false;
                        tile10hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine > -trigB && spinnerCosine < -trigA && spinnerSine < -trigB && spinnerSine > -trigC)
                    {
                        fastOff = false;
                        tile11hit = true;
                        funtimesHit = true;
                    }
                    // Tile 12 also pauses the background music when music is enabled and plays the
                    // fanfare cue.
                    if (spinnerCosine > -trigA && spinnerCosine < trigA && spinnerSine < -trigC)
                    {
                        fastOff = false;
                        tile12hit = true;
                        funtimesHit = true;
                        if (OptionsMenuScreen.musicSelect)
                        {
                            musicCue.Pause();
                        }
                        ScreenManager.soundBank.PlayCue("fanfair");
                    }
                    if (spinnerCosine > trigA && spinnerCosine < trigB && spinnerSine > -trigC && spinnerSine < -trigB)
                    {
                        fastOff = false;
                        tile1hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine > trigB && spinnerCosine < trigC && spinnerSine > -trigB && spinnerSine < -trigA)
                    {
                        fastOff = false;
                        tile2hit = true;
                        funtimesHit = true;
                    }
                    if (spinnerCosine > trigC && spinnerSine > -trigA && spinnerSine < trigA)
                    {
                        tile3hit = true;
                        funtimesHit = true;
                        fastOff = false;
                    }

                }
                // With the speed reset to zero on a landing call, the angle stays where it
                // stopped.
                spinnerRotation += rotationSpeed;
                spinnerCosine = (float)Math.Cos(spinnerRotation);
                spinnerSine = (float)Math.Sin(spinnerRotation);
            }
          
          // The X button sits outside the pause branch, so it is checked on every call; it opens
          // the text edit screen and sets screenEntry and fastOff.
          if ((gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released))
            {
                cue.Pause();
                funtimesHit = false;
                ScreenManager.AddScreen(new TextEditScreen(), ControllingPlayer);
                screenEntry = true;
                fastOff = true;
            }
            // While loadCompleted is not true, operationPending is cleared on every call, so it is
            // canLoadAgain that stops a second load request before the first is confirmed.
            if (loadCompleted != true)
            {
                operationPending = false;
            }


            if (!Guide.IsVisible && operationPending == false)
            {
                //Load a game file
                if ((gamePadState.Buttons.Y == ButtonState.Pressed && previousGamePadState.Buttons.Y == ButtonState.Released && rotationSpeed == 0 && !operationPending && canLoadAgain && Guide.IsTrialMode == false))
                {
                    funtimesHit = false;
                    fastOff = true;
                   
                    operationPending = true;
                    canLoadAgain = false;
                    // The selector opens asynchronously and reports back through
                    // FindStorageDevice, with "loadRequest" as its state object.
                    Guide.BeginShowStorageDeviceSelector(FindStorageDevice, "loadRequest");
                }
            }


          

            // Previous states are saved only after every edge test above, so each test compares
            // against the prior call.
            previousGamePadState = gamePadState;
            previousKeyboardState = keyboardState;


            //Getting back from Load screen requires us to be on a the wheel screen with 1 screen active
            if (screenEntry == true)
            {
                // The flag clears once the screen manager holds fewer than two screens.
                if (ScreenManager.GetScreens().Length < 2)
                {
                    screenEntry = false;
                }
              
            }

        }


        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // BackToFront sorting draws higher layer depths first: the background at 1, sparkles
            // at 0.6, the tile at 0.4 and the arrow at 0.1 on top.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.NonPremultiplied);

            //Trial players see the upsell version of the wheel
            Texture2D background = Guide.IsTrialMode ? wheelbackgroundupsell : wheelbackground;
            // Trial mode swaps in the upsell background texture; everything else is drawn the same
            // way.
            spriteBatch.Draw(background, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);

            //Show the tile the spinner landed on together with its instructions
            if (tile1hit)
                DrawTile(spriteBatch, tile1, gameData.tile1Condition);
            else if (tile2hit)
                DrawTile(spriteBatch, tile2, gameData.tile2Condition);
            else if (tile3hit)
                DrawTile(spriteBatch, tile3, gameData.tile3Condition);
            else if (tile4hit)
                DrawTile(spriteBatch, tile4, gameData.tile4Condition);
            else if (tile5hit)
                DrawTile(spriteBatch, tile5, gameData.tile5Condition);
            else if (tile6hit)
                DrawTile(spriteBatch, tile6, gameData.tile6Condition);
            else if (tile7hit)
                DrawTile(spriteBatch, tile7, gameData.tile7Condition);
            else if (tile8hit)
                DrawTile(spriteBatch, tile8, gameData.tile8Condition);
            else if (tile9hit)
                DrawTile(spriteBatch, tile9, gameData.tile9Condition);
            else if (tile10hit)
                DrawTile(spriteBatch, tile10, gameData.tile10Condition);
            else if (tile11hit)
                DrawTile(spriteBatch, tile11, gameData.tile11Condition);
            else if (tile12hit)
                DrawTile(spriteBatch, tile12, gameData.tile12Condition);
            else
                spriteBatch.Draw(tile0, tileposition, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.4f);

            //Sparkles spin behind the spinner
            spriteBatch.Draw(sparkles, spinnerPosition, null, Color.White, sparkleRotation, sparkleOrigin, 1f, SpriteEffects.None, 0.6f);
            // The arrow turns about its centre by spinnerRotation, the same angle the landing test
            // reads.
            spriteBatch.Draw(spinner, spinnerPosition, null, Color.White, spinnerRotation, spinnerOrigin, 1f, SpriteEffects.None, 0.1f);
            // The A-button sprite is drawn at the frame chosen by the charge countdown or by its
            // animation during a spin.
            abutton.DrawFrame(spriteBatch, abutton.position);

            spriteBatch.End();

            // If the game is transitioning on or off, fade it out to black.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }

        /// <summary>
        /// Draws the wrapped instruction at the top-left corner of textBox and the landed tile at
        /// the shared tile position.
        /// </summary>
        void DrawTile(SpriteBatch spriteBatch, Texture2D tile, string condition)
        {
            spriteBatch.DrawString(gameFont, parseText(condition), new Vector2(textBox.X, textBox.Y), textColor);
            spriteBatch.Draw(tile, tileposition, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 0.4f);
        }
        #region Tile status
        /// <summary>
        /// Each status property reads and writes its static field directly, with no other effect.
        /// </summary>
        public static bool Tile12Status
        {
            get { return tile12hit; }
            set { tile12hit = value; }
        }
        public static bool Tile1Status
        {
            get { return tile1hit; }
            set { tile1hit = value; }
        }
        public static bool Tile2Status
        {
            get { return tile2hit; }
            set { tile2hit = value; }
        }
        public static bool Tile3Status
        {
            get { return tile3hit; }
            set { tile3hit = value; }
        }
        public static bool Tile4Status
        {
            get { return tile4hit; }
            set { tile4hit = value; }
        }
        public static bool Tile5Status
        {
            get { return tile5hit; }
            set { tile5hit = value; }
        }
        public static bool Tile6Status
        {
            get { return tile6hit; }
            set { tile6hit = value; }
        }
        public static bool Tile7Status
        {
            get { return tile7hit; }
            set { tile7hit = value; }
        }public static bool Tile8Status
        {
            get { return tile8hit; }
            set { tile8hit = value; }
        }
        public static bool Tile10Status
        {
            get { return tile10hit; }
            set { tile10hit = value; }
        }
        public static bool Tile9Status
        {
            get { return tile9hit; }
            set { tile9hit = value; }
        }
        public static bool Tile11Status
        {
            get { return tile11hit; }
            set { tile11hit = value; }
        }
        public static bool TileHitBool
        {
            get { return funtimesHit; }
            set { funtimesHit = value; }
        }
        public static bool FastOff
        {
            get { return fastOff; }
            set { fastOff = value; }
        }
        #endregion
        /// <summary>
        /// Setting this replaces the static gameData whose texts DrawTile shows; the next
        /// LoadContent overwrites it again with the defaults.
        /// </summary>
        public static GameData GameDataStatus
        {
            get { return gameData; }
            set { gameData = value; }
        }
        /// <summary>
        /// Runs as the callback of the storage selector started in HandleInput.
        /// </summary>
        void FindStorageDevice(IAsyncResult result)
        {
            // Get the selected storage device and close the drawer.
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);

            // Start the loading process, if required.
            if (device != null)
            {
                // If no device is chosen, nothing is loaded and canLoadAgain stays false.
                if (result.AsyncState == "loadRequest")
                    LoadGame(device);
               
            }
        }

        /// <summary>
        /// Reads maxsave001.sav from the container with XmlSerializer and replaces the static
        /// gameData with the result. If the file does not exist, gameData is left as it was, but
        /// the confirmation box is shown either way.
        /// </summary>
        private void LoadGame(StorageDevice storageDevice)
        {
            // Open a storage container.
            using StorageContainer container = storageDevice.OpenContainer("BookCodeWin");

            // Get the path of the save game.
            string full_filename = Path.Combine(container.Path, "maxsave001.sav");
            // Open the file.
            if (File.Exists(full_filename))
            {
                using FileStream fileStream = File.Open(full_filename, FileMode.Open);

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(GameData));

                gameData = (GameData)xmlSerializer.Deserialize(fileStream);

                fileStream.Close();
            }
                // Accepting this box is the only path in this class that sets canLoadAgain back to
                // true; screenEntry blocks spins while the box is open.
                MessageBoxScreen loadMessageBoxScreen = new MessageBoxScreen("You Loaded Your Own Custom Wheel");
                loadMessageBoxScreen.Accepted += ConfirmMessageBoxAccepted;
                ScreenManager.AddScreen(loadMessageBoxScreen, ControllingPlayer);
                screenEntry = true;
                container.Dispose();
                operationPending = false;
        }

        void ConfirmMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            canLoadAgain = true;
        }
       
        /// <summary>
        /// Greedy word wrap: words are added to the current line until the next one would overflow
        /// the box width, then the line is pushed into finalText with a newline. Lines keep a
        /// trailing space. An empty string yields a single space.
        /// </summary>
        String parseText(String text)
        {

            //Draws wrapped text for the instructions inside textBox.
            String currentText = "";
            String finalText = "";
            string[] splitText = text.Split(' ');
            
            foreach (string word in splitText)
            {

                if (gameFont.MeasureString(currentText + word).Length() > textBox.Width)
                {
                    // This if checks if we are writing too many lines

                    finalText += currentText + '\n';

                    // When the wrapped lines grow taller than the 200-pixel box, the remaining
                    // words are dropped and the notice is appended instead.
                    if (gameFont.MeasureString(finalText).Y > textBox.Height)
                    {
                        return finalText + "...Try a shorter description";
                    }

                    currentText = "";

                }

                // This if checks if a single word is as big as the rectangle (not count for " " spaces)
                if (gameFont.MeasureString(word).Length() > textBox.Width)
                {
                    // A single word wider than the box replaces the whole current line, including
                    // any words already on it, with this notice.
                    currentText = "Your word is way too long";
                }
                else
                {
                    currentText += word + ' ';
                }
            }

            // The unfinished last line is appended without a trailing newline.
            return finalText + currentText;

        }
#endregion

    }
}
