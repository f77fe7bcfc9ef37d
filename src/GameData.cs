/*
 * Holds the text rules for twelve tiles as public string fields on one serializable class, so
 * XmlSerializer can write the whole set to a file and read it back as one object.
 */
using System;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Max_Fun_Times;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace Max_Fun_Times
{
    [Serializable]
    public class GameData
    {
        /// <summary>
        /// Each field holds the rule for one tile, numbered 1 to 12, and stays null until something
        /// assigns it.
        /// </summary>
        public String tile1Condition;
        public String tile2Condition;
        public String tile3Condition;
        public String tile4Condition;
        public String tile5Condition;
        public String tile6Condition;
        public String tile7Condition;
        public String tile8Condition;
        public String tile9Condition;
        public String tile10Condition;
        public String tile11Condition;
        public String tile12Condition;
    }
}
