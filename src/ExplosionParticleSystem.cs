#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// The burst of particles that rises where the arrow lands. It keeps a fixed pool of
    /// particles, enough for the given number of bursts at once. The texture of a burst follows
    /// the flags that MaxFunTimesGame sets just before it adds the burst.
    /// </summary>
    public class ExplosionParticleSystem : DrawableGameComponent
    {
        #region Fields

        const int MinNumParticles = 20;
        const int MaxNumParticles = 25;

        /// <summary>
        /// The whole pool; a particle is in use while it is alive.
        /// </summary>
        public Confetti[] particles;
        Queue<Confetti> freeParticles;

        SpriteBatch spriteBatch;
        Texture2D smilesTexture;
        Texture2D sparklesTexture;
        Texture2D smallSmilesTexture;
        Texture2D frownSparklesTexture;
        Texture2D texture;

        #endregion

        #region Initialization

        public ExplosionParticleSystem(Game game, int howManyEffects)
            : base(game)
        {
            particles = new Confetti[howManyEffects * MaxNumParticles];
            freeParticles = new Queue<Confetti>(particles.Length);

            for (int i = 0; i < particles.Length; i++)
            {
                particles[i] = new Confetti();
                freeParticles.Enqueue(particles[i]);
            }
        }


        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            smilesTexture = Game.Content.Load<Texture2D>("smileParticle");
            sparklesTexture = Game.Content.Load<Texture2D>("sparkleParticle");
            smallSmilesTexture = Game.Content.Load<Texture2D>("smallSmileParticle");
            frownSparklesTexture = Game.Content.Load<Texture2D>("frownSparkleParticle");
            texture = smallSmilesTexture;

            base.LoadContent();
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Starts a burst at where, upwards, with random speed, direction, lifetime, rotation and
        /// scale. A full pool adds fewer particles.
        /// </summary>
        public void AddParticles(Vector2 where)
        {
            if (MaxFunTimesGame.smiles)
                texture = smilesTexture;
            else if (MaxFunTimesGame.sparkles)
                texture = sparklesTexture;
            else if (MaxFunTimesGame.frownSparkles)
                texture = frownSparklesTexture;
            else if (MaxFunTimesGame.smallSmiles)
                texture = smallSmilesTexture;

            int numParticles = MaxFunTimesGame.random1.Next(MinNumParticles, MaxNumParticles + 1);

            for (int i = 0; i < numParticles && freeParticles.Count > 0; i++)
            {
                float direction = MaxFunTimesGame.RandomBetween(MathHelper.Pi, MathHelper.TwoPi);
                float speed = MaxFunTimesGame.RandomBetween(60, 240);
                Vector2 velocity = new Vector2((float)Math.Cos(direction), (float)Math.Sin(direction)) * speed;

                freeParticles.Dequeue().Initialize(where, velocity,
                    MaxFunTimesGame.RandomBetween(0.5f, 1.5f),
                    MaxFunTimesGame.RandomBetween(0, MathHelper.TwoPi),
                    MaxFunTimesGame.RandomBetween(0.5f, 1.0f));
            }
        }


        public override void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            foreach (Confetti particle in particles)
            {
                if (!particle.Alive)
                    continue;

                particle.Update(elapsed);

                if (!particle.Alive)
                    freeParticles.Enqueue(particle);
            }

            base.Update(gameTime);
        }


        /// <summary>
        /// Each live particle fades out over its life.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            Vector2 origin = new Vector2(texture.Width / 2, texture.Height / 2);

            spriteBatch.Begin();

            foreach (Confetti particle in particles)
            {
                if (!particle.Alive)
                    continue;

                float alpha = 1 - particle.Age / particle.Lifetime;

                spriteBatch.Draw(texture, particle.Position, null, Color.White * alpha,
                    particle.Rotation, origin, particle.Scale, SpriteEffects.None, 0);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        #endregion
    }
}
