/*
 * Shows callout images over the game at a fixed spot, faded by a shared alpha value. LoadContent
 * creates the sprite batch and loads twelve textures. Each Update copies the alpha from
 * MaxFunTimesGame.TransAlpha and twelve on/off statuses from GameplayScreen into private fields.
 * Draw then draws every texture whose copied status is true. Draw needs the batch from
 * LoadContent, and it shows nothing before the first Update, because the fields start out false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Max_Fun_Times
{
    public class Tiles : DrawableGameComponent
    {
        public SpriteBatch confettiBatch;

        public Texture2D maxTile;
        public Texture2D adequateTile;
        public Texture2D almostmaxTile;
        public Texture2D bonkersTile;
        public Texture2D brotherlyTile;
        public Texture2D egregiousTile;
        public Texture2D minTile;
        public Texture2D moderateTile;
        public Texture2D powerfulTile;
        public Texture2D prettyfunTile;
        public Texture2D semiTile;
        public Texture2D subprimeTile;

        /// <summary>
        /// Private copies of GameplayScreen's tile statuses, refreshed on every Update; Draw reads
        /// only these copies.
        /// </summary>
        private bool maxBool;
        private bool adequateBool;
        private bool almostBool;
        private bool bonkersBool;
        private bool brotherlyBool;
        private bool egregiousBool;
        private bool minBool;
        private bool moderateBool;
        private bool powerfulBool;
        private bool prettyfunBool;
        private bool semibool;
        private bool subprimeBool;

        private Color alphaColor;
        private SpriteBatch tileBatch;

        /// <summary>
        /// Alpha channel for every callout, copied from MaxFunTimesGame.TransAlpha in Update; it
        /// stays 0 until the first Update.
        /// </summary>
        private int AlphaChange;

        private Vector2 tilePosition;
        private MaxFunTimesGame game;

        public Tiles(MaxFunTimesGame game)
            : base(game)
        {
            // Kept as the concrete MaxFunTimesGame so that LoadContent can reach its Content
            // manager.
            this.game = game;
        }

        protected override void LoadContent()
        {
            // Every callout is drawn with its top-left corner at this one point, so two true
            // statuses would overlap in the same place.
            tilePosition = new Vector2(77f, 99f);

            // Draw uses this batch, so it must exist before the first frame is drawn.
            tileBatch = new SpriteBatch(GraphicsDevice);

            maxTile = game.Content.Load<Texture2D>("maxCallout");
            adequateTile = game.Content.Load<Texture2D>("adequateCallout");
            almostmaxTile = game.Content.Load<Texture2D>("almostmaxCallout");
            bonkersTile = game.Content.Load<Texture2D>("bonkersCallout");
            brotherlyTile = game.Content.Load<Texture2D>("brotherlyCallout");
            egregiousTile = game.Content.Load<Texture2D>("egregiousCallout");
            minTile = game.Content.Load<Texture2D>("minCallout");
            moderateTile = game.Content.Load<Texture2D>("moderateCallout");
            powerfulTile = game.Content.Load<Texture2D>("powerfulCallout");
            prettyfunTile = game.Content.Load<Texture2D>("prettyfunCallout");
            semiTile = game.Content.Load<Texture2D>("semiCallout");
            subprimeTile = game.Content.Load<Texture2D>("subprimeCallout");

            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            AlphaChange = MaxFunTimesGame.TransAlpha;

            // The status numbers do not follow the field order. Tile12 maps to the max callout,
            // Tile1 to almost-max, Tile2 to moderate, and so on through Tile11 to egregious.
            maxBool = GameplayScreen.Tile12Status;
            almostBool = GameplayScreen.Tile1Status;
            moderateBool = GameplayScreen.Tile2Status;
            adequateBool = GameplayScreen.Tile3Status;
            brotherlyBool = GameplayScreen.Tile4Status;
            semibool = GameplayScreen.Tile5Status;
            minBool = GameplayScreen.Tile6Status;
            prettyfunBool = GameplayScreen.Tile7Status;
            powerfulBool = GameplayScreen.Tile8Status;
            bonkersBool = GameplayScreen.Tile9Status;
            subprimeBool = GameplayScreen.Tile10Status;
            egregiousBool = GameplayScreen.Tile11Status;

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // Only the alpha varies; the white tint leaves the texture colours unchanged. For
            // example, an AlphaChange of 128 draws a callout at about half opacity.
            alphaColor = new Color(255, 255, 255, AlphaChange);

            // NonPremultiplied blending applies the tint's alpha directly to each texel, which is
            // what lets the fade value take effect; every draw below uses layer depth 0.
            tileBatch.Begin(SpriteSortMode.BackToFront, BlendState.NonPremultiplied);

            if (adequateBool)
            {
                tileBatch.Draw(adequateTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                    1f, SpriteEffects.None, 0f);
            }
            if (almostBool)
            {
                tileBatch.Draw(almostmaxTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                    1f, SpriteEffects.None, 0f);
            }
            if (bonkersBool)
            {
                tileBatch.Draw(bonkersTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                    1f, SpriteEffects.None, 0f);
            }
            if (brotherlyBool)
            {
                tileBatch.Draw(brotherlyTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                    1f, SpriteEffects.None, 0f);
            }
            if (egregiousBool)
            {
                tileBatch.Draw(egregiousTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                        1f, SpriteEffects.None, 0f);
            }
            if (minBool)
            {
                tileBatch.Draw(minTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                        1f, SpriteEffects.None, 0f);
            }
            if (moderateBool)
            {
                tileBatch.Draw(moderateTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                        1f, SpriteEffects.None, 0f);
            }
            if (powerfulBool)
            {
                tileBatch.Draw(powerfulTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                        1f, SpriteEffects.None, 0f);
            }
            if (prettyfunBool)
            {
                tileBatch.Draw(prettyfunTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                        1f, SpriteEffects.None, 0f);
            }
            if (semibool)
            {
                tileBatch.Draw(semiTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                        1f, SpriteEffects.None, 0f);
            }
            if (subprimeBool)
            {
                tileBatch.Draw(subprimeTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                        1f, SpriteEffects.None, 0f);
            }
            if (maxBool)
            {
                tileBatch.Draw(maxTile, tilePosition, null, alphaColor, 0f, Vector2.Zero,
                        1f, SpriteEffects.None, 0f);
            }

            // End sends the batched draws to the screen, so it must pair with the Begin above on
            // every frame.
            tileBatch.End();

            base.Draw(gameTime);
        }
    }
}
