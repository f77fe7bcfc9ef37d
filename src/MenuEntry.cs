#region Using Statements
using System;
using Microsoft.Xna.Framework;
#endregion

namespace Max_Fun_Times
{
    /// <summary>
    /// One line of a MenuScreen, raising Selected when the player chooses it.
    /// </summary>
    public class MenuEntry
    {
        #region Properties

        public string Text { get; set; }

        #endregion

        #region Events

        public event EventHandler<PlayerIndexEventArgs> Selected;

        internal void OnSelectEntry(PlayerIndex playerIndex)
        {
            if (Selected != null)
                Selected(this, new PlayerIndexEventArgs(playerIndex));
        }

        #endregion

        public MenuEntry(string text)
        {
            Text = text;
        }
    }


    /// <summary>
    /// Tells an event handler which player raised the event.
    /// </summary>
    public class PlayerIndexEventArgs : EventArgs
    {
        public PlayerIndexEventArgs(PlayerIndex playerIndex)
        {
            PlayerIndex = playerIndex;
        }

        public PlayerIndex PlayerIndex { get; private set; }
    }
}
