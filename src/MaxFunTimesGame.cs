/*
 * Root game object. The constructor sets a 1280x720 back buffer and registers gamer services, the
 * screen manager (starting on the logo screen), an explosion particle system and a hidden Tiles
 * component. Each Update copies the tile-hit flags from GameplayScreen's statics and runs the
 * first true one in a fixed order. That branch picks one visual-style flag, plays the landing cue
 * once, emits particles at (275, 100) while Confetti.i stays within a cap, and shows the Tiles
 * component. While GameplayScreen.funtimesHit is false, TransitionTile fades a shared alpha down
 * and, at zero, hides the tiles and clears every tile flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;

namespace Max_Fun_Times
{
    public class MaxFunTimesGame : Microsoft.Xna.Framework.Game
    {

        #region temp variables for testing stuff out.

        //used to test out the fade calculation system.
        static int transAlpha = 255;  

        #endregion /region temp variables for testing stuff out.

        /// <summary>
        /// Set to true by MessageBoxScreen when its prompt is cancelled; this class never reads it.
        /// </summary>
        public static bool saveCompleted = false;

        /// <summary>
        /// Shared generator behind RandomBetween.
        /// </summary>
        public static Random random1 = new Random();

        public static Random Random1;

        GraphicsDeviceManager graphics;
        ScreenManager screenManager;

        #region visual context variables

                   
        /// <summary>
        /// Visual-style flags. Each tile branch in Update sets exactly one of them true and the
        /// rest false. When no tile flag is set, they keep whatever the last branch left.
        /// </summary>
        public static bool smiles = false;
        public static bool sparkles = false;
        public static bool smallSmiles = false;
        public static bool frownSparkles = false;

        //long duration time between explosions until we hit a tile
        const float TimeBetweenExplosions = 2.0f ;

        //the path of explosions
        public  Vector2 where;

        /// <summary>
        /// Guards the "landontile" cue so it plays once, not on every Update while a tile stays
        /// hit. This class only ever sets it to false.
        /// </summary>
        public static bool landTile=true;//used to play the sound the first time we hit a tile, so we don't loop the sound each exposllion

        /// <summary>
        /// Particle system created with a count argument of 1. It is drawn above the screen manager
        /// through its DrawOrder in Update.
        /// </summary>
        public ExplosionParticleSystem explosion;

        //binding for the modualar spinner
        public bool confettiBool;
        /// <summary>
        /// Per-tile copies refreshed at the start of every Update: almost 1, moderate 2, adequate
        /// 3, brotherly 4, semi 5, min 6, prettyfun 7, powerful 8, bonkers 9, subprime 10,
        /// egregious 11. Tile 12 is confettiBool, and transBool copies funtimesHit.
        /// </summary>
        bool almostBool;
        bool moderateBool;
        bool adequateBool;
        public static bool brotherlyBool;
        bool semiBool;
        bool minBool;
        bool prettyfunBool;
        bool powerfulBool;
        bool bonkersBool;
        bool subprimeBool;
        bool egregiousBool;
        bool transBool;
        /// <summary>
        /// Copy of GameplayScreen.FastOff, taken in TransitionTile.
        /// </summary>
        bool fastOffStatus;

        /// <summary>
        /// Shown by whichever tile branch runs, and hidden again when the fade in TransitionTile
        /// reaches zero.
        /// </summary>
        public Tiles showMax;

        /// <summary>
        /// Cap on Confetti.i, below which particles are still added: 10 for tiles 1 to 11 and
        /// 1000000 for tile 12.
        /// </summary>
        int freeParts;

#endregion



        /// <summary>
        /// The logo screen is added before the graphics device exists. AddScreen then skips
        /// LoadContent, and ScreenManager.LoadContent loads it later along with any other queued
        /// screens.
        /// </summary>
        public MaxFunTimesGame()
        {

            Content.RootDirectory = "Content";
            graphics = new GraphicsDeviceManager(this);

            // Preferred size only; the device manager applies it when it creates the graphics
            // device.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;            


              // Create the screen manager component.
              screenManager = new ScreenManager(this);

              Components.Add(new GamerServicesComponent(this));
              Components.Add(screenManager);

              //Activate the firt screen
              screenManager.AddScreen(new LogoLoadScreen(), null);

              explosion = new ExplosionParticleSystem(this, 1);

              confettiBool = false;

              Components.Add(explosion);

              showMax = new Tiles(this);

              Components.Add(showMax);

               // Starts hidden; only a tile branch in Update makes it visible.
               showMax.Visible = false;


        }

        

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            //we have to do this here to allow this to draw above any menu screen or menu up to a certain point.
            //If we do this below, a plane draws over this.
            //you can use this same strategy to literally draw any other compnenet in the game.
            screenManager.DrawOrder = 1; 
            // Components with a higher DrawOrder draw later. The particles therefore sit above
            // every screen, and the Tiles component sits above both.
            explosion.DrawOrder = 2;
            showMax.DrawOrder = 3;

            // Flags are re-read every frame, so clearing them in GameplayScreen or in
            // TransitionTile ends the matching branch on the next Update.
            confettiBool = GameplayScreen.Tile12Status;
            almostBool  = GameplayScreen.Tile1Status ;
            moderateBool  = GameplayScreen.Tile2Status  ;
            adequateBool  = GameplayScreen.Tile3Status  ;
            brotherlyBool  = GameplayScreen.Tile4Status ;
            semiBool  = GameplayScreen.Tile5Status ;
            minBool  = GameplayScreen.Tile6Status  ;
            prettyfunBool  = GameplayScreen.Tile7Status  ;
            powerfulBool = GameplayScreen.Tile8Status  ;
            bonkersBool  = GameplayScreen.Tile9Status ;
            subprimeBool  = GameplayScreen.Tile10Status  ;
            egregiousBool  = GameplayScreen.Tile11Status  ;
            transBool = GameplayScreen.funtimesHit;
           

            //powerfulBool tile 8
            if ( powerfulBool == true)
            {
                // Branches are tested in this order: tiles 8, 7, 6, 5, 4, 3, 2, 11, 10, 9, 1, then
                // 12. Only the first true flag runs, so tile 12 runs only when every other tile
                // flag is false.
                freeParts = 10;

                smiles = true;
                sparkles = false;
                smallSmiles= false;


                frownSparkles = false;

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                // Counts Update calls spent in a tile branch. If Confetti.i is 0 on entry, the
                // first ten calls add particles and later calls add none; this class never lowers
                // it.
                Confetti.i++;

                // Plays the cue on the first frame of a hit, then clears the guard so later frames
                // of the same hit stay silent.
                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 // Set on every frame the branch runs, so the Tiles component stays visible until
                 // TransitionTile hides it.
                 showMax.Visible = true;

            }


            //prettyfunBool

             else if (prettyfunBool == true)
            {
                // Same steps as tile 8, except smallSmiles is chosen instead of smiles.
                freeParts = 10;

                smiles = false;
                sparkles = false;
                smallSmiles = true;

                frownSparkles = false;

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }

             //minBool
            else if (minBool == true)
            {
                // Tile 6 is the only branch that selects frownSparkles. The cue check runs before
                // the position is set here, which changes nothing in the result.
                freeParts = 10;

                smiles = false;
                sparkles = false;

                smallSmiles = false;

                frownSparkles = true;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }


            //semiBool
            else if (semiBool == true)
            {
                // Tiles 5, 4, 3, 2, 11, 10, 9 and 1 all take the same path as tile 7: smallSmiles,
                // the one-time cue, a 10-call particle cap and the Tiles component shown.
                freeParts = 10;

                smiles = false;
                sparkles = false;

                smallSmiles = true;

                frownSparkles = false;

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }


           


            //brotherly
            else if (brotherlyBool == true)
            {
                freeParts = 10;

                smiles = false;
                sparkles = false;

                smallSmiles = true;

                frownSparkles = false;

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }

      

            //adequateBool tile 3
           else if (adequateBool == true)
            {
                freeParts = 10;

                sparkles = false;
                smiles = false;
                smallSmiles = true;

                frownSparkles = false;
                where.X = 275;
                where.Y = 100;

               explosion.Visible = true;

                Confetti.i++;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }

            //moderateBool

            else if (moderateBool == true)
            {
                freeParts = 10;

                smiles = false;
                sparkles = false;
                smallSmiles = true;

                frownSparkles = false;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }


            // egregiousBool

            else if (egregiousBool == true)
            {
                freeParts = 10;

                smiles =  false;
                sparkles = false;
                smallSmiles= true;

                frownSparkles = false;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }

            //subprimeBool

            else if (subprimeBool == true)
            {
                freeParts = 10;

                smiles = false;
                sparkles = false;
                smallSmiles = true;

                frownSparkles = false;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }

            //bonkersBool

          

            else if (bonkersBool == true)
            {
                freeParts = 10;

                smiles = false;
                sparkles = false;
                smallSmiles= true;

                frownSparkles = false;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }


            //almostBool

            else if (almostBool == true)
            {
                freeParts = 10;

                smiles = false;
                sparkles = false;
                smallSmiles= true;

                frownSparkles = false;

                if (landTile == true)
                {
                    ScreenManager.soundBank.PlayCue("landontile");
                    landTile = false;
                }

                where.X = 275;
                where.Y = 100;

                explosion.Visible = true;

                Confetti.i++;

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }


             //confetti, tile 12

            else if (confettiBool == true)
            {
                // The large cap keeps tile 12 adding particles on every call while its flag holds;
                // at 60 updates per second, 1000000 calls is about 4.6 hours.
                freeParts = 1000000;

                smiles = false;
                // Tile 12 is the only branch that selects sparkles. It also plays no cue and
                // leaves landTile untouched.
                sparkles = true;
                smallSmiles= false;

                frownSparkles = false;

                where.X = 275;
                where.Y = 100;

               

                explosion.Visible = true;

                Confetti.i++;

                 if (Confetti.i <= freeParts)
                {
                    explosion.AddParticles(where); //show free stuff

                }

                 showMax.Visible = true;

            }

            // Runs on every Update while funtimesHit is false, even when no tile is showing. Each
            // time the alpha reaches zero, all tile flags are cleared.
            if (transBool == false)
            {
                TransitionTile(); //start the transition counter.

            }

        // Component updates run after the flags are set, so the screen manager, particles and
        // Tiles component see this frame's choices.
        base.Update(gameTime);
       }

        //allow another way to modify transalpha outside the class.
        public static int TransAlpha
        {
            set
            {
                transAlpha = value;
            }

            get
            {
                return transAlpha;
            }
        }

        //will start the time to transition to show off our prizes.
        public void TransitionTile()
        {
            // When FastOff is set, the fade is cut short: alpha is forced to 0, and the reset
            // below runs in this same call.
            fastOffStatus = GameplayScreen.FastOff;

            //don't stick around on hitting tiles. snap fingers off when pressing start during the transition.
            if (fastOffStatus == true)
            {
                transAlpha = 0;
            }

            //do the transition..
             if (transAlpha > 0)
            {
               
                // Steps of 10 from 255 give 25, then 15, then 5, and the 26th call reaches -5.
                // That is about 0.43 seconds at 60 updates per second.
                transAlpha-=10;
                
                
            }

           //shut it off and go back to load up the wheel.
             if (transAlpha <= 0)
            {
                // Hides the prize display and refills the alpha so the next fade starts from full.
                showMax.Visible = false;
                transAlpha = 255;
                
                // Clears every tile flag so the next Update finds no true branch. funtimesHit is
                // not touched here.
                GameplayScreen.Tile12Status = false;
                GameplayScreen.Tile11Status  = false;
                GameplayScreen.Tile10Status  = false;
                GameplayScreen.Tile9Status  = false;
                GameplayScreen.Tile8Status  = false;
                GameplayScreen.Tile7Status  = false;
                GameplayScreen.Tile6Status  = false;
                GameplayScreen.Tile5Status  = false;
                GameplayScreen.Tile4Status  = false;
                GameplayScreen.Tile3Status  = false;
                GameplayScreen.Tile2Status  = false;
                GameplayScreen.Tile1Status  = false;
            }
        }



        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // Clears to black before the components draw, so every screen and overlay is painted
            // over a fresh buffer.
            graphics.GraphicsDevice.Clear(Color.Black);

            // The real drawing happens inside the screen manager component.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Scales NextDouble, which lies in [0, 1), into [min, max). For example, min 2, max 6 and
        /// NextDouble 0.25 give 2 + 0.25 × 4 = 3. If min is greater than max, the result falls in
        /// (max, min] instead.
        /// </summary>
        public static float RandomBetween(float min, float max)
        {
            return min + (float)random1.NextDouble() * (max - min);
        }       

    }
}
