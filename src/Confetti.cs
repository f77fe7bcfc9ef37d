#region Using Statements
using Microsoft.Xna.Framework;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// One particle of a landing burst. It moves at a fixed velocity and is alive until its age
    /// reaches its lifetime.
    /// </summary>
    public class Confetti
    {
        #region Fields

        /// <summary>
        /// Frames since the last landing. MaxFunTimesGame adds bursts while it is small, and
        /// GameplayScreen sets it back to 0 at each landing.
        /// </summary>
        public static int i = 0;

        public Vector2 Position;
        public Vector2 Velocity;
        public float Lifetime;
        public float Age;
        public float Rotation;
        public float Scale;

        #endregion

        public bool Alive
        {
            get { return Age < Lifetime; }
        }


        public void Initialize(Vector2 position, Vector2 velocity, float lifetime, float rotation, float scale)
        {
            Position = position;
            Velocity = velocity;
            Lifetime = lifetime;
            Age = 0;
            Rotation = rotation;
            Scale = scale;
        }


        public void Update(float elapsed)
        {
            Position += Velocity * elapsed;
            Age += elapsed;
        }
    }
}
