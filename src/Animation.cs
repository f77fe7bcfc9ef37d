/*
 * Plays a frame-strip sprite. The texture is cut into framecount equal-width columns. UpdateFrame
 * moves the current Frame by adding up elapsed seconds against a per-frame duration. DrawFrame
 * copies one column to the screen, using the tint, rotation and origin held in the fields. Pause,
 * Play, Reset and Stop only change the Paused flag, the Frame index and the time that UpdateFrame
 * has added up.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Max_Fun_Times
{
    class Animation
    {

        /// <summary>
        /// Number of equal-width columns in the texture. DrawFrame divides the width by it, so it
        /// must not be zero.
        /// </summary>
        public int framecount = 12; //frame count
        
        public int Frame = 0;
        
        public int framesPerSec = 6;// Frames per second
        
       
        public Texture2D sprite;
        
        public Vector2 position;
        
        public float rotation;
        public Vector2 center;

       float TimePerFrame;
      
       float TotalElapsed;
      
       bool Paused;

        public Color logoOp;
        
       
        
        public Animation(Texture2D loadedTexture)
        {
            

            rotation = 0f;
            position = Vector2.Zero;
            sprite = loadedTexture;
            center = new Vector2(sprite.Width / 2, sprite.Height / 2);
            
            logoOp = new Color(255, 255, 255, 255);
        }
  
        public void UpdateFrame(float elapsed)
        {
            
            // Recomputed on every call, so a new framesPerSec takes effect at once; 6 gives about
            // 0.167 seconds per frame. A value of 0 makes this infinite, and the frame never
            // steps.
            TimePerFrame = 1.0f / framesPerSec;

            if (Paused) return;
            TotalElapsed += elapsed;
          
            // At most one frame step happens per call and the remainder stays in TotalElapsed, so
            // a long gap between calls is worked off over later calls.
            if (TotalElapsed > TimePerFrame)
            {
                // Frame counts down and is held at 0, so it only moves once a caller has set it
                // above 0.
                Frame--;
                TotalElapsed -= TimePerFrame;
                // Keep the Frame from going below 0
                
                
                if (Frame < 0)
                {
                    Frame = 0;
                }

            }
        }

            // Draws the texture, based on the current frame.
        public void DrawFrame(SpriteBatch batch, Vector2 position)
        {
            DrawFrame(batch, Frame, position); 
        }    

        // Draws the texture, based on a given frame.
        public void DrawFrame(SpriteBatch batch, int frame, Vector2 screenpos)
        {
            // Integer division: a 1200-pixel-wide texture with 12 frames gives 100-pixel columns,
            // and frame 3 reads x 300 to 399.
            int framewidth = sprite.Width / framecount;
         
            Rectangle src = new Rectangle(framewidth * frame, 0, framewidth, sprite.Height);
            
          batch.Draw(sprite, screenpos, src, logoOp, rotation, 
              center, 1.0f, SpriteEffects.None, 0f);
            
        }
        // Determines if the animation is paused.       
        public bool IsPaused
        {
            get
            {
                return Paused;
            }
        }
        public void Reset()
        {
            Frame = 0;
            TotalElapsed = 0;
        }


        public void Stop()
        {
            Pause();
            Reset();
        }

       public void Play()
            {
               Paused = false;
           }

        public void Pause()
        {
                Paused = true;
        }

      
    }
}
