/*
 * Declares TextMenu in the Screens namespace as an internal class with no fields or methods, so it
 * holds no state and does no work.
 */
using Microsoft.Xna.Framework.GamerServices;
using System.Timers;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Content;

namespace Max_Fun_Times.Screens
{
    class TextMenu
    {
    }
}
